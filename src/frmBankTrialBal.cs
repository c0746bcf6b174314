/*
 * Builds a trial balance, as on a chosen date, for the institutions checked in the list, and shows
 * it either as a report document with a bank subreport (Print) or as an 80-column text file loaded
 * into a preview window (Preview). GetDataDetails turns each ledger's receipt and payment totals
 * into one net amount and adds cash and bank opening and closing figures; GetBank lists each bank
 * ledger's opening and closing balance. Both rebuild the institution id list from the checked
 * items on every call, so the check state at the moment of the click decides the output. Digits
 * typed in the list followed by Enter, and mouse clicks, toggle items.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
namespace ZalreNor
{
    public partial class frmBankTrialBal : Form
    {
        /// <summary>
        /// Buffer of digits typed while the list has focus; it is emptied on Enter and whenever the
        /// key handler throws.
        /// </summary>
        string S = "";
        /// <summary>
        /// Every query this form makes goes through this instance.
        /// </summary>
        AccountsGen acc=new AccountsGen();
        public frmBankTrialBal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ValueMember must be InstId: the key handler selects items by that value, and
        /// GetDataDetails and GetBank read InstId from each checked row. The date picker is limited
        /// to the range General.StartDate to General.Enddate.
        /// </summary>
        private void frm_monthlyStatement_Load(object sender, EventArgs e)
        {
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            txtdate.MinDate = General.StartDate;
            txtdate.MaxDate = General.Enddate;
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
        /// An empty DataSet with no tables means GetDataDetails has already shown its message, so
        /// nothing is printed. GetBank is only reached after that check, so it always runs with at
        /// least one institution checked. The bank data is bound to the subreport named
        /// banklist.rpt.
        /// </summary>
        private void bt_submit_Click(object sender, EventArgs e)
        {
            DataSet DS = GetDataDetails();
            if (DS.Tables.Count <= 0)
            {
                return;
            }

            DataSet DSBank = GetBank();

            frmAccCyrview frm = new frmAccCyrview();
            frm.MdiParent = this.MdiParent;
            rptTrailbalance rpt = new rptTrailbalance();
            rpt.SetDataSource(DS);
            rpt.Subreports["banklist.rpt"].SetDataSource(DSBank);
            frm.Cryviwer.ReportSource = rpt;
            frm.Text = "TRIAL BALANCE";
            frm.Activate();
            frm.Show();
            chk_inst.Focus();
        }

        /// <summary>
        /// Digits pile up in S until Enter. For example, typing 1, 2, Enter sets SelectedValue to
        /// "12"; the item that becomes selected then has its check flipped. Enter with no digits
        /// flips the item already selected. Escape only unchecks. The buffer is emptied after every
        /// Enter, so the next number starts fresh.
        /// </summary>
        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Char.IsDigit(e.KeyChar))
                {
                    S = S + e.KeyChar;
                }
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (S != "")
                    {

                        // Setting SelectedValue moves the selection, so the flip below acts on the
                        // item this picks rather than on the one selected before.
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
                    S = "";
                }
                if (e.KeyChar == Convert.ToChar(Keys.Escape))
                {
                    if (chk_inst.SelectedIndex != -1)
                    {
                        chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                    }
                }
            }
            catch
            {
                // A failed lookup or toggle only discards the typed digits; the key press is
                // otherwise ignored.
                S = "";
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Enter and End act
        /// like Tab, except inside the list, where Enter is left to the KeyPress handler to toggle
        /// items. Home moves focus to the previous control.
        /// </summary>
        private void frmrptmonthlyStatement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter || e.KeyData == Keys.End)
            {
                if (chk_inst.Focused == true)
                {
                    return;
                }
                SendKeys.Send("{TAB}");
            }
            if (e.KeyData == Keys.Home)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Index of the item hit by the previous mouse click; it starts at -1, so the first click
        /// never matches.
        /// </summary>
        int lastIndex = -1;
        /// <summary>
        /// Toggle always runs once. When the same item is clicked twice in a row, it runs a second
        /// time and cancels the first flip, so a repeat click adds no change of its own. A click on
        /// a different item flips that item's check.
        /// </summary>
        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            Toggle(clb);
            if (lastIndex == clb.SelectedIndex)
                Toggle(clb);
            lastIndex = clb.SelectedIndex;
        }
        /// <summary>
        /// Does nothing when no item is selected, so a click on empty space changes nothing.
        /// </summary>
        private void Toggle(CheckedListBox clb)
        {
            if (clb.SelectedIndex == -1)
                return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        /// <summary>
        /// Writes the report to the file named by General.GetFileName and closes the writer before
        /// the preview loads it as plain text. Tables are looked up by name without regard to case
        /// when only one table matches, so "dtmondet" finds the table named "dtmonDet".
        /// </summary>
        private void btnpreview_Click(object sender, EventArgs e)
        {
            DataSet DS = GetDataDetails();
            if (DS.Tables.Count <= 0)
            {
                return;
            }
            string FileName = General.GetFileName();
            FileInfo file = new FileInfo(FileName);

            TextWriter Report = file.CreateText();

            DataTable DTMon = DS.Tables["dtmon"];
            DataTable DTMonDet = DS.Tables["dtmondet"];
            DataTable DTInst = DS.Tables["Institution"];

            Report.WriteLine("");
            Report.WriteLine("");

            // Each heading line is centred in 80 columns after one leading space: a 20-character
            // title gets 1 + (80 - 20) / 2 = 31 spaces before it.
            string Text = DTInst.Rows[0]["Title"].ToString();
            Report.WriteLine(" " + new String(' ', (80 - Text.Length) / 2) + Text);
            Text = DTInst.Rows[0]["Place"].ToString();
            Report.WriteLine(" " + new String(' ', (80 - Text.Length) / 2) + Text);
            Text = DTInst.Rows[0]["state"].ToString();
            Report.WriteLine(" " + new String(' ', (80 - Text.Length) / 2) + Text);
            Text = DTInst.Rows[0]["RptTitle"].ToString();
            Report.WriteLine(" " + new String(' ', (80 - Text.Length) / 2) + Text);
            Text = DTInst.Rows[0]["RptSubTitle"].ToString();
            Report.WriteLine(" " + new String(' ', (80 - Text.Length) / 2) + Text);

            Report.WriteLine(" " + new String('-', 80));
            Report.WriteLine("            Particulars                                  Expense           Income");
            Report.WriteLine(" " + new String('-', 80));

            // Row layout is 6 spaces, the name padded to 40, one space, then two 17-wide
            // right-aligned amounts. Names over 40 characters are cut to 39, so a 45-character
            // name prints as 39 characters plus one padding space. With "Line between" checked, a
            // rule follows every row; otherwise a single rule closes the block.
            for (int i = 0; i < DTMon.Rows.Count; i++)
            {
                string name = DTMon.Rows[i]["LedgerName"].ToString();
                if (name.Length > 40)
                {
                    name = name.Substring(0, 39);
                }
                Report.WriteLine(new String(' ', 6) + name + new String(' ', 40 - name.Length) + " " + General.AlignRight(DTMon.Rows[i]["PayAmount"].ToString(), 17) + General.AlignRight(DTMon.Rows[i]["recamount"].ToString(), 17));
                if (chkline.Checked == true)
                {
                    Report.WriteLine(" " + new String('-', 80));
                }
            }
            if (chkline.Checked == false)
            {
                Report.WriteLine(" " + new String('-', 80));
            }
            Report.WriteLine(" ");
            // Each summary line reads both columns of one figure pair. GetDataDetails fills only
            // one side of each pair (receipt for openings, payment for closings), and each side
            // only when the amount is not zero. An unset cell comes through as empty text.
            Report.WriteLine(new String(' ', 20) + "Opening Cash Balance" + new String(' ', 8) + General.AlignRight(DTMonDet.Rows[0]["PayOpAmt"].ToString(), 16) + General.AlignRight(DTMonDet.Rows[0]["RecOpAmt"].ToString(), 17));
            if (chkline.Checked == true)
            {
                Report.WriteLine(" " + new String('-', 80));
            }
            Report.WriteLine(new String(' ', 20) + "Opening Bank Balance" + new String(' ', 8) + General.AlignRight(DTMonDet.Rows[0]["BPayOpAmt"].ToString(), 16) + General.AlignRight(DTMonDet.Rows[0]["BRecOpAmt"].ToString(), 17));
            if (chkline.Checked == true)
            {
                Report.WriteLine(" " + new String('-', 80));
            }
            Report.WriteLine(new String(' ', 20) + "Closing Cash Balance" + new String(' ', 8) + General.AlignRight(DTMonDet.Rows[0]["PayClAmt"].ToString(), 16) + General.AlignRight(DTMonDet.Rows[0]["RecClAmt"].ToString(), 17));
            if (chkline.Checked == true)
            {
                Report.WriteLine(" " + new String('-', 80));
            }
            Report.WriteLine(new String(' ', 20) + "Closing Bank Balance" + new String(' ', 8) + General.AlignRight(DTMonDet.Rows[0]["BPayClAmt"].ToString(), 16) + General.AlignRight(DTMonDet.Rows[0]["BRecClAmt"].ToString(), 17));
            Report.WriteLine(" " + new String('-', 80));
            Report.WriteLine(new String(' ', 24) + "Grand Total    " + General.AlignRight(DTMonDet.Rows[0]["FinPayTot"].ToString(), 25) + General.AlignRight(DTMonDet.Rows[0]["FinReTot"].ToString(), 17));

            Report.WriteLine("");
            Report.WriteLine("");
            Report.WriteLine("");
            Report.WriteLine("");


            Report.WriteLine(new String(' ', 15) + "Bank Balance Details                      Opening          Closing");
            Report.WriteLine(" " + new String('-', 80));
            // Calls GetBank again, so the bank figures come from fresh queries rather than from
            // the Print path.
            DataSet DSbank = GetBank();
            DataTable DTBank = DSbank.Tables["dtbank"];
            DataTable DTBanDet = DSbank.Tables["dtbankdet"];

            for (int i = 0; i < DTBank.Rows.Count; i++)
            {
                string name = DTBank.Rows[i]["LedgerName"].ToString();
                if (name.Length > 40)
                {
                    name = name.Substring(0, 39);
                }
                Report.WriteLine(new String(' ', 6) + name + new String(' ', 40 - name.Length) + " " + General.AlignRight(DTBank.Rows[i]["Opening"].ToString(), 17) + General.AlignRight(DTBank.Rows[i]["Closing"].ToString(), 17));
                if (chkline.Checked == true)
                {
                    Report.WriteLine(" " + new String('-', 80));
                }
            }
            if (chkline.Checked == false)
            {
                Report.WriteLine(" " + new String('-', 80));
            }

            Report.WriteLine(new String(' ', 25) + "    Total     " + General.AlignRight(DTBanDet.Rows[0]["TotOp"].ToString(), 25) + General.AlignRight(DTBanDet.Rows[0]["TotCl"].ToString(), 17));
            Report.WriteLine(" " + new String('=', 80));
            Report.Close();
            Frm_Preview frm = new Frm_Preview();
            frm.txtrtf.LoadFile(FileName, RichTextBoxStreamType.PlainText);
            frm.MdiParent = this.MdiParent;
            frm.Text = "TRIAL BALANCE";
            frm.Activate();
            frm.Show();

        }
        /// <summary>
        /// Returns an empty DataSet when no institution is checked, the date text does not parse,
        /// or no institution rows come back; callers test Tables.Count for this. Otherwise it
        /// returns three tables: one heading row, one row per ledger whose net is not zero, and one
        /// totals row.
        /// </summary>
        private DataSet GetDataDetails()
        {
            // One row per checked item, each holding that item's InstId; this table is the filter
            // passed to every query below.
            DataTable IdVal = acc.EmptyIdVal();
            foreach (var si in chk_inst.CheckedItems)
            {
                DataRow Dr = (si as DataRowView).Row;
                DataRow row = IdVal.NewRow();
                row["IdVal"] = Dr["InstId"];
                IdVal.Rows.Add(row);

            }
            if (IdVal.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }

            DataTable DTMon = new reportdata.dtmonDataTable();
            DataTable DTMonDet = new reportdata.dtmondetDataTable();
            DataTable DTInst = new reportdata.InstitutionDataTable();
            decimal RecTot = 0;
            decimal PayTot = 0;
            DateTime Dt;
            if (!DateTime.TryParse(txtdate.Text, out Dt))
            {
                MessageBox.Show("Invalid Date");
                return new DataSet();
            }

            DataTable DT = acc.getRptInst(IdVal);
            if (DT.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            // Copies the first institution row column by column into the heading row; each column
            // of DT must also exist in the institution table, or the indexer throws.
            DataRow newRow = DTInst.NewRow();
            int i = 0;
            int j = 0;
            for (i = 0; i < DT.Columns.Count; i++)
            {
                newRow[DT.Columns[i].ColumnName] = DT.Rows[0][DT.Columns[i].ColumnName];
            }
            newRow["RptTitle"] = "TRIAL BALANCE";
            newRow["RptSubTitle"] = " As On " + Dt.ToString("dd/MM/yyyy");

            // The flag is inverted: "0" when lines between rows are wanted and "1" when they are
            // not.
            newRow["isline"] = chkline.Checked == true ? "0" : "1";
            DTInst.Rows.Add(newRow);

            DataTable DTmonstat = acc.GetbanktrialbalRpt(IdVal, Dt);
            DataTable DTmonstat2 = DTmonstat.Clone();

            decimal Rec = 0;
            decimal Pay = 0;
            int K = 0;

            // Nets each ledger to one side. Prefixing "0" turns an empty or null amount into zero,
            // and "0150.5" still parses as 150.5. For example, receipts 500 and payments 200 give
            // a row with recamount 300 and payamount left empty. Ledgers whose two totals are
            // equal are dropped. K counts the rows added, so it always indexes the row just
            // appended.
            for (i = 0; i < DTmonstat.Rows.Count; i++)
            {
                Rec = Convert.ToDecimal("0" + DTmonstat.Rows[i]["recamount"].ToString());
                Pay = Convert.ToDecimal("0" + DTmonstat.Rows[i]["PayAmount"].ToString());
                if (Rec != Pay)
                {
                    DTmonstat2.Rows.Add(DTmonstat2.NewRow());
                    DTmonstat2.Rows[K]["LedgerName"] = DTmonstat.Rows[i]["LedgerName"].ToString();
                    if (Rec > Pay)
                    {
                        DTmonstat2.Rows[K]["recamount"] = (Rec - Pay);

                    }
                    else
                    {
                        // Column lookup by name ignores case here as well, so "payamount" writes
                        // the PayAmount column.
                        DTmonstat2.Rows[K]["payamount"] = (Pay - Rec);


                    }
                    K++;
                }
            }

            // Sums the netted amounts, so RecTot and PayTot cover only the ledger rows at this
            // point; the opening and closing figures are added below.
            for (i = 0; i < DTmonstat2.Rows.Count; i++)
            {
                RecTot = RecTot + Convert.ToDecimal("0" + DTmonstat2.Rows[i]["recamount"].ToString());
                PayTot = PayTot + Convert.ToDecimal("0" + DTmonstat2.Rows[i]["PayAmount"].ToString());
                DataRow row = DTMon.NewRow();
                row["RecAmount"] = General.NumFormat(DTmonstat2.Rows[i]["recamount"].ToString(), 0, true);
                row["PayAmount"] = General.NumFormat(DTmonstat2.Rows[i]["PayAmount"].ToString(), 0, true);
                row["LedgerName"] = DTmonstat2.Rows[i]["LedgerName"].ToString();
                DTMon.Rows.Add(row);
            }

            DataRow row1 = DTMonDet.NewRow();
            row1["TotRec"] = General.NumFormat(RecTot.ToString(), 0, true);
            row1["TotPay"] = General.NumFormat(PayTot.ToString(), 0, true);

            decimal OpAmt;
            DataTable DT1 = new DataTable();

            // Net cash opening at the start of the period. Rows with OpType "C" subtract and all
            // other rows add; for example, 1000 not "C" and 300 "C" give 700. Only a non-zero
            // result is added to RecTot and shown, and a negative net still goes to the receipt
            // side.
            OpAmt = 0;
            DT1 = acc.GetCashOpBalance(General.StartDate, IdVal);
            for (j = 0; j < DT1.Rows.Count; j++)
            {
                if (DT1.Rows[j]["OpType"].ToString() == "C")
                {
                    OpAmt = OpAmt - Convert.ToDecimal(DT1.Rows[j]["OpAmt"].ToString());
                }
                else
                {
                    OpAmt = OpAmt + Convert.ToDecimal(DT1.Rows[j]["OpAmt"].ToString());
                }
            }
            if (OpAmt != 0)
            {
                RecTot = RecTot + OpAmt;
                row1["RecOpAmt"] = General.NumFormat(OpAmt.ToString(), 0, true);
            }

            // Opening balances of all bank ledgers are summed into one figure rather than shown
            // one per ledger.
            OpAmt = 0;

            DataTable DTBank = acc.GetBankLedgers(IdVal);
            for (i = 0; i < DTBank.Rows.Count; i++)
            {
                DataTable DT2 = acc.GetLedgerOpBalance(General.StartDate, DTBank.Rows[i][0].ToString(), IdVal);
                for (j = 0; j < DT2.Rows.Count; j++)
                {
                    if (DT2.Rows[j]["OpType"].ToString() == "C")
                    {
                        OpAmt = OpAmt - Convert.ToDecimal(DT2.Rows[j]["OpAmt"].ToString());
                    }
                    else
                    {
                        OpAmt = OpAmt + Convert.ToDecimal(DT2.Rows[j]["OpAmt"].ToString());
                    }
                }
            }
            if (OpAmt != 0)
            {
                RecTot = RecTot + OpAmt;
                row1["BRecOpAmt"] = General.NumFormat(OpAmt.ToString(), 0, true);
            }

            OpAmt = 0;
            // The opening balance for the day after the chosen date serves as the closing balance
            // at its end. Closing cash goes on the payment side and into PayTot.
            DataTable DT3 = acc.GetCashOpBalance(Dt.AddDays(1), IdVal);
            for (j = 0; j < DT3.Rows.Count; j++)
            {
                if (DT3.Rows[j]["OpType"].ToString() == "C")
                {
                    OpAmt = OpAmt - Convert.ToDecimal(DT3.Rows[j]["OpAmt"].ToString());
                }
                else
                {
                    OpAmt = OpAmt + Convert.ToDecimal(DT3.Rows[j]["OpAmt"].ToString());
                }
            }
            if (OpAmt != 0)
            {
                PayTot = PayTot + OpAmt;
                // Already guaranteed by the enclosing test, so this inner check never changes the
                // outcome.
                if (OpAmt != 0)
                {
                    row1["PayClAmt"] = General.NumFormat(OpAmt.ToString(), 0, true);
                }
            }
            OpAmt = 0;

            // Same summing as the opening loop, across every bank ledger, but for the day after
            // the chosen date.
            for (i = 0; i < DTBank.Rows.Count; i++)
            {
                DataTable DT4 = acc.GetLedgerOpBalance(Dt.AddDays(1), DTBank.Rows[i][0].ToString(), IdVal);
                for (j = 0; j < DT4.Rows.Count; j++)
                {
                    if (DT4.Rows[j]["OpType"].ToString() == "C")
                    {
                        OpAmt = OpAmt - Convert.ToDecimal(DT4.Rows[j]["OpAmt"].ToString());
                    }
                    else
                    {
                        OpAmt = OpAmt + Convert.ToDecimal(DT4.Rows[j]["OpAmt"].ToString());
                    }
                }
            }
            if (OpAmt != 0)
            {
                PayTot = PayTot + OpAmt;
                if (OpAmt != 0)
                {
                    row1["BPayClAmt"] = General.NumFormat(OpAmt.ToString(), 0, true);
                }
            }
            // Grand totals: receipts are ledger receipts plus cash and bank openings, and payments
            // are ledger payments plus cash and bank closings. For example, ledgers 300 and 200
            // with opening cash 700 and closing cash 800 give 1000 and 1000.
            row1["FinReTot"] = General.NumFormat(RecTot.ToString(), 0, true);
            row1["FinPayTot"] = General.NumFormat(PayTot.ToString(), 0, true);
            DTMonDet.Rows.Add(row1);


            DataSet DS = new DataSet();

            // These names are what the preview and the report read the tables by.
            DTInst.TableName = "Institution";
            DTMon.TableName = "dtmon";
            DTMonDet.TableName = "dtmonDet";
            DS.Tables.Add(DTInst);
            DS.Tables.Add(DTMon);
            DS.Tables.Add(DTMonDet);
            return DS;

        }
        /// <summary>
        /// Builds one row per bank ledger plus a totals row. It has no empty-selection check of its
        /// own and relies on callers running it only after GetDataDetails has succeeded. The date
        /// comes from txtdate.Value, while GetDataDetails parses txtdate.Text; both come from the
        /// same picker.
        /// </summary>
        private DataSet GetBank()
        {
            DataTable IdVal = acc.EmptyIdVal();

            foreach (var si in chk_inst.CheckedItems)
            {
                DataRow Dr = (si as DataRowView).Row;
                DataRow row = IdVal.NewRow();
                row["IdVal"] = Dr["InstId"];
                IdVal.Rows.Add(row);

            }

            DataTable DTBank = new reportdata.dtbankDataTable();

            decimal AmtTot = 0;
            decimal NetB = 0;
            decimal NetCr = 0;
            decimal OpAmt = 0;

            DataTable DT = acc.GetBankLedgers(IdVal);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Both amounts restart at zero for each ledger, so no ledger's balance leaks into
                // the next row; only NetCr and AmtTot carry across the loop.
                OpAmt = 0;
                NetB = OpAmt;
                // The first column of each bank-ledger row is the ledger key passed to the balance
                // query.
                DataTable DT1 = acc.GetLedgerOpBalance(General.StartDate, DT.Rows[i][0].ToString(), IdVal);
                for (int j = 0; j < DT1.Rows.Count; j++)
                {
                    if (DT1.Rows[j]["OpType"].ToString() == "C")
                    {
                        NetB = NetB - Convert.ToDecimal(DT1.Rows[j]["OpAmt"].ToString());
                    }
                    else
                    {
                        NetB = NetB + Convert.ToDecimal(DT1.Rows[j]["OpAmt"].ToString());
                    }
                }


                // The opening balance for the day after the chosen date gives the closing figure.
                // Rows with OpType "C" count negative, as in the opening loop.
                DataTable DT2 = acc.GetLedgerOpBalance(txtdate.Value.AddDays(1), DT.Rows[i][0].ToString(), IdVal);

                for (int j = 0; j < DT2.Rows.Count; j++)
                {
                    if (DT2.Rows[j]["OpType"].ToString() == "C")
                    {
                        OpAmt = OpAmt - Convert.ToDecimal(DT2.Rows[j]["OpAmt"].ToString());
                    }
                    else
                    {
                        OpAmt = OpAmt + Convert.ToDecimal(DT2.Rows[j]["OpAmt"].ToString());
                    }
                }
                // NetCr totals the openings and AmtTot totals the closings; they feed the TotOp
                // and TotCl cells.
                NetCr = NetCr + NetB;
                AmtTot = AmtTot + OpAmt;
                DataRow row = DTBank.NewRow();
                row["LedgerName"] = DT.Rows[i]["LedgerName"].ToString();
                row["Opening"] = General.NumFormat(NetB.ToString(), 0, true);
                row["Closing"] = General.NumFormat(OpAmt.ToString(), 0, true);
                DTBank.Rows.Add(row);
            }

            DataTable DTmonDet = new reportdata.DtBankDetDataTable();
            DataRow row1 = DTmonDet.NewRow();
            row1["TotOp"] = General.NumFormat(NetCr.ToString(), 0, true);
            row1["TotCl"] = General.NumFormat(AmtTot.ToString(), 0, true);
            // Same inverted line flag as the heading row in GetDataDetails.
            row1["isline"] = chkline.Checked == true ? "0" : "1";
            DTmonDet.Rows.Add(row1);
            DTBank.TableName = "dtbank";
            DTmonDet.TableName = "DtBankDet";
            DataSet DS = new DataSet();
            DS.Tables.Add(DTBank);
            DS.Tables.Add(DTmonDet);
            return DS;

        }
    }
}
