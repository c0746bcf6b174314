/*
 * Builds a monthly receipts and payments statement for the institutions ticked in a checked list
 * and the month picked in a combo box. GetDataDetails gathers the ledger rows, totals, opening and
 * closing cash and bank balances into a DataSet, and GetBank builds the per-bank-ledger opening
 * and closing table from the same selection and month. The Print button feeds both DataSets to a
 * Crystal report and its subreport in a viewer form. The Preview button writes the same figures as
 * fixed-width 80-column text to a file and shows it in a rich text box. Keyboard and mouse
 * handlers let the user tick institutions by typing an id or clicking.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmBankmonthly : Form
    {
        /// <summary>
        /// Buffer of digits typed into the institution list since the last Enter; it is matched
        /// against InstId when Enter is pressed.
        /// </summary>
        String S = "";
        /// <summary>
        /// Data access object shared by every query on this form.
        /// </summary>
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Index selected at the previous mouse click, or -1 before any click, used to spot a
        /// repeat click on the same row.
        /// </summary>
        int lastIndex = -1;

        public frmBankmonthly()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Binds the institution list so each item is a row whose InstId is its value and InstName
        /// its text, then preselects January so a month is always set before any report runs.
        /// </summary>
        private void frm_monthlyStatement_Load(object sender, EventArgs e)
        {            
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            cmb_month.SelectedIndex = 0;
        }

        private void bt_selectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chk_inst.Items.Count; i++)
            {
                chk_inst.SetItemChecked(i, true);
            }
        }

        private void bt_selectnon_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chk_inst.Items.Count; i++)
            {
                chk_inst.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// An empty DataSet from GetDataDetails means nothing was ticked or no institution data
        /// came back, and a message has already been shown, so the report is not built.
        /// </summary>
        private void bt_submit_Click(object sender, EventArgs e)
        {
            DataSet ds = GetDataDetails();
            if (ds.Tables.Count <= 0)
            {
                return;
            }

            // GetBank is only reached after GetDataDetails has confirmed at least one ticked
            // institution, since GetBank does no such check itself.
            DataSet list = GetBank();
            frmAccCyrview frm = new frmAccCyrview();
            frm.MdiParent = this.MdiParent;
            rptmonthbank rpt1 = new rptmonthbank();
            rpt1.SetDataSource(ds);
            // The bank balance table goes to the subreport, while the main report gets the
            // institution header, ledger rows and footer totals.
            rpt1.Subreports["banklist.rpt"].SetDataSource(list);
            frm.Cryviwer.ReportSource = rpt1;
            frm.Text = "MONTHLY RECEIPTS & PAYMENTS STATEMENT";
            frm.Activate();
            frm.Show();
            // Focus returns to the list so the user can change the selection and print again.
            chk_inst.Focus();
        }

        /// <summary>
        /// Digits build up an institution id; Enter flips the tick on the row whose value matches
        /// the typed id, or on the current row when nothing was typed, and Escape clears the tick
        /// on the current row.
        /// </summary>
        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Char.IsDigit(e.KeyChar)) { S = S + e.KeyChar.ToString(); }
                if (e.KeyChar == Convert.ToChar(Keys.Return)) //Enter
                {

                    if (S != "")
                    {
                        // Setting SelectedValue looks the typed text up against the InstId value
                        // member, so typing 1, 2 then Enter selects the item with id 12.
                        chk_inst.SelectedValue = S;
                        if (chk_inst.SelectedIndex != -1)
                        {
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false); 
                            }
                            else
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                            }
                        }                        
                    }
                    else
                    {
                        if (chk_inst.SelectedIndex != -1)
                        {
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            }
                            else
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                            }
                        }                        
                    }
                    // The buffer is cleared after every Enter so the next id starts fresh.
                    S = "";                    
                }
                if (e.KeyChar == Convert.ToChar(Keys.Escape) && chk_inst.SelectedIndex != -1)
                {
                    chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                }
            }
            catch
            {
                // Any failure while matching or ticking drops the typed digits rather than letting
                // them join the next id.
                S = "";
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys are seen before the focused control gets
        /// them.
        /// </summary>
        private void frmrptmonthlyStatement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.End)
            {
                // Enter inside the institution list is left to its KeyPress handler to toggle a
                // tick rather than moving focus.
                if (chk_inst.Focused)
                    return;
                // Enter or End elsewhere acts like Tab and moves to the next control.
                System.Windows.Forms.SendKeys.Send("{TAB}");       
            }            
            if (e.KeyData == Keys.Home) //home
            {
                // Home moves focus back one control, the reverse of Tab.
                ProcessTabKey(false);
            }            
        }

        /// <summary>
        /// Flips the tick of the clicked row on every click.
        /// </summary>
        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            var clb = (CheckedListBox)sender;
            Toggle(clb);
            // With CheckOnClick left off, the list itself flips the tick when an already selected
            // row is clicked again; toggling once more on a repeat click cancels one of the two
            // flips so the click still changes the tick only once.
            if (lastIndex == clb.SelectedIndex)
                Toggle(clb);
            lastIndex = clb.SelectedIndex;
        }

        private void Toggle(CheckedListBox clb)
        {
            // No selected row means there is nothing to flip.
            if (clb.SelectedIndex == -1)
                return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        private void btnpreview_Click(object sender, EventArgs e)
        {

            // Uses the same data as the printed report, so an empty selection stops here too after
            // the message from GetDataDetails.
            DataSet ds = GetDataDetails();
            if (ds.Tables.Count <= 0)
            {
                return;
            }            
            
            String DefFileName = General.GetFileName();     //Gets a file name     
            FileInfo TxtFile = new FileInfo(DefFileName);  // create a text file     
            // The text file is filled line by line and must be closed before the preview form
            // reads it back.
            TextWriter tw = TxtFile.CreateText();
            
            DataTable dt = ds.Tables["dtmon"];
            // The footer table is named "dtmonDet"; a DataSet name lookup falls back to a
            // case-insensitive match when no exact match exists, so this finds it.
            DataTable dtdet = ds.Tables["dtmondet"];
            DataTable inst = ds.Tables["Institution"];

            tw.WriteLine("");
            tw.WriteLine("");

            String Str = inst.Rows[0]["Title"].ToString();              //Title
            // Centres each header line in 80 columns: a 20-character title gets (80 - 20) / 2 = 30
            // spaces plus the leading space.
            tw.WriteLine(" " + new String(' ', (80 - Str.Length) / 2) + Str);
            
            Str = inst.Rows[0]["Place"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - Str.Length) / 2) + Str);
            
            Str = inst.Rows[0]["state"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - Str.Length) / 2) + Str);
            
            Str = inst.Rows[0]["RptTitle"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - Str.Length) / 2) + Str);
            
            Str = inst.Rows[0]["RptSubTitle"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - Str.Length) / 2) + Str);            
            
            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine("              Particulars                                Receipt          Payment");
            tw.WriteLine(" " + new String('-', 80));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                String l = dt.Rows[i]["LedgerName"].ToString();

                // Names longer than 40 characters are cut to 39, and shorter ones are padded to
                // 40, so the amounts always start at column 47; a 43-character name becomes 39
                // characters plus one pad space.
                if (l.Length > 40)
                    l = l.Substring(0, 39);                

                tw.WriteLine(new String(' ', 6) + l + new String(' ', 40 - l.Length) + " " + General.AlignRight(dt.Rows[i]["recamount"].ToString(), 17)
                    + General.AlignRight(dt.Rows[i]["PayAmount"].ToString(), 17));
                // With "Line between" ticked a rule follows every ledger row; otherwise a single
                // rule is written after the last row.
                if (chkline.Checked)
                {
                    tw.WriteLine(" " + new String('-', 80));
                }
            }
            if (!chkline.Checked)
            {
                tw.WriteLine(" " + new String('-', 80));
            }
            // Footer values are read from the only row that GetDataDetails adds to the footer
            // table.
            tw.WriteLine(new String(' ', 25) + "    Total     " + General.AlignRight(dtdet.Rows[0]["TotRec"].ToString(), 25) + General.AlignRight(dtdet.Rows[0]["TotPay"].ToString(), 17));
            tw.WriteLine(" " + new String('-', 80));
            // Balances left unset in GetDataDetails because they were zero print as blank in their
            // columns.
            tw.WriteLine(new String(' ', 20) + "Opening Cash Balance" + new String(' ', 8) + General.AlignRight(dtdet.Rows[0]["RecOpAmt"].ToString(), 16)
                + General.AlignRight(dtdet.Rows[0]["PayOpAmt"].ToString(), 17));
            if (chkline.Checked)
            {
                tw.WriteLine(" " + new String('-', 80));
            }
            tw.WriteLine(new String(' ', 20) + "Opening Bank Balance" + new String(' ', 8) + General.AlignRight(dtdet.Rows[0]["BRecOpAmt"].ToString(), 16)
                + General.AlignRight(dtdet.Rows[0]["BPayOpAmt"].ToString(), 17));
            if (chkline.Checked)
            {
                tw.WriteLine(" " + new String('-', 80));
            }
            tw.WriteLine(new String(' ', 20) + "Closing Cash Balance" + new String(' ', 8) + General.AlignRight(dtdet.Rows[0]["RecClAmt"].ToString(), 16)
                + General.AlignRight(dtdet.Rows[0]["PayClAmt"].ToString(), 17));
            if (chkline.Checked)
            {
                tw.WriteLine(" " + new String('-', 80));
            }
            tw.WriteLine(new String(' ', 20) + "Closing Bank Balance" + new String(' ', 8) + General.AlignRight(dtdet.Rows[0]["BRecClAmt"].ToString(), 16) 
                + General.AlignRight(dtdet.Rows[0]["BPayClAmt"].ToString(), 17));
            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 24) + "Grand Total    " + General.AlignRight(dtdet.Rows[0]["FinReTot"].ToString(), 25) + General.AlignRight(dtdet.Rows[0]["FinPayTot"].ToString(), 17));
            tw.WriteLine(" " + new String('=', 80));
            tw.WriteLine("");
            tw.WriteLine("");
            tw.WriteLine("");
            tw.WriteLine("");
            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 15) + "Bank Balance Details                      Opening          Closing");
            tw.WriteLine(" " + new String('-', 80));
            // The bank section is rebuilt from the same ticked institutions and month via GetBank
            // rather than reusing the report DataSet.
            DataSet ds1 = GetBank();
            DataTable dt1 = ds1.Tables["dtbank"];
            DataTable dt1det = ds1.Tables["dtbankdet"];
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                String l = dt1.Rows[i]["LedgerName"].ToString();

                if (l.Length > 40)
                    l = l.Substring(0, 39);

                tw.WriteLine(new String(' ', 6) + l + new String(' ', 40 - l.Length) + " " + General.AlignRight(dt1.Rows[i]["Opening"].ToString(), 17)
                    + General.AlignRight(dt1.Rows[i]["Closing"].ToString(), 17));
                if (chkline.Checked)
                {
                    tw.WriteLine(" " + new String('-', 80));
                }
            }
            if (!chkline.Checked)
            {
                tw.WriteLine(" " + new String('-', 80));
            }
            tw.WriteLine(new String(' ', 25) + "    Total     " + General.AlignRight(dt1det.Rows[0]["TotOp"].ToString(), 25) + General.AlignRight(dt1det.Rows[0]["TotCl"].ToString(), 17));
            tw.WriteLine(" " + new String('=', 80));
            
            // Closing flushes everything written so that LoadFile sees the full text.
            tw.Close();            
            Frm_Preview frmpre = new Frm_Preview();                             //Creating object for new form    
            // Loading as plain text keeps the spaces and dashes exactly as written, so the columns
            // stay aligned in the viewer.
            frmpre.txtrtf.LoadFile(DefFileName, RichTextBoxStreamType.PlainText);   //Load in richtextbox    
            frmpre.Text = "MONTHLY RECEIPTS & PAYMENTS STATEMENT";
            frmpre.MdiParent = this.MdiParent;
            frmpre.Activate();
            frmpre.Show();          
        }

        /// <summary>
        /// Returns a DataSet with tables "Institution", "dtmon" and "dtmonDet", or an empty DataSet
        /// after showing a message when nothing is ticked or no institution data is found; callers
        /// test Tables.Count to tell the two apart.
        /// </summary>
        private DataSet GetDataDetails()
        {
            DataTable Inst = acc.EmptyIdVal();

            Int32 i = 0;
            foreach (object selecteditem in chk_inst.CheckedItems)
            {
                // Each checked item is a DataRowView because the list is bound to a table of rows,
                // so its InstId is read from the underlying row.
                DataRow drsel = ((DataRowView)selecteditem).Row;
                DataRow drnew = Inst.NewRow();
                drnew["IdVal"] = drsel["InstId"];
                Inst.Rows.Add(drnew);
            }
            if (Inst.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Institution is not selected");
                return new DataSet();
            }

            DataTable dt = new reportdata.dtmonDataTable();
            DataTable dtdet = new reportdata.dtmondetDataTable();
            DataTable dtinst = new reportdata.InstitutionDataTable();
            decimal tot = 0, ptot = 0;
            // The combo index is zero-based, so index 0 (January) gives month 1.
            Int32 j = cmb_month.SelectedIndex + 1;
            DateTime dt1;
            // The month belongs to the financial year: months before the start month take the end
            // year and the rest take the start year; with a year starting in month 4, month 2 uses
            // Enddate's year and month 6 uses StartDate's year.
            if (j < General.StartDate.Month)
                DateTime.TryParse("01/" + j.ToString("00") + "/" + General.Enddate.Year.ToString(), out dt1);
            else
                DateTime.TryParse("01/" + j.ToString("00") + "/" + General.StartDate.Year.ToString(), out dt1);

            DataTable dtable = acc.getRptInst(Inst);
            if (dtable.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }

            // Copies every column of the first institution row by name into the report's
            // institution row, so each of those columns must also exist in the Institution table.
            DataRow dr = dtinst.NewRow();        //value from institution rpt tbl
            i = 0;
            for (i = 0; i < dtable.Columns.Count; i++)
            {
                dr[dtable.Columns[i].ColumnName] = dtable.Rows[0][dtable.Columns[i].ColumnName];
            }
            dr["RptTitle"] = "MONTHLY RECEIPTS & PAYMENTS STATEMENT";
            // The subtitle is the chosen month as its full name and four-digit year.
            dr["RptSubTitle"] = dt1.ToString("MMMM - yyyy");
            // The report receives "0" when lines are wanted and "1" when they are not.
            dr["isline"] = chkline.Checked ? "0" : "1";
            dtinst.Rows.Add(dr);

            // The month is passed as its number text, so March gives "3".
            DataTable dtrpt = acc.GetbankMonthlyRpt((cmb_month.SelectedIndex + 1).ToString(), Inst);  //rpttbl
            for (i = 0; i < dtrpt.Rows.Count; i++)
            {
                // Prefixing "0" turns an empty amount into "0" and leaves others unchanged in
                // value, so "250" becomes "0250", which is 250.
                tot = tot + Convert.ToDecimal("0" + dtrpt.Rows[i]["recamount"].ToString());
                ptot = ptot + Convert.ToDecimal("0" + dtrpt.Rows[i]["PayAmount"].ToString());

                DataRow drrpt = dt.NewRow();
                drrpt["RecAmount"] = General.NumFormat(dtrpt.Rows[i]["recamount"].ToString(), 0, true);
                drrpt["PayAmount"] = General.NumFormat(dtrpt.Rows[i]["PayAmount"].ToString(), 0, true);
                drrpt["LedgerName"] = dtrpt.Rows[i]["LedgerName"].ToString();
                dt.Rows.Add(drrpt);
            }

            DataRow drfot = dtdet.NewRow();         //Footer tbl
            drfot["TotRec"] = General.NumFormat(tot.ToString(), 0, true);
            drfot["TotPay"] = General.NumFormat(ptot.ToString(), 0, true);

            decimal opAmt = 0;

            // The cash balance brought forward on the first day of the month is the opening cash;
            // rows typed "C" are subtracted and all others added.
            DataTable dtopcash = acc.GetCashOpBalance(dt1, Inst);         //opening cash

            for (Int32 q = 0; q < dtopcash.Rows.Count; q++)
            {
                if (dtopcash.Rows[q]["OpType"].ToString() == "C")
                {
                    opAmt -= Convert.ToDecimal(dtopcash.Rows[q]["OpAmt"].ToString());
                }
                else
                {
                    opAmt += Convert.ToDecimal(dtopcash.Rows[q]["OpAmt"].ToString());
                }
            }
            if (opAmt != 0)
            {
                // Opening balances are added to the receipts side, so the receipts grand total is
                // receipts plus opening cash plus opening bank.
                tot += opAmt;
                // A zero balance leaves its footer cell unset, so it shows blank rather than 0.
                drfot["RecOpAmt"] = General.NumFormat(opAmt.ToString(), 0, true);
            }

            decimal BopAmt = 0;
            // The opening bank figure is the sum of the balances brought forward on every bank
            // ledger of the selected institutions.
            DataTable dtbankled = acc.GetBankLedgers(Inst);
            for (i = 0; i < dtbankled.Rows.Count; i++)
            {
                DataTable dtop = acc.GetLedgerOpBalance(dt1, dtbankled.Rows[i][0].ToString(), Inst);
                for (Int32 q = 0; q < dtop.Rows.Count; q++)
                {
                    if (dtop.Rows[q]["OpType"].ToString() == "C")
                    {
                        BopAmt -= Convert.ToDecimal(dtop.Rows[q]["OpAmt"].ToString());
                    }
                    else
                    {
                        BopAmt += Convert.ToDecimal(dtop.Rows[q]["OpAmt"].ToString());
                    }
                }
            }
            if (BopAmt != 0)
            {
                tot += BopAmt;
                drfot["BRecOpAmt"] = General.NumFormat(BopAmt.ToString(), 0, true);
            }

            decimal clAmt = 0;
            // The closing balance for the month is the balance brought forward on the first day of
            // the following month.
            DataTable dtclcash = acc.GetCashOpBalance(dt1.AddMonths(1), Inst);         //Closing cash
            for (Int32 p = 0; p < dtclcash.Rows.Count; p++)
            {
                if (dtclcash.Rows[p]["OpType"].ToString() == "C")
                {
                    clAmt -= Convert.ToDecimal(dtclcash.Rows[p]["OpAmt"].ToString());
                }
                else
                {
                    clAmt += Convert.ToDecimal(dtclcash.Rows[p]["OpAmt"].ToString());
                }
            }
            if (clAmt != 0)
            {
                // Closing balances are added to the payments side, so the payments grand total is
                // payments plus closing cash plus closing bank.
                ptot += clAmt;
                drfot["PayClAmt"] = General.NumFormat(clAmt.ToString(), 0, true);
            }

            decimal BclAmt = 0;
            for (i = 0; i < dtbankled.Rows.Count; i++)
            {
                DataTable dtop = acc.GetLedgerOpBalance(dt1.AddMonths(1), dtbankled.Rows[i][0].ToString(), Inst);
                for (Int32 q = 0; q < dtop.Rows.Count; q++)
                {
                    if (dtop.Rows[q]["OpType"].ToString() == "C")
                    {
                        BclAmt -= Convert.ToDecimal(dtop.Rows[q]["OpAmt"].ToString());
                    }
                    else
                    {
                        BclAmt += Convert.ToDecimal(dtop.Rows[q]["OpAmt"].ToString());
                    }
                }
            }
            if (BclAmt != 0)
            {
                ptot += BclAmt;
                drfot["BPayClAmt"] = General.NumFormat(BclAmt.ToString(), 0, true);
            }
                
            // With receipts 1000, opening cash 200 and opening bank 300, FinReTot is 1500.
            drfot["FinReTot"] = General.NumFormat(tot.ToString(), 0, true);
            drfot["FinPayTot"] = General.NumFormat(ptot.ToString(), 0, true);            
            dtdet.Rows.Add(drfot);

            dtinst.TableName = "Institution";
            dt.TableName = "dtmon";
            dtdet.TableName = "dtmonDet";

            DataSet ds = new DataSet();
            ds.Tables.Add(dtinst);
            ds.Tables.Add(dt);
            ds.Tables.Add(dtdet);            
            return ds;
        }

        /// <summary>
        /// Returns tables "dtbank", with one row per bank ledger holding its opening and closing
        /// balance for the chosen month, and "DtBankDet", holding their totals and the line flag.
        /// </summary>
        private DataSet GetBank()
        {
            DataTable Inst = acc.EmptyIdVal();
            foreach (object selecteditem in chk_inst.CheckedItems)
            {
                DataRow dr = ((DataRowView)selecteditem).Row;
                DataRow drnew = Inst.NewRow();
                drnew["IdVal"] = dr["InstId"];
                Inst.Rows.Add(drnew);
            }

            DataTable dt = new reportdata.dtbankDataTable();
            decimal opTot = 0, clTot = 0,opAmt=0,clAmt=0;
            Int32 i;
            Int32 j = cmb_month.SelectedIndex + 1;
            DateTime dt1;
            // The same financial-year rule as in GetDataDetails picks the year for the month's
            // first day.
            if (j < General.StartDate.Month)
                DateTime.TryParse("01/" + j.ToString("00") + "/" + General.Enddate.Year.ToString(), out dt1);
            else
                DateTime.TryParse("01/" + j.ToString("00") + "/" + General.StartDate.Year.ToString(), out dt1);

            DataTable dtinst = acc.GetBankLedgers(Inst);
            for (i = 0; i < dtinst.Rows.Count; i++)
            {
                // Both per-ledger amounts restart at zero for each bank ledger.
                clAmt = 0;
                opAmt = clAmt;

                DataTable dtop = acc.GetLedgerOpBalance(dt1, dtinst.Rows[i][0].ToString(), Inst);
                // j is reused here as a row counter; the month number it held was only needed to
                // build dt1.
                for(j=0;j<dtop.Rows.Count;j++)
                {
                    if (dtop.Rows[j]["OpType"].ToString() == "C")
                    {
                        opAmt -= Convert.ToDecimal(dtop.Rows[j]["OpAmt"].ToString());
                    }
                    else
                    {
                        opAmt += Convert.ToDecimal(dtop.Rows[j]["OpAmt"].ToString());
                    }
                }

                // As in GetDataDetails, the closing balance is the balance brought forward on the
                // first day of the next month.
                DataTable dtcl = acc.GetLedgerOpBalance(dt1.AddMonths(1), dtinst.Rows[i][0].ToString(), Inst);
                for (j = 0; j < dtcl.Rows.Count; j++)
                {
                    if (dtcl.Rows[j]["OpType"].ToString() == "C")
                    {
                        clAmt -= Convert.ToDecimal(dtcl.Rows[j]["OpAmt"].ToString());
                    }
                    else
                    {
                        clAmt += Convert.ToDecimal(dtcl.Rows[j]["OpAmt"].ToString());
                    }
                }
                // Running totals across all bank ledgers feed the footer row.
                opTot += opAmt;
                clTot += clAmt;

                DataRow dr = dt.NewRow();
                dr["LedgerName"] = dtinst.Rows[i]["LedgerName"].ToString();
                dr["Opening"] = General.NumFormat(opAmt.ToString(), 0, true);
                dr["Closing"] = General.NumFormat(clAmt.ToString(), 0, true);
                dt.Rows.Add(dr);
            }

            DataTable dtdet = new reportdata.DtBankDetDataTable();
            DataRow drfot = dtdet.NewRow();         //Footer tbl
            drfot["TotOp"] = General.NumFormat(opTot.ToString(), 0, true);
            drfot["TotCl"] = General.NumFormat(clTot.ToString(), 0, true);
            // Carries the same inverted line flag to the subreport as the main report gets.
            drfot["isline"] = chkline.Checked ? "0" : "1";
            dtdet.Rows.Add(drfot);

            dt.TableName = "dtbank";
            dtdet.TableName = "DtBankDet";                      

            DataSet ds = new DataSet();            
            ds.Tables.Add(dt);
            ds.Tables.Add(dtdet);
            return ds;
        }
    }
}
