/*
 * Reads and writes an accounting database through ADO.NET: institutions, ledger heads with opening
 * amounts per institution, journal rows that each carry one debit and one credit ledger, the
 * InstLedgerSetup links that tie ledgers to institutions, settings rows, and a set of day, cash,
 * bank and summary reports. Each public method is a standalone call on the static
 * NortenixConnection.SqlCon (or SqlRemCon for the remote ones) that binds values, then fills a new
 * DataTable or runs a non-query. Ledger and journal writes refresh InstLedgerSetup in the same
 * batch, and the report queries read those links to decide which ledgers appear for the chosen
 * institutions. Institution sets arrive as DataTables whose first column InstParams turns into
 * @instval0, @instval1 and so on, names the generated SQL text must reference in the same order.
 * The cash ledger, taken from General.CashLedger or dbo.GetCashLedger(), is singled out in
 * balances, books, reports and deletes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ZalreNor
{
    /// <summary>
    /// Data access for accounts. Every method opens or reuses the shared connection through
    /// NortenixConnection.GetConnect; the remote methods use SqlRemCon instead.
    /// </summary>
    class AccountsGen
    {
        /// <summary>
        /// Returns every institution with a display name built as name plus id in brackets, so
        /// InstName "North" with InstID 3 shows as "North(3)". Any AllReq other than noAdditional
        /// prepends a placeholder row with id "0", labelled "--All--" for AllRequired and
        /// "--None--" for every other value.
        /// </summary>
        public DataTable GetInstituteList(TableListType AllReq)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select InstID, InstName + '('+ CONVERT(VARCHAR(50),InstID) +')' AS InstName, Title, Place, PinCode, Address, Phone, Email from Institution order by InstName", NortenixConnection.SqlCon);
            sda.Fill(dt);
            // The placeholder is inserted after Fill, so it sits at index 0 ahead of the
            // alphabetical rows and is not part of the ORDER BY.
            if (AllReq != TableListType.noAdditional)
            {
                dt.Rows.InsertAt(dt.NewRow(), 0);
                // The string "0" is converted to the type of the first column. Callers can
                // therefore test for id 0 to spot the placeholder row.
                dt.Rows[0][0] = "0";
                if (AllReq == TableListType.AllRequired)
                {
                    dt.Rows[0][1] = "--All--";
                }
                else
                {
                    dt.Rows[0][1] = "--None--";
                }


            }
            return dt;
        }
        /// <summary>
        /// Same list with no placeholder row.
        /// </summary>
        public DataTable GetInstituteList()
        {
            return GetInstituteList(TableListType.noAdditional);
        }
        /// <summary>
        /// Looks up LoginUsers rows whose name and stored password match. The typed password goes
        /// through General.EC before it is bound, so the comparison is against what General.EC
        /// returns, not the raw text. An empty table means no match; the caller decides what a row
        /// count of one or more means.
        /// </summary>
        public DataTable CheckStaff(string user, string pasw)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("Select * From LoginUsers where UserName=@UserName and UserPwd=@UserPwd", NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@UserName", user);
            sda.SelectCommand.Parameters.AddWithValue("@UserPwd", General.EC(pasw));
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Runs the GetUserList procedure with the signed-in General.UserId. Which users come back
        /// is decided inside the procedure.
        /// </summary>
        public DataTable GetUserList()
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("GetUserList", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@userid", General.UserId);
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        public void Changepassword(string UserId, string newpass, string Oldpass)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Update_password", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@userid", UserId);
            sc.Parameters.AddWithValue("@oldpwd", General.EC(Oldpass));
            sc.Parameters.AddWithValue("@newpwd", General.EC(newpass));
            sc.Parameters.AddWithValue("@uid", General.UserId);
            sc.ExecuteNonQuery();
        }
        /// <summary>
        /// Declares a variable of the InstType table type and selects from it. The result has that
        /// type's columns and no rows, giving callers a blank table to fill, for example for
        /// UpdateInst.
        /// </summary>
        public DataTable EmptyInstitute()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("declare @abc InstType select * from @abc", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns every row of AppUPdate unchanged.
        /// </summary>
        public DataTable GetDBStatus()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select * from AppUPdate", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        public void UpdateInst(DataTable dt)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Update_Institution", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.Add("@det", SqlDbType.Structured);
            sc.Parameters["@det"].SqlValue = dt;
            sc.Parameters.AddWithValue("@Userid", General.UserId);
            sc.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes through the Delete_Institution procedure, passing the id string as given plus
        /// the signed-in user id. Any refusal, for example because of dependent rows, would surface
        /// as a SqlException.
        /// </summary>
        public void DeleteInst(string InstID)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Delete_Institution", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@Instid", InstID);
            sc.Parameters.AddWithValue("@Userid", General.UserId);

            sc.ExecuteNonQuery();
        }
        public DataTable GetInstDetList(string Instid)
        {
            NortenixConnection.GetConnect();
            string var = "";
            if (Instid != "")
            {
                var = " where instid=@instid";

            }
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select InstID,InstName,Title,Place,Address from Institution " + var + " order by InstName", NortenixConnection.SqlCon);
            if (Instid != "")
            {
                sda.SelectCommand.Parameters.AddWithValue("@instid", Instid);
            }
            sda.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Overload meaning all institutions.
        /// </summary>
        public DataTable GetInstDetList()
        {
            return GetInstDetList("");
        }
        /// <summary>
        /// Same pattern as GetInstDetList: the default "" returns every LedgerHead row sorted by
        /// name, and any other value adds both the filter and its parameter.
        /// </summary>
        public DataTable GetLedgerDetList(string Ledid = "")
        {
            NortenixConnection.GetConnect();
            string var = "";
            if (Ledid != "")
            {
                var = " where LedgerId=@ledid";
            }
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select * from LedgerHead " + var + " order by LedgerName", NortenixConnection.SqlCon);
            if (Ledid != "")
            {
                sda.SelectCommand.Parameters.AddWithValue("@ledid", Ledid);
            }
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns only the LedgerName column. An empty id drops the filter and returns every name,
        /// with no ORDER BY.
        /// </summary>
        public DataTable GetLedgerName(string Ledid)
        {
            NortenixConnection.GetConnect();
            string var = "";
            if (Ledid != "")
            {
                var = " where LedgerId=@ledid";
            }
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select LedgerName from LedgerHead " + var, NortenixConnection.SqlCon);
            if (Ledid != "")
            {
                sda.SelectCommand.Parameters.AddWithValue("@ledid", Ledid);
            }
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// The id is trimmed first, so " 12 " is sent as "12", and a blank id returns an empty
        /// table without touching the database. A null id throws at Trim.
        /// </summary>
        public DataTable GetLedgerOpening(string Ledgerid)
        {
            Ledgerid = Ledgerid.Trim();
            if (Ledgerid == "")
            {
                return new DataTable();
            }
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("GetLedgerOpening", NortenixConnection.SqlCon);
            // The parameter is added before CommandType is set; the order of these two statements
            // does not matter to SqlCommand.
            sc.Parameters.AddWithValue("@ledId", Ledgerid);
            sc.CommandType = CommandType.StoredProcedure;
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Zero-row table with the columns of the LedgerHeadType table type.
        /// </summary>
        public DataTable EmptyLedger()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("declare @abc LedgerHeadType select * from @abc", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// The WHERE 1=0 clause keeps every row out while still returning the column set: LedgerId,
        /// LedgerName and four decimal columns opdr, opcr, cldr and clcr seeded from 0.00. Callers
        /// get an empty table with that shape to fill in memory.
        /// </summary>
        public DataTable EmptyfinStTrData()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select  LedgerId,LedgerName,0.00 as opdr,0.00 as opcr, 0.00 as cldr,0.00 as clcr  FROM LedgerHead where 1=0", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Builds the next ledger code from a three-character prefix of the name plus a running
        /// number. Worked example: "Bank Account" has length 12, loses its spaces to "BankAccount"
        /// and is cut to "Ban". If codes "Ban1" and "Ban7" exist, the query yields 8 and the result
        /// is "Ban8".
        /// </summary>
        public string GetLedgercode(string ledname)
        {
            // Only names longer than 3 lose spaces and are cut down. A name of exactly 3
            // characters such as "A B" keeps its space and becomes the prefix "A B" unchanged.
            if (ledname.Length > 3)
            {
                ledname = ledname.Replace(" ", "").PadRight(3, '0').Substring(0, 3).Trim();
            }
            // Short names are padded with '0' characters, so "AB" becomes "AB0" and the first code
            // for it is "AB01".
            ledname = ledname.PadRight(3, '0');
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            // SUBSTRING is 1-based, so position 4 starts right after the three-character prefix.
            // ISNUMERIC skips codes whose tail is not a number, and ISNULL turns "no matching
            // code" into 0, so the first code for a prefix ends in 1.
            SqlDataAdapter sda = new SqlDataAdapter("SELECT isnull(max(cast(SUBSTRING(LedgerCode,4,10) as int)),0)+1  FROM LedgerHead where LedgerCode like @ledname + '%' and ISNUMERIC(SUBSTRING(LedgerCode,4,10))=1 ", NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@ledname", ledname);
            sda.Fill(dt);
            // A MAX with no GROUP BY comes back as one row, so the branch below normally returns.
            // The "1" fallback covers a table with no rows.
            if (dt.Rows.Count > 0)
            {
                return ledname + dt.Rows[0][0].ToString();
            }
            return ledname + "1";
        }
        /// <summary>
        /// Returns the LedgerId of a ledger that already has this exact name, or "0" if none does.
        /// For a new ledger (ledid "0") any match counts; for an existing one the ledger's own row
        /// is excluded so it can keep its name.
        /// </summary>
        public string CheckLedgerHead(string ledid, string ledname)
        {
            string strSQL = "select isnull(LedgerId,0) FROM LedgerHead where LedgerName=@ledname";
            if (ledid != "0")
            {
                strSQL += " and LedgerId <> @ledid";
            }

            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@ledname", ledname ?? "");
            // @ledid is bound even when ledid is "0" and the SQL text does not reference it; an
            // unreferenced parameter is ignored by the server.
            sda.SelectCommand.Parameters.AddWithValue("@ledid", ledid ?? "");
            sda.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "0";
        }
        /// <summary>
        /// Declares an inline table variable instead of a named type, giving an empty table with
        /// LedgerID, InstId, OpAmt and OpType columns. Callers can fill it and pass it to
        /// UpdateLedger as dtop.
        /// </summary>
        public DataTable EmptyLedgerOpening()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("declare @abc TABLE(LedgerID int, InstId int, OpAmt money, OpType varchar(1)) select * from @abc", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Renames one ledger. ledid goes through Convert.ToInt32 before anything is sent, so a
        /// non-numeric id throws FormatException and nothing reaches the database.
        /// </summary>
        public void updateledname(string ledid, string ledname)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Update LedgerHead set  LedgerName=@LedName where  LedgerId=@Ledid ", NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@LedName", ledname);
            sc.Parameters.AddWithValue("@Ledid", Convert.ToInt32(ledid));
            sc.ExecuteNonQuery();
        }
        /// <summary>
        /// Saves a ledger head and its opening amounts in one SQL batch. A duplicate code on
        /// another ledger raises 'Code Already exist' before the transaction starts. Inside the
        /// transaction, id 0 means insert with the next id; the cash ledger is forced back to code
        /// 'CA1' and name 'CASH A/C' whatever was typed; any other id is updated. All LedgerOpening
        /// rows for the ledger are then deleted and rebuilt from dtop, one row per dtop row.
        /// </summary>
        public void UpdateLedger(string ledcode, string ledid, string ledname, string subid, DataTable dtop)
        {
            NortenixConnection.GetConnect();
            // @Ledid still holds the incoming id here, so for a new ledger (0) the check compares
            // against every existing ledger.
            string strSQL = "declare @cnt int=0  select @cnt=ISNULL(COUNT(*),0) from LedgerHead where LedgerCode=@ledcode and LedgerId<>@Ledid ";
            strSQL += " if @cnt>0 	begin raiserror ('Code Already exist',16,1) return end ";
            strSQL += " begin try	begin tran ";
            strSQL += " if @Ledid = 0		begin ";
            // The new id is MAX+1 computed inside the open transaction, and @Ledid is reassigned.
            // The opening inserts later in the batch therefore use the new id.
            strSQL += " select @Ledid=ISNULL(max(LedgerId),0)+1 from LedgerHead ";
            strSQL += " insert into LedgerHead(LedgerId,LedgerCode,LedgerName,SubGroupId)   values( @Ledid,@ledcode,@LedName,@SubId) ";
            strSQL += " end        else ";
            // The cash ledger keeps its fixed code and name; only its SubGroupId follows @SubId.
            strSQL += " if @Ledid=dbo.GetCashLedger() ";
            strSQL += " Update LedgerHead set LedgerCode='CA1',LedgerName='CASH A/C', SubGroupId=@SubId where  LedgerId=@Ledid	 ";
            strSQL += " else ";
            strSQL += " Update LedgerHead set LedgerCode=@ledcode,LedgerName=@LedName, SubGroupId=@SubId where  LedgerId=@Ledid	 ";

            // Openings are replaced wholesale: every old row for the ledger goes first, then one
            // row per dtop row is written back.
            strSQL += " delete from LedgerOpening where LedgerID=@Ledid ";
            List<SqlParameter> opParams = new List<SqlParameter>();
            // Each row i gets its own parameter names with the row index as suffix. Worked
            // example: row 0 with OpAmt 500 and OpType 'C', and row 1 with an empty OpAmt, produce
            // @inst0, @amt0, @optype0 and @inst1. Row 0 writes 500 'C' and a fresh InstLedgerSetup
            // link; row 1 writes 0 'D' with no link.
            for (int i = 0; i < dtop.Rows.Count; i++)
            {
                decimal amt = 0;
                // TryParse leaves amt at 0 when OpAmt is empty, DBNull or text, so such rows take
                // the zero branch rather than throwing.
                decimal.TryParse(dtop.Rows[i]["OpAmt"].ToString(), out amt);
                if (amt > 0)
                {
                    strSQL += " insert into LedgerOpening(LedgerID,InstId,OpAmt,OpType) values (@Ledid,@inst" + i + ", @amt" + i + ", @optype" + i + ") ";
                    // Deleting before inserting keeps at most one InstLedgerSetup row for this
                    // ledger and institution, however many times the ledger is saved.
                    strSQL += " delete from InstLedgerSetup  where  LedgerID=@ledid and InstID=@inst" + i + "  insert into InstLedgerSetup(LedgerID,InstID) values(@ledid,@inst" + i + ") ";
                    opParams.Add(new SqlParameter("@amt" + i, amt));
                    opParams.Add(new SqlParameter("@optype" + i, dtop.Rows[i]["OpType"].ToString()));
                }
                else
                {
                    // Rows with nothing positive still get an opening row, fixed at 0 and 'D', so
                    // each institution in dtop has exactly one opening row for the ledger; no
                    // InstLedgerSetup link is added for them.
                    strSQL += " insert into LedgerOpening(LedgerID,InstId,OpAmt,OpType) values (@Ledid,@inst" + i + ", 0, 'D') ";
                }
                // @inst i is added for every row because both branches reference it; @amt i and
                // @optype i exist only for positive rows, matching the text built above.
                opParams.Add(new SqlParameter("@inst" + i, dtop.Rows[i]["InstId"].ToString()));

            }

            // The CATCH block rolls back and re-raises the original message, severity and state,
            // so ExecuteNonQuery throws a SqlException carrying the server's message and no
            // partial ledger or opening change remains.
            strSQL += " commit  end try 	begin catch rollback tran ";
            strSQL += " DECLARE @ErMessage VARCHAR(max),  @ErSeverity INT,  @ErState INT ";
            strSQL += " SELECT  @ErMessage = ERROR_MESSAGE(),  @ErSeverity = ERROR_SEVERITY(), @ErState = ERROR_STATE() ";
            strSQL += " RAISERROR (@ErMessage,@ErSeverity, @ErState ) ";
            strSQL += " end catch;";



            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@ledcode", ledcode);
            sc.Parameters.AddWithValue("@Ledid", Convert.ToInt32(ledid));
            sc.Parameters.AddWithValue("@LedName", ledname);
            // A subgroup of "0" is stored as NULL rather than as group 0. Any other value must
            // parse as an integer or Convert.ToInt32 throws before execution.
            if (subid == "0")
            {
                sc.Parameters.AddWithValue("@SubId", DBNull.Value);
            }
            else
            {
                sc.Parameters.AddWithValue("@SubId", Convert.ToInt32(subid));
            }
            sc.Parameters.AddRange(opParams.ToArray());
            sc.ExecuteNonQuery();

        }

        /// <summary>
        /// Refuses the cash ledger in code before any database work, comparing the id string to
        /// General.CashLedger's text. "05" would not match a cash id of 5, because the comparison
        /// is textual.
        /// </summary>
        public void DeleteLedger(string ledgid)
        {

            if (ledgid == General.CashLedger.ToString())
            {
                throw (new ApplicationException("Cash Account !!! can't Delete !!"));
            }

            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Delete_Ledger", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@Ledid", ledgid);
            sc.Parameters.AddWithValue("@Userid", General.UserId);

            sc.ExecuteNonQuery();
        }
        /// <summary>
        /// Prefix search on name or code. "ban" matches names and codes starting with "ban", and an
        /// empty term returns every ledger. Results are staged in a table variable so the subgroup
        /// name can be joined in; ledgers with no matching SubGroup keep a NULL GrpName.
        /// </summary>
        public DataTable GetLedgerSearch(string Ledge = "")
        {
            Ledge = Ledge.Trim();

            string strSQL = " declare  @ledger TABLE(LedgerId int,  LedgerName varchar(80),GrpName varchar(80),SubGroupId smallint) ";
            strSQL += " insert into @ledger(LedgerId, SubGroupId, LedgerName) SELECT  LedgerId,SubGroupId, LedgerName FROM LedgerHead ";

            if (Ledge != "")
            {
                strSQL += " WHERE ((LedgerName like @Ledge + '%') OR (LedgerCode like @Ledge + '%')) ";
            }
            strSQL += " update @ledger set GrpName=a.SubGroupName from @ledger b inner join SubGroup a on a.SubGroupId=b.SubGroupId ";
            strSQL += " select LedgerId,LedgerName,GrpName from @ledger  order by LedgerName ";
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            // @Ledge is bound even when blank and unreferenced, which the server accepts.
            sda.SelectCommand.Parameters.AddWithValue("@Ledge", Ledge);
            sda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Runs the per-institution rebuild for each institution with isdel false. Existing links
        /// are kept and only missing ones are added.
        /// </summary>
        public void ResetAccountSetup()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select InstID  from Institution", NortenixConnection.SqlCon);
            sda.Fill(dt);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ResetAccountSetup(dt.Rows[i][0].ToString(), false);
            }
        }

        /// <summary>
        /// Rebuilds the ledger links of one institution from actual use: ledgers that appear as
        /// debit or credit in its journal rows, plus ledgers with an opening amount above zero
        /// there. With isdel true all its links are removed first, so links without any use
        /// disappear.
        /// </summary>
        public void ResetAccountSetup(string instid, bool isdel = true)
        {
            NortenixConnection.GetConnect();
            string strSQL = "";
            if (isdel)
            {
                strSQL = "Delete FROM InstLedgerSetup WHERE InstID = @instid";
            }

            // The three inserts run in order and each excludes ledgers already linked. A ledger
            // that appears both as debit and as credit is therefore inserted once; DISTINCT
            // removes repeats within one insert. The inserts rely on InstLedgerSetup's column
            // order being ledger then institution, since no column list is given.
            strSQL += " insert into InstLedgerSetup SELECT distinct DebitLedgerID,InstId FROM Journal  where InstId = @instid and DebitLedgerID not in  (SELECT LedgerID FROM InstLedgerSetup WHERE InstID = @instid)   insert into InstLedgerSetup SELECT distinct CreditLedgerID, InstId FROM Journal    where InstId = @instid and CreditLedgerID not in  (SELECT LedgerID FROM InstLedgerSetup WHERE InstID = @instid)  insert into InstLedgerSetup SELECT distinct LedgerID, InstId FROM LedgerOpening  where InstId = @instid and OpAmt>0 and LedgerID not in   (SELECT LedgerID FROM InstLedgerSetup WHERE InstID = @instid ) ";
            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@instid", instid ?? "");
            sc.ExecuteNonQuery();
        }
        public DataTable GetMainsttings()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select * from MainSettings ", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns the next journal id as text, MAX+1, or "1" for an empty Journal. The value is
        /// computed outside any transaction; UpdateJournal assigns its own id when saving a new
        /// entry.
        /// </summary>
        public string GetJouId()
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("select ISNULL(max(JouiD),0)+1 from Journal", NortenixConnection.SqlCon);
            string nowid;
            nowid = sc.ExecuteScalar().ToString();
            return nowid;
        }
        /// <summary>
        /// Writes General.AccMonth into FirstMonth of every MainSettings row; the value is numeric
        /// text placed into the statement.
        /// </summary>
        public void UpdateFinMonth()
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("update MainSettings set FirstMonth=" + General.AccMonth.ToString(), NortenixConnection.SqlCon);
            sc.ExecuteNonQuery();
        }
        /// <summary>
        /// Like GetInstituteList but returns only the id and display-name columns, with the same
        /// placeholder-row rules.
        /// </summary>
        public DataTable GetInstList(TableListType AllReq)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select InstID, InstName + '('+ CONVERT(VARCHAR(50),InstID) +')' AS InstName from Institution order by InstName", NortenixConnection.SqlCon);
            sda.Fill(dt);
            if (AllReq != TableListType.noAdditional)
            {
                dt.Rows.InsertAt(dt.NewRow(), 0);
                dt.Rows[0][0] = "0";
                if (AllReq == TableListType.AllRequired)
                {
                    dt.Rows[0][1] = "--All--";
                }
                else
                {
                    dt.Rows[0][1] = "--None--";
                }


            }
            return dt;
        }
        public DataTable GetInstList()
        {
            return GetInstList(TableListType.noAdditional);
        }
        /// <summary>
        /// The query aliases the column as lower-case ledgername while the code writes
        /// "LedgerName". DataTable column lookup by name falls back to a case-insensitive match, so
        /// the placeholder label lands in that column.
        /// </summary>
        public DataTable GetLedgerList(TableListType AllReq)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select ledgerid,ledgercode,ledgername from LedgerHead order by LedgerName", NortenixConnection.SqlCon);
            sda.Fill(dt);
            if (AllReq != TableListType.noAdditional)
            {
                dt.Rows.InsertAt(dt.NewRow(), 0);
                dt.Rows[0][0] = "0";
                if (AllReq == TableListType.AllRequired)
                {
                    dt.Rows[0]["LedgerName"] = "--All--";
                }
                else
                {
                    dt.Rows[0]["LedgerName"] = "--None--";
                }


            }
            return dt;
        }
        public DataTable GetLedgerList()
        {
            return GetLedgerList(TableListType.noAdditional);
        }
        /// <summary>
        /// "0" returns every ledger-to-institution link with ledger code and names; any other id
        /// returns the links for that institution only. Ledgers without a link do not appear,
        /// because both joins are inner joins.
        /// </summary>
        public DataTable GetledgerInst(string instid)
        {
            NortenixConnection.GetConnect();

            SqlDataAdapter sda;
            DataTable dt = new DataTable();
            if (instid != "0")
            {
                sda = new SqlDataAdapter("SELECT c.LedgerId,LedgerCode, c.LedgerName, b.InstID, b.InstName  FROM InstLedgerSetup a  INNER JOIN Institution b ON  a.InstID = b.InstID INNER JOIN LedgerHead c ON  a.LedgerID = c.LedgerId WHERE (b.InstID = @instid) ", NortenixConnection.SqlCon);
                sda.SelectCommand.Parameters.AddWithValue("@instid", instid);
            }
            else
            {
                sda = new SqlDataAdapter("SELECT c.LedgerId,LedgerCode, c.LedgerName, b.InstID, b.InstName  FROM InstLedgerSetup a  INNER JOIN Institution b ON  a.InstID = b.InstID INNER JOIN LedgerHead c ON  a.LedgerID = c.LedgerId", NortenixConnection.SqlCon);
            }
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// For a real institution, returns the ledgers linked to it, plus the cash ledger when
        /// iscash is true. With instid "0", returns every ledger, leaving out the cash ledger
        /// unless iscash is true.
        /// </summary>
        public DataTable GetInstledgerList(string instid, bool iscash)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            string strSQL = "select LedgerId, LedgerName  FROM LedgerHead ";
            if (instid != "0")
            {
                // The "0" in front of the cash id makes text such as "LedgerId =05" for cash
                // ledger 5; SQL Server reads 05 as the number 5.
                strSQL += " where LedgerId in (select LedgerId from InstLedgerSetup where InstID = @instid)" + (iscash ? " or (LedgerId =0" + General.CashLedger.ToString() + ")" : "") + " order by LedgerName";
            }
            else
            {
                strSQL += (iscash ? "" : " where (LedgerId <> 0" + General.CashLedger.ToString() + ")") + " order by LedgerName";
            }
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            // The parameter is bound in both branches, though only the first branch references it.
            sda.SelectCommand.Parameters.AddWithValue("@instid", instid ?? "");
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Zero-row table with the JournalType columns. UpdateJournal reads JouiD, JouDate,
        /// JouType, InstId, DebitLedgerID, CreditLedgerID, Amount, Narration, UserId and Billno
        /// from the first row of such a table.
        /// </summary>
        public DataTable EmptyJournal()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("declare @abc JournalType select * from @abc", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Saves one journal entry taken from the first row of dt; other rows are ignored. A JouiD
        /// of 0 or below inserts with the next free id, any other id updates that entry. The same
        /// transaction also re-links both ledgers to the institution. Errors roll back and are
        /// re-raised, so ExecuteNonQuery throws with the server message.
        /// </summary>
        public void UpdateJournal(DataTable dt)
        {
            // The SELECT that follows overwrites the SET @jouid = 1, because MAX over Journal
            // always yields one row and ISNULL turns an empty table into 0+1.
            string str = " begin try 	begin tran 	if @jouid <= 0 		begin 			set @jouid = 1 	select @jouid = ISNULL(max(JouiD), 0) + 1 from Journal		insert into Journal(JouiD, JouDate, InstId, DebitLedgerID, CreditLedgerID, Amount,Narration,JouType, 		UserId, Userdate,billno)  values (@jouid, @jdate, @instId, @Did, @Cid, @amt, @Nar,@jtype, @uid, GETDATE(),@bno) 	end  ";
            str += "	else 	update Journal set JouDate =@jdate, InstId =@instId, DebitLedgerID=@Did, CreditLedgerID =@Cid,JouType=@jtype, 		Amount =@amt, Narration =@Nar, UserId =@uid, Userdate = GETDATE(),billno=@bno where JouiD=@jouid ";
            // Each delete-then-insert pair leaves exactly one InstLedgerSetup row per ledger and
            // institution. The same ledger on both sides is still linked only once.
            str += "	delete from InstLedgerSetup where LedgerID = @Did and InstID=@instId 	insert into InstLedgerSetup(LedgerID, InstID) values(@Did,@instId) 	delete from InstLedgerSetup where LedgerID = @Cid and InstID=@instId 	insert into InstLedgerSetup(LedgerID, InstID) values(@Cid,@instId) ";
            str += "	commit 	end try  begin catch 	rollback tran 	DECLARE @ErMessage VARCHAR(max),  @ErSeverity INT,  @ErState INT 	SELECT  @ErMessage = ERROR_MESSAGE(),  @ErSeverity = ERROR_SEVERITY(), @ErState = ERROR_STATE() 	RAISERROR (@ErMessage,@ErSeverity, @ErState )  end catch; ";
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand(str, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@jouid", dt.Rows[0]["JouiD"]);
            sc.Parameters.AddWithValue("@jdate", dt.Rows[0]["JouDate"]);
            sc.Parameters.AddWithValue("@jtype", dt.Rows[0]["JouType"]);
            sc.Parameters.AddWithValue("@instId", dt.Rows[0]["InstId"]);
            sc.Parameters.AddWithValue("@Did", dt.Rows[0]["DebitLedgerID"]);
            sc.Parameters.AddWithValue("@Cid", dt.Rows[0]["CreditLedgerID"]);
            sc.Parameters.AddWithValue("@amt", dt.Rows[0]["Amount"]);
            sc.Parameters.AddWithValue("@Nar", dt.Rows[0]["Narration"]);
            // UserId comes from the row, not from General.UserId, so the caller decides which user
            // is stamped on the entry; Userdate is set by the server with GETDATE().
            sc.Parameters.AddWithValue("@uid", dt.Rows[0]["UserId"]);
            sc.Parameters.AddWithValue("@bno", dt.Rows[0]["Billno"]);
            sc.ExecuteNonQuery();

        }
        /// <summary>
        /// Deletes through the Delete_Journal procedure. Any InstLedgerSetup clean-up is left to
        /// that procedure.
        /// </summary>
        public void deleteJournal(string jouid)
        {

            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Delete_Journal", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@jouid", jouid);
            sc.ExecuteNonQuery();

        }
        /// <summary>
        /// Passes a date typed as SQL date, so the time part is dropped, and a type string of up to
        /// 10 characters to Update_TranJournal. Longer strings are cut to the declared size when
        /// sent.
        /// </summary>
        public void Updatejondet(string p, DateTime txtdate)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Update_TranJournal", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.Add("@TranferDate", SqlDbType.Date);
            sc.Parameters["@TranferDate"].SqlValue = txtdate;
            sc.Parameters.Add("@type", SqlDbType.VarChar, 10);
            sc.Parameters["@type"].SqlValue = p;
            sc.ExecuteNonQuery();
        }
        /// <summary>
        /// Fetches one journal entry by id. JouType 1 adds a condition that the cash ledger must be
        /// on one side, so a non-cash entry with that id comes back as an empty table.
        /// </summary>
        public DataTable GetJournal(string jounid, int JouType)
        {
            string ChkCashLedger = "";
            if (JouType == 1)
            {
                ChkCashLedger = " and (DebitLedgerID=" + General.CashLedger.ToString() + " or CreditLedgerID=" + General.CashLedger.ToString() + ")";
            }
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Journal WHERE JouiD = @JouiD " + ChkCashLedger, NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@JouiD", jounid);
            sda.Fill(dt);


            return dt;
        }
        /// <summary>
        /// Cash balance for one institution up to and including date t: opening debits minus
        /// opening credits, plus journal debits to cash, minus journal credits from cash. Worked
        /// example: opening D 1000, opening C 200, debits 300, credits 450 gives 1000 - 200 + 300 -
        /// 450 = 650. A non-integer inst returns 0 without touching the database.
        /// </summary>
        public decimal GetBalance(DateTime t, string inst)
        {
            int instid;
            if (!int.TryParse(inst, out instid))
            {
                return 0;
            }
            NortenixConnection.GetConnect();
            object iResult;
            SqlCommand c;
            decimal op = 0;
            decimal dAmt = 0;
            decimal cAmt = 0;
            decimal clBal = 0;
            decimal T;

            c = new SqlCommand("select sum(OpAmt) from LedgerOpening where InstId=" + inst + " and OpType='D' AND LedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            // SUM over no rows returns DBNull. DBNull.ToString() is an empty string, TryParse
            // fails on it and sets T to 0, so a missing opening counts as zero.
            iResult = c.ExecuteScalar();
            T = 0;
            decimal.TryParse(iResult.ToString(), out T);
            op = T;

            c = new SqlCommand("select sum(OpAmt) from LedgerOpening where InstId=" + inst + " and  OpType='C' AND LedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            iResult = c.ExecuteScalar();
            T = 0;
            decimal.TryParse(iResult.ToString(), out T);
            op -= T;

            // JouDate <= @dt compares with the full DateTime passed in, so the time part of t
            // takes part in the cut-off.
            c = new SqlCommand("SELECT sum(Amount) FROM Journal WHERE InstId=" + inst + " and JouDate<=@dt and DebitLedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            c.Parameters.AddWithValue("@dt", t);
            iResult = c.ExecuteScalar();
            T = 0;
            // The DBNull check only skips the parse; T is already 0 either way.
            if (iResult != DBNull.Value)
            {
                decimal.TryParse(iResult.ToString(), out T);
            }

            dAmt = T;


            c = new SqlCommand("SELECT sum(Amount) FROM Journal WHERE InstId=" + inst + " and JouDate<=@dt and CreditLedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            c.Parameters.AddWithValue("@dt", t);
            iResult = c.ExecuteScalar();
            T = 0;
            decimal.TryParse(iResult.ToString(), out T);

            cAmt = T;


            clBal = op + dAmt - cAmt;
            return clBal;
        }
        /// <summary>
        /// Same cash balance as the overload above but across all institutions: opening debits
        /// minus opening credits plus journal debits minus journal credits, with empty sums counted
        /// as 0.
        /// </summary>
        public decimal GetBalance(DateTime t)
        {
            NortenixConnection.GetConnect();
            object iResult;
            SqlCommand c;
            decimal op = 0;
            decimal dAmt = 0;
            decimal cAmt = 0;
            decimal clBal = 0;
            decimal T;

            c = new SqlCommand("select sum(OpAmt) from LedgerOpening where OpType='D' AND LedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            iResult = c.ExecuteScalar();
            T = 0;
            decimal.TryParse(iResult.ToString(), out T);
            op = T;

            c = new SqlCommand("select sum(OpAmt) from LedgerOpening where OpType='C' AND LedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            iResult = c.ExecuteScalar();
            T = 0;
            decimal.TryParse(iResult.ToString(), out T);
            op -= T;

            c = new SqlCommand("SELECT sum(Amount) FROM Journal WHERE  JouDate<=@dt and DebitLedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            c.Parameters.AddWithValue("@dt", t);
            iResult = c.ExecuteScalar();
            T = 0;
            if (iResult != DBNull.Value)
            {
                decimal.TryParse(iResult.ToString(), out T);
            }

            dAmt = T;


            c = new SqlCommand("SELECT sum(Amount) FROM Journal WHERE  JouDate<=@dt and CreditLedgerID=" + General.CashLedger.ToString(), NortenixConnection.SqlCon);
            c.Parameters.AddWithValue("@dt", t);
            iResult = c.ExecuteScalar();
            T = 0;
            decimal.TryParse(iResult.ToString(), out T);

            cAmt = T;


            clBal = op + dAmt - cAmt;
            return clBal;
        }
        public DataTable GetLedgerOpBalance(DateTime dtt, string Ledgerid, DataTable instId)
        {
            Ledgerid = Ledgerid.Trim();
            if (Ledgerid == "")
            {
                return new DataTable();
            }
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlCommand sc = new SqlCommand("GetLedgerOpeningBalance", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@dt", dtt);
            sc.Parameters.AddWithValue("@ledId", Ledgerid);
            sc.Parameters.Add("@inst", SqlDbType.Structured);
            sc.Parameters["@inst"].SqlValue = instId;
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Same call shape as GetLedgerOpBalance but for the cash ledger, so no ledger id is
        /// needed.
        /// </summary>
        public DataTable GetCashOpBalance(DateTime dtt, DataTable instId)
        {

            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlCommand sc = new SqlCommand("GetCashOpeningBalance", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@dt", dtt);
            sc.Parameters.Add("@inst", SqlDbType.Structured);
            sc.Parameters["@inst"].SqlValue = instId;
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        private static SqlParameter[] InstParams(DataTable inst)
        {
            SqlParameter[] prms = new SqlParameter[inst.Rows.Count];
            for (int i = 0; i < inst.Rows.Count; i++)
            {
                prms[i] = new SqlParameter("@instval" + i, inst.Rows[i][0]);
            }
            return prms;
        }
        public DataTable GetBankLedgers(DataTable dtinst)
        {
            string strIns = "";
            if (dtinst.Rows.Count > 0)
            {
                strIns = " and LedgerId in(select ledgerid from InstLedgerSetup where InstID in ( @instval0";
            }
            for (int i = 1; i < dtinst.Rows.Count; i++)
            {
                strIns += ",@instval" + i;
            }
            // The closing brackets are appended only when the opening text was, keeping the SQL
            // balanced.
            if (strIns != "") { strIns += "))"; }

            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlCommand sc = new SqlCommand("select LedgerId,Ledgername from LedgerHead where SubGroupId in (2,4) " + strIns, NortenixConnection.SqlCon);
            sc.Parameters.AddRange(InstParams(dtinst));
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Same institution filter as GetBankLedgers, applied to one subgroup given by groupid and
        /// sorted by name.
        /// </summary>
        public DataTable GetGroupLedgers(DataTable dtinst, string groupid)
        {
            string strIns = "";
            if (dtinst.Rows.Count > 0)
            {
                strIns = " and LedgerId in(select ledgerid from InstLedgerSetup where InstID in ( @instval0";
            }
            for (int i = 1; i < dtinst.Rows.Count; i++)
            {
                strIns += ",@instval" + i;
            }
            if (strIns != "") { strIns += "))"; }

            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlCommand sc = new SqlCommand("select LedgerId,Ledgername from LedgerHead where SubGroupId=@groupid " + strIns + " order by Ledgername ", NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@groupid", groupid);
            sc.Parameters.AddRange(InstParams(dtinst));
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Returns every ledger, each with LegerTick 1 if it is linked to the institution and 0 if
        /// not, linked ones first and then by name. A ledger id linked to the institution but
        /// missing from LedgerHead stays in the list with a NULL name.
        /// </summary>
        public DataTable GetInstLedgerSetupList(string instid)
        {
            NortenixConnection.GetConnect();
            string strSQL = "declare @retblt  TABLE(LedgerId int, LedgerName varchar(100), LegerTick bit)  insert into @retblt(LedgerId, LegerTick) SELECT LedgerId, 1 FROM InstLedgerSetup WHERE InstID = @instid insert into @retblt(LedgerId, LegerTick) SELECT LedgerId,0 FROM LedgerHead where LedgerId not in (SELECT LedgerId FROM @retblt) 	update @retblt set LedgerName=a.LedgerName from LedgerHead a inner join @retblt b on a.LedgerId=b.LedgerId 	Select * from @retblt order by LegerTick desc,LedgerName    ";
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@instid", instid ?? "");
            sda.Fill(dt);
            return dt;
        }
        public DataTable EmptyIdVal()
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("declare @abc IdValType select * from @abc", NortenixConnection.SqlCon);
            sda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Hands the whole tick table for one institution to Update_LedgerSetup as a structured
        /// parameter; which rows become links is decided inside the procedure.
        /// </summary>
        public void UpdateAccountSetup(DataTable dt, string instid)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Update_LedgerSetup", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.Add("@instledger", SqlDbType.Structured);
            sc.Parameters["@instledger"].SqlValue = dt;
            sc.Parameters.AddWithValue("@InstID", instid);
            sc.ExecuteNonQuery();

        }
        /// <summary>
        /// If MainSettings has any row, updates CommaStyle and DefaultInst on every row and
        /// returns. Only when the table is empty does it insert one row, filling LedgerCash,
        /// FirstMonth and CurrencySymbol with the fixed values 1, 4 and "Rs".
        /// </summary>
        public void UpdateMainstings(int CommaStyle, string DefaultInst)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select * from MainSettings ", NortenixConnection.SqlCon);
            sda.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                SqlCommand sc = new SqlCommand("Update MainSettings set CommaStyle=@CommaStyle,DefaultInst=@DefaultInst ", NortenixConnection.SqlCon);
                sc.Parameters.AddWithValue("@CommaStyle", CommaStyle);
                sc.Parameters.AddWithValue("@DefaultInst", DefaultInst);
                sc.ExecuteNonQuery();
                return;
            }
            SqlCommand sc1 = new SqlCommand("insert into MainSettings (LedgerCash,FirstMonth,CurrencySymbol,CommaStyle,DefaultInst) values " +
           " (@LedgerCash,@FirstMonth ,@CurrencySymbol,@CommaStyle,@DefaultInst)", NortenixConnection.SqlCon);
            sc1.Parameters.AddWithValue("@LedgerCash", 1);
            sc1.Parameters.AddWithValue("@FirstMonth", 4);
            sc1.Parameters.AddWithValue("@CurrencySymbol", "Rs");
            sc1.Parameters.AddWithValue("@CommaStyle", CommaStyle);
            sc1.Parameters.AddWithValue("@DefaultInst", DefaultInst);
            sc1.ExecuteNonQuery();

        }
        /// <summary>
        /// Day book for a date range and a set of institutions. Every journal row in range for
        /// those institutions is collected, then rows are dropped whose ledgers are not linked to
        /// the chosen institutions, with special cases for the cash side. RecAmount and PayAmount
        /// both hold Amount; RecLedger is the debit ledger's name and PayLedger the credit
        /// ledger's.
        /// </summary>
        public DataTable Getdaybook(DateTime dtf, DateTime dtTo, DataTable inst)
        {
            string strSQL = " declare  @Insts IdValType  declare @retblt  TABLE(JouID int, [JouDate] date, DebitId int, CreditId int,Instid int,    Narration varchar(1000), RecAmount money,PayAmount money,RecLedger varchar(100),PayLedger varchar(100)) ";
            // Each institution row becomes one insert into @Insts. With an empty inst table,
            // @Insts stays empty and every IN test fails, so the result is empty.
            for (int i = 0; i < inst.Rows.Count; i++)
            {
                strSQL += " insert into @Insts values(@instval" + i + " ) ";
            }
            // "< DATEADD(dd, 1, @todate)" takes in the whole last day. With a to-date whose time
            // is midnight, any entry stamped later that same day still counts.
            strSQL += " insert into @retblt(JouID, JouDate, DebitId, CreditId, RecAmount,PayAmount, Narration, Instid) 	select JouID, JouDate, DebitLedgerID, CreditLedgerID, Amount,Amount, Narration, Instid 	from Journal where JouDate>=@frdate and JouDate < DATEADD(dd, 1,@todate) and 	InstId in (select idval from @Insts) ";
            // Drops rows where neither ledger is linked to any chosen institution.
            strSQL += "  delete @retblt where CreditId not in (select LedgerId  from InstLedgerSetup where InstID in (select idval from @Insts)) and  DebitId not in (select LedgerId  from InstLedgerSetup where InstID in (select idval from @Insts))";
            // Drops cash receipts whose credit ledger is not linked; the next line does the same
            // for cash payments whose debit ledger is not linked. A row whose non-cash side is
            // linked survives.
            strSQL += "  delete @retblt where CreditId not in (select LedgerId  from InstLedgerSetup where InstID in (select idval from @Insts)) and  DebitId =dbo.GetCashLedger()";
            strSQL += "  delete @retblt where CreditId =dbo.GetCashLedger() and  DebitId not in (select LedgerId  from InstLedgerSetup where InstID in (select idval from @Insts))";
            strSQL += "  update @retblt set PayLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.CreditId ";
            strSQL += "  update @retblt set RecLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.DebitId ";
            // Sorted by date and then id, so entries from the same day keep their entry order.
            strSQL += " select * from @retblt order by JouDate,JouID ";
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@frdate", dtf);
            sc.Parameters.AddWithValue("@todate", dtTo);
            sc.Parameters.AddRange(InstParams(inst));
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Cash book: only entries with the cash ledger on one side, in the date range, for the
        /// chosen institutions. No linkage filtering is applied.
        /// </summary>
        public DataTable GetCashbook(DateTime dtf, DateTime dtTo, DataTable inst)
        {
            string strSQL = " declare  @Insts IdValType  declare @retblt  TABLE(JouID int, [JouDate] date, DebitId int, CreditId int,Instid int,    Narration varchar(1000), RecAmount money,PayAmount money,RecLedger varchar(100),PayLedger varchar(100)) ";
            for (int i = 0; i < inst.Rows.Count; i++)
            {
                strSQL += " insert into @Insts values(@instval" + i + " ) ";
            }
            strSQL += " insert into @retblt(JouID, JouDate, DebitId, CreditId, RecAmount,PayAmount, Narration, Instid) 	select JouID, JouDate, DebitLedgerID, CreditLedgerID, Amount,Amount, Narration, Instid 	from Journal where JouDate>=@frdate and JouDate < DATEADD(dd, 1,@todate) and  (DebitLedgerID=" + General.CashLedger.ToString() + " or CreditLedgerID=" + General.CashLedger.ToString() + ") and InstId in (select idval from @Insts) ";
            strSQL += "  update @retblt set PayLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.CreditId ";
            strSQL += "  update @retblt set RecLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.DebitId ";
            strSQL += " select * from @retblt order by JouDate,JouID ";
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@frdate", dtf);
            sc.Parameters.AddWithValue("@todate", dtTo);
            sc.Parameters.AddRange(InstParams(inst));
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Journal book: entries with no cash ledger on either side, after which any row touching a
        /// ledger in subgroups 2 or 4 is removed as well.
        /// </summary>
        public DataTable GetJounralbook(DateTime dtf, DateTime dtTo, DataTable inst)
        {
            string strSQL = " declare  @Insts IdValType  declare @retblt  TABLE(JouID int, [JouDate] date, DebitId int, CreditId int,Instid int,    Narration varchar(1000), RecAmount money,PayAmount money,RecLedger varchar(100),PayLedger varchar(100)) ";
            for (int i = 0; i < inst.Rows.Count; i++)
            {
                strSQL += " insert into @Insts values(@instval" + i + " ) ";
            }
            strSQL += " insert into @retblt(JouID, JouDate, DebitId, CreditId, RecAmount,PayAmount, Narration, Instid) 	select JouID, JouDate, DebitLedgerID, CreditLedgerID, Amount,Amount, Narration, Instid 	from Journal where JouDate>=@frdate and JouDate < DATEADD(dd, 1,@todate) and  (DebitLedgerID<>" + General.CashLedger.ToString() + " and CreditLedgerID<>" + General.CashLedger.ToString() + ") and InstId in (select idval from @Insts) ";
            strSQL += "  delete @retblt where CreditId in (select LedgerId from LedgerHead where SubGroupId in (2,4))";
            strSQL += "  delete @retblt where DebitId in (select LedgerId from LedgerHead where SubGroupId in (2,4))";
            strSQL += "  update @retblt set PayLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.CreditId ";
            strSQL += "  update @retblt set RecLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.DebitId ";
            strSQL += " select * from @retblt order by JouDate,JouID ";
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@frdate", dtf);
            sc.Parameters.AddWithValue("@todate", dtTo);
            sc.Parameters.AddRange(InstParams(inst));
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        public DataTable GetBankbook(DateTime dtf, DateTime dtTo, DataTable inst)
        {
            string strSQL = " declare  @Insts IdValType  declare  @ledg IdValType  declare @retblt  TABLE(JouID int, [JouDate] date, DebitId int, CreditId int,Instid int,    Narration varchar(1000), RecAmount money,PayAmount money,RecLedger varchar(100),PayLedger varchar(100)) ";
            for (int i = 0; i < inst.Rows.Count; i++)
            {
                strSQL += " insert into @Insts values(@instval" + i + " ) ";
            }
            strSQL += " insert into @ledg select LedgerId  from LedgerHead where SubGroupId in (2,4) ";
            strSQL += " insert into @retblt(JouID, JouDate, DebitId, CreditId, RecAmount,PayAmount, Narration, Instid) 	select JouID, JouDate, DebitLedgerID, CreditLedgerID, Amount,Amount, Narration, Instid 	from Journal where JouDate>=@frdate and JouDate < DATEADD(dd, 1,@todate) and (CreditLedgerID  in (select idval  from @ledg) or DebitLedgerID in (select idval  from @ledg)) and   InstId in (select idval from @Insts) ";
            strSQL += "  update @retblt set PayLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.CreditId ";
            strSQL += "  update @retblt set RecLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.DebitId ";
            strSQL += " select * from @retblt order by JouDate,JouID ";
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@frdate", dtf);
            sc.Parameters.AddWithValue("@todate", dtTo);
            sc.Parameters.AddRange(InstParams(inst));
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Lists entries whose JouDate equals the given value exactly, across all institutions,
        /// with debit and credit ledger names. A DateTime that carries a time part only matches
        /// entries stored with that same time.
        /// </summary>
        public DataTable GetDayTrans(DateTime dtf)
        {
            string strSQL = " declare @retblt  TABLE(JouID int, [JouDate] date, DebitId int, CreditId int,Instid int,    Narration varchar(1000), Amount money, DrLedger varchar(100), crLedger varchar(100)) ";
            strSQL += " insert into @retblt(JouID, JouDate, DebitId, CreditId, Amount, Narration, Instid) 	select JouID, JouDate, DebitLedgerID, CreditLedgerID, Amount, Narration, Instid 	from Journal where JouDate = @frdate ";
            strSQL += "  update @retblt set crLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.CreditId ";
            strSQL += "  update @retblt set DrLedger=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.DebitId ";
            strSQL += " select JouID,DrLedger,crLedger,Amount,Narration from @retblt order by JouDate,JouID ";
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            sc.Parameters.AddWithValue("@frdate", dtf);
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Builds the report header row. With more than one institution chosen, it uses the
        /// institution named by MainSettings.DefaultInst; otherwise it uses the single chosen one.
        /// RptTitle, RptSubTitle, Pagenum and isline come back blank or zero for the caller to
        /// fill. With no institution chosen, the subquery is empty and no row is returned.
        /// </summary>
        public DataTable getRptInst(DataTable dt)
        {
            NortenixConnection.GetConnect();
            string strins = "declare @Insts IdValType ";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strins = strins + "insert into @Insts values(@instval" + i + " ) ";
            }
            strins += " declare @cnt int=0  select @cnt=count(*) from @Insts   if @cnt>1       	select Title,Place,Address as State,'' RptTitle, '' RptSubTitle,0 Pagenum,'' isline from Institution where instid=(select DefaultInst from MainSettings)  else 	     	select Title,Place,Address as State,'' RptTitle, '' RptSubTitle,0 Pagenum,'' isline from Institution where instid=(select idval from @Insts) ";
            SqlCommand cmd = new SqlCommand(strins, NortenixConnection.SqlCon);
            cmd.Parameters.AddRange(InstParams(dt));
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            DataTable dtins = new DataTable();
            sda.Fill(dtins);

            return dtins;
        }
        /// <summary>
        /// Passes institutions and ledgers as two structured parameters to GetRptLedgersList; both
        /// tables' columns must fit the procedure's table types.
        /// </summary>
        public DataTable GetLedgerRptList(DataTable inst, DataTable dtled)
        {

            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("GetRptLedgersList", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.Add("@Insts", SqlDbType.Structured);
            sc.Parameters["@Insts"].SqlValue = inst;
            sc.Parameters.Add("@Led", SqlDbType.Structured);
            sc.Parameters["@Led"].SqlValue = dtled;
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Ledger statement for one ledger, a date range and a set of institutions, all computed by
        /// the GetLedgerRpt procedure.
        /// </summary>
        public DataTable GetLedgerRpt(DataTable inst, string ledid, DateTime dtfrom, DateTime dtto)
        {

            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("GetLedgerRpt", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.Add("@Insts", SqlDbType.Structured);
            sc.Parameters["@Insts"].SqlValue = inst;
            sc.Parameters.AddWithValue("@Ledgerid", ledid);
            sc.Parameters.AddWithValue("@frdate", dtfrom);
            sc.Parameters.AddWithValue("@todate", dtto);
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(sc);
            sda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Monthly receipt and payment totals per linked ledger, leaving out subgroups 2 and 4 and
        /// the cash ledger. RecAmount sums entries where the ledger is credited, PayAmount those
        /// where it is debited. The filter compares MONTH(JouDate) only, so month 5 gathers May
        /// entries from every year held. mth is converted to int by the server; "5" becomes 5,
        /// non-numeric text fails.
        /// </summary>
        public DataTable GetbankMonthlyRpt(string mth, DataTable instId)
        {
            NortenixConnection.GetConnect();
            string strSQL = "declare @Insts IdValType, @month int = @mth ";

            for (int i = 0; i < instId.Rows.Count; i++)
            {
                strSQL = strSQL + "insert into @Insts values(@instval" + i + " ) ";
            }
            // Ledgers with no entries that month keep NULL amounts, since the updates touch only
            // ledgers matched by the joins.
            strSQL += "declare @retblt TABLE(LedgerId int, RecAmount money, PayAmount money,LedgerName varchar(100)) insert into @retblt(LedgerId ) select distinct LedgerId  from InstLedgerSetup  where InstID in (select idval from @Insts) delete @retblt where LedgerId in (select LedgerId from LedgerHead where SubGroupId in(2,4))  delete @retblt where LedgerId= " + General.CashLedger.ToString() + " update @retblt set RecAmount = a.amt from  (select CreditLedgerID LedgerId, SUM(Amount) amt from   Journal where  MONTH(JouDate)=@month and InstID in (select idval from @Insts)  group by CreditLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId   update @retblt set PayAmount = a.amt from (select DebitLedgerID LedgerId,  SUM(Amount) amt from Journal where  MONTH(JouDate)=@month and InstID in (select idval from @Insts)  group by DebitLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId  update @retblt set LedgerName=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.LedgerId  select * from @retblt  order by LedgerName ";

            DataTable retDt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@mth", mth ?? "");
            sda.SelectCommand.Parameters.AddRange(InstParams(instId));
            sda.Fill(retDt);
            return retDt;
        }
        /// <summary>
        /// Same receipt and payment columns as GetbankMonthlyRpt but cumulative: every entry up to
        /// and including lstdate, across all years.
        /// </summary>
        public DataTable GetbanktrialbalRpt(DataTable instId, DateTime lstdate)
        {
            NortenixConnection.GetConnect();
            string strSQL = "declare @Insts IdValType ";

            for (int i = 0; i < instId.Rows.Count; i++)
            {
                strSQL = strSQL + "insert into @Insts values(@instval" + i + " ) ";
            }
            strSQL += "declare @retblt TABLE(LedgerId int, RecAmount money, PayAmount money,LedgerName varchar(100)) insert into @retblt(LedgerId ) select distinct LedgerId  from InstLedgerSetup  where InstID in (select idval from @Insts)  delete @retblt where LedgerId in (select LedgerId from LedgerHead where SubGroupId in(2,4))  delete @retblt where LedgerId=" + General.CashLedger.ToString() + " update @retblt set RecAmount = a.amt from  (select CreditLedgerID LedgerId, SUM(Amount) amt from  Journal where joudate<=@dt and InstID in (select idval from @Insts)  group by CreditLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId  update @retblt set PayAmount = a.amt from (select DebitLedgerID LedgerId,  SUM(Amount) amt from Journal where joudate<=@dt and  InstID in (select idval from @Insts)  group by DebitLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId update @retblt set LedgerName=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.LedgerId select * from @retblt  order by LedgerName ";

            DataTable retDt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@dt", lstdate);
            sda.SelectCommand.Parameters.AddRange(InstParams(instId));
            sda.Fill(retDt);
            return retDt;
        }
        /// <summary>
        /// Income and expenditure totals for a date range. Subgroups 1, 2, 4, 14 and 5 and the
        /// ledger held in MainSettings.LedgerCash are left out, and remaining NULL totals are set
        /// to 0. The dates are written into the SQL text as yyyy-MM-dd literals, so their time part
        /// is dropped before the whole-day range test.
        /// </summary>
        public DataTable GetIncomeExpminiRpt(DataTable instId, DateTime df, DateTime dto)
        {
            NortenixConnection.GetConnect();
            string strSQL = "declare @Insts IdValType,@frdate date='" + df.ToString("yyyy-MM-dd") + "',@todate date='" + dto.ToString("yyyy-MM-dd") + "' ";
            for (int i = 0; i < instId.Rows.Count; i++)
            {
                strSQL = strSQL + " insert into @Insts values(@instval" + i + " ) ";
            }
            strSQL += " declare @retblt TABLE(LedgerId int, RecAmount money, PayAmount money,LedgerName varchar(100))  insert into @retblt(LedgerId ) select distinct LedgerId  from InstLedgerSetup   where InstID in (select idval from @Insts)  delete @retblt where LedgerId  in(select LedgerId from LedgerHead where SubGroupId in (1,2,4,14,5))  delete @retblt where LedgerId  in(select LedgerCash from MainSettings)   update @retblt set RecAmount = a.amt from  (select CreditLedgerID LedgerId, SUM(Amount) amt from   Journal where JouDate>=@frdate and JouDate < DATEADD(dd, 1,@todate) and InstID in (select idval from @Insts)  group by CreditLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId   update @retblt set PayAmount = a.amt from (select DebitLedgerID LedgerId,SUM(Amount) amt from  Journal where JouDate>=@frdate and JouDate < DATEADD(dd, 1,@todate) and InstID in (select idval from @Insts)  group by DebitLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId  update @retblt set LedgerName=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.LedgerId  update @retblt set PayAmount=0 where PayAmount is null  update @retblt set RecAmount = 0 where RecAmount is null  select * from @retblt  order by LedgerName ";
            DataTable retDt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddRange(InstParams(instId));
            sda.Fill(retDt);
            return retDt;
        }
        /// <summary>
        /// Receipt and payment totals per ledger for each month of one financial quarter, plus
        /// quarter totals. The quarter starts at StartYear, FirstMonth, day 1, moved forward
        /// (quarter - 1) × 3 months. With FirstMonth 4, quarter 2 covers months 7, 8 and 9, and
        /// quarter 4 starts at month 13, that is month 1 of the next year, covering 1, 2 and 3.
        /// </summary>
        public DataTable GetQuarterDetails(DataTable Tbleinst, int qrtr)
        {
            NortenixConnection.GetConnect();
            string strSQL = "declare @inst IdValType ";
            for (int i = 0; i < Tbleinst.Rows.Count; i++)
            {
                strSQL = strSQL + "insert into @inst values(@instval" + i + " ) ";
            }

            // qrtr is an int, so its text is only digits and an optional minus sign.
            strSQL = strSQL + "	declare  @Quarter int =" + qrtr.ToString();
            strSQL += "	declare @amt money = 0,@retot money,@pytot money,@cltot money,@opamt money = 0 	 	declare @cnt int = 0 	declare @FrDate date,@strm int 	 	declare @retblt  TABLE(LedgerId int,Rec1Amt money,Pay1Amt money, 		Rec2Amt money, Pay2Amt money,	Rec3Amt money, Pay3Amt money,  		RectAmt money, PaytAmt money,LedgerName varchar(100)) ";
            strSQL += "	declare	@ledopn TABLE(OpAmt money, OpType varchar(1))  	 	 ";
            strSQL += " declare @op1 money,@op2 money,@op3 money,@cl3 money 	";

            strSQL += "	select @cnt = StartYear,@strm = FirstMonth from MainSettings 	 ";
            strSQL += "	set @FrDate = CAST(@cnt as varchar(4)) + '-' + ltrim(rtrim(CAST(@strm as varchar(2)))) + '-01'  ";
            strSQL += "	set @FrDate = dateadd(M,(@Quarter - 1) * 3,@FrDate) 	 ";

            strSQL += "	insert into @retblt(LedgerId) select distinct LedgerId from  InstLedgerSetup where InstID in (select idval from @inst)  			and LedgerId<> dbo.GetCashLedger()  ";
            strSQL += "  delete @retblt where LedgerId in (select LedgerId from LedgerHead where SubGroupId in(2,4)) ";

            // Each month is matched on MONTH(JouDate) alone, so entries of that calendar month in
            // any year are included.
            strSQL += "	update @retblt set Rec1Amt = a.amt from (select isnull(sum(Amount),0) amt,CreditLedgerID LedgerId from Journal  		where MONTH(JouDate) = month(@FrDate) and InstId in (select idval from @inst)  group by CreditLedgerID) a  		inner join @retblt b on	a.LedgerId=b.LedgerId ";
            strSQL += "	update @retblt set Pay1Amt = a.amt from (select isnull(sum(Amount),0) amt,DebitLedgerID LedgerId from Journal  		where MONTH(JouDate) = month(@FrDate) and InstId in (select idval from @inst)  group by DebitLedgerID) a  		inner join @retblt b on	a.LedgerId=b.LedgerId  ";

            // Moving @FrDate by one month before each pair of updates gives the second and then
            // the third month of the quarter.
            strSQL += "	set @FrDate = DATEADD(m, 1,@FrDate) ";
            strSQL += "	update @retblt set Rec2Amt = a.amt from (select isnull(sum(Amount),0) amt,CreditLedgerID LedgerId from Journal  		where MONTH(JouDate) = month(@FrDate) and InstId in (select idval from @inst)  group by CreditLedgerID) a  		inner join @retblt b on a.LedgerId=b.LedgerId ";
            strSQL += "	update @retblt set Pay2Amt = a.amt from (select isnull(sum(Amount),0) amt,DebitLedgerID LedgerId from Journal  		where MONTH(JouDate) = month(@FrDate) and InstId in (select idval from @inst)  group by DebitLedgerID) a  		inner join @retblt b on	a.LedgerId=b.LedgerId ";

            strSQL += "	set @FrDate = DATEADD(m, 1,@FrDate)  ";
            strSQL += "	update @retblt set Rec3Amt = a.amt from (select isnull(sum(Amount),0) amt,CreditLedgerID LedgerId from Journal  		where MONTH(JouDate) = month(@FrDate) and InstId in (select idval from @inst)  group by CreditLedgerID) a  		inner join @retblt b on	a.LedgerId=b.LedgerId ";
            strSQL += "	update @retblt set Pay3Amt = a.amt from (select isnull(sum(Amount),0) amt,DebitLedgerID LedgerId from Journal  		where MONTH(JouDate) = month(@FrDate) and InstId in (select idval from @inst)  group by DebitLedgerID) a  		inner join @retblt b on	a.LedgerId=b.LedgerId ";

            // ISNULL makes ledgers without entries in a month add 0 to the totals; the
            // single-month columns themselves can stay NULL.
            strSQL += "	update @retblt set RectAmt=isnull(Rec1Amt,0)+isnull(Rec2Amt,0)+isnull(Rec3Amt,0), 		 PaytAmt=isnull(Pay1Amt,0)+isnull(Pay2Amt,0)+isnull(Pay3Amt,0) ";
            strSQL += "	update @retblt set LedgerName=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.LedgerId  ";

            strSQL += "	select * from @retblt order by LedgerName ";

            SqlCommand cmd = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            cmd.Parameters.AddRange(InstParams(Tbleinst));
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);

            return dt;
        }
        public DataTable GetRecPaySumBank(DataTable instId, DateTime dtfrom, DateTime dtto)
        {
            NortenixConnection.GetConnect();
            string strSQL = "declare @Insts IdValType ";
            for (int i = 0; i < instId.Rows.Count; i++)
            {
                strSQL = strSQL + "insert into @Insts values(@instval" + i + " ) ";
            }
            strSQL = strSQL + "declare @retblt TABLE(LedgerId int, RecAmount money, PayAmount money,LedgerName varchar(100)) insert into @retblt(LedgerId ) select distinct LedgerId  from InstLedgerSetup  where InstID in (select idval from @Insts)  delete @retblt where LedgerId in (select LedgerId from LedgerHead where SubGroupId in (2,4))  delete @retblt where LedgerId=" + General.CashLedger.ToString() + " update @retblt set RecAmount = a.amt from  (select CreditLedgerID LedgerId, SUM(Amount) amt from  Journal where   JouDate>=@dtfrom and JouDate<=@dtto  and InstID in (select idval from @Insts)  group by CreditLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId   update @retblt set PayAmount = a.amt from (select DebitLedgerID LedgerId,  SUM(Amount) amt from Journal where   JouDate>=@dtfrom and JouDate<=@dtto  and InstID in (select idval from @Insts)  group by DebitLedgerID) a inner join @retblt b on a.LedgerId = b.LedgerId  update @retblt set LedgerName=a.ledgername from LedgerHead a inner join @retblt b on a.LedgerId=b.LedgerId  select * from @retblt  order by LedgerName ";

            SqlCommand cmd = new SqlCommand(strSQL, NortenixConnection.SqlCon);
            cmd.Parameters.AddWithValue("@dtfrom", dtfrom);
            cmd.Parameters.AddWithValue("@dtto", dtto);
            cmd.Parameters.AddRange(InstParams(instId));
            DataTable retDt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(retDt);
            return retDt;
        }
        /// <summary>
        /// Lists only subgroups 1, 2, 4 and 14, with the usual optional placeholder row. After
        /// loading, the display names of groups 4 and 1 are replaced by "FIXED DEPOSITS" and
        /// "CAPITAL (ASSETS)". The replacement runs after the placeholder is added; its id "0"
        /// matches neither test, so the placeholder label stays.
        /// </summary>
        public DataTable GetSubGroupList(TableListType AllReq = TableListType.noAdditional)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select SubGroupId, SubGroupName from SubGroup where  SubGroupId in (1,2,4,14)  order by SubGroupName", NortenixConnection.SqlCon);
            sda.Fill(dt);
            if (AllReq != TableListType.noAdditional)
            {
                dt.Rows.InsertAt(dt.NewRow(), 0);
                dt.Rows[0][0] = "0";
                if (AllReq == TableListType.AllRequired)
                {
                    dt.Rows[0][1] = "--All--";
                }
                else
                {
                    dt.Rows[0][1] = "--None--";
                }

            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["SubGroupId"].ToString() == "4")
                {
                    dt.Rows[i]["SubGroupName"] = "FIXED DEPOSITS";
                }
                if (dt.Rows[i]["SubGroupId"].ToString() == "1")
                {
                    dt.Rows[i]["SubGroupName"] = "CAPITAL (ASSETS)";
                }
            }
            return dt;
        }
        /// <summary>
        /// Reads from the remote connection through GetRemoteConnect and SqlRemCon, using the
        /// Acc_TranferInstitue table function.
        /// </summary>
        public DataTable GetRemoteInstituteList()
        {
            NortenixConnection.GetRemoteConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select InstId,InstCode,InstName from Acc_TranferInstitue() order by InstName", NortenixConnection.SqlRemCon);
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Remote ledger list for one institution; SqlRemCon is closed right after the fill, so the
        /// next remote call has to open it again through GetRemoteConnect.
        /// </summary>
        public DataTable GetRemoteLedgerList(string Instid)
        {
            NortenixConnection.GetRemoteConnect();
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select * from Acc_TranferLedger(@instid) order by LedgerName", NortenixConnection.SqlRemCon);
            sda.SelectCommand.Parameters.AddWithValue("@instid", Instid ?? "");
            sda.Fill(dt);
            NortenixConnection.SqlRemCon.Close();
            return dt;
        }
        /// <summary>
        /// Reads the local TransferList() mapping for one remote ledger id, sorted by local ledger
        /// name.
        /// </summary>
        public DataTable GetTranferLedgerDetails(string RmLedID)
        {
            NortenixConnection.GetConnect();
            DataTable dt = new DataTable();

            SqlDataAdapter sda = new SqlDataAdapter("select * from TransferList() where RmLedgerID=@rmled  order by LedgerName", NortenixConnection.SqlCon);
            sda.SelectCommand.Parameters.AddWithValue("@rmled", RmLedID ?? "");
            sda.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Stores one mapping between a remote institution and ledger and a local institution and
        /// ledger, with a narration, through Update_TranferSetup.
        /// </summary>
        public void UpdateTranferSetup(string RmInstid, string RmLedID, string Instid, string LedgerId, string narra)
        {
            NortenixConnection.GetConnect();
            SqlCommand sc = new SqlCommand("Update_TranferSetup", NortenixConnection.SqlCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@rmled", RmLedID);
            sc.Parameters.AddWithValue("@led", LedgerId);
            sc.Parameters.AddWithValue("@nar", narra);
            sc.Parameters.AddWithValue("@inid", Instid);
            sc.Parameters.AddWithValue("@rminid", RmInstid);
            sc.ExecuteNonQuery();
        }
        public DataTable GetTranferDateList(DateTime dat, string trtype)
        {
            NortenixConnection.GetConnect();
            DataTable dtMst = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter("select * from TransferList()", NortenixConnection.SqlCon);
            sda.Fill(dtMst);

            NortenixConnection.GetRemoteConnect();
            SqlCommand sc = new SqlCommand("Acc_TranferData", NortenixConnection.SqlRemCon);
            sc.CommandType = CommandType.StoredProcedure;
            sc.Parameters.AddWithValue("@trDate", dat);
            sc.Parameters.AddWithValue("@trType", trtype);
            sc.Parameters.Add("@accdata", SqlDbType.Structured);
            sc.Parameters["@accdata"].Value = dtMst;
            DataTable dtTr = new DataTable();
            sda = new SqlDataAdapter(sc);
            sda.Fill(dtTr);
            return dtTr;

        }
        /// <summary>
        /// Returns true if TransferJournal already has an entry on the same calendar day as
        /// dateTime (DATEDIFF in days is 0). A p of "1" counts rows with a receipt value; any other
        /// p counts rows with a payment value.
        /// </summary>
        public bool GetTrcheck(DateTime dateTime, string p)
        {
            NortenixConnection.GetConnect();

            SqlCommand dc = new SqlCommand();
            string mxstr;
            if (p == "1")
            {
                // ISNULL around COUNT has no effect, since COUNT never returns NULL; the scalar is
                // always a number, so ToString cannot see DBNull.
                dc = new SqlCommand("select isnull(COUNT(*),0) from TransferJournal where datediff(d,TranferDate,@TranferDate)=0 and Reciept is not null", NortenixConnection.SqlCon);
            }
            else
            {
                dc = new SqlCommand("select isnull(COUNT(*),0) from dbo.TransferJournal where datediff(d,TranferDate,@TranferDate)=0 and Payment is not null", NortenixConnection.SqlCon);
            }
            dc.Parameters.AddWithValue("@TranferDate", dateTime);
            mxstr = dc.ExecuteScalar().ToString();
            if (mxstr == "0")
            {
                return false;
            }
            return true;

        }
    }
}
