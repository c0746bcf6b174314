/*
 * Builds a receipts and payments summary for the institutions ticked in the checked list, over the
 * chosen date range. GetDataDetails collects the ticked institution ids, asks AccountsGen for the
 * ledger movements, the cash and bank opening and closing balances and the institution header, and
 * packs them into named tables. GetBank builds a per-bank-ledger table of opening and closing
 * balances from the same set of institutions. The Print button feeds both data sets to a Crystal
 * report and its bank subreport. Preview writes the same figures as an 80-column plain-text file
 * and shows it in a preview form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace ZalreNor
{
    public partial class frmrptRecPaySum : Form
    {
        /// <summary>
        /// Data-access object shared by the load handler and both data builders; every query below
        /// goes through it.
        /// </summary>
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Digits typed into the institution list build up here until Return looks them up as an
        /// InstId; it is cleared after Return or on any exception.
        /// </summary>
        String S = "";
        /// <summary>
        /// Index from the previous mouse click on the list, starting at -1 so the first click never
        /// matches it.
        /// </summary>
        int lastIndex = -1;


        public frmrptRecPaySum()
        {
            InitializeComponent();
        }

        private void frm_Incomeexp_Load(object sender, EventArgs e)
        {
            // Both pickers are held to the range General.StartDate to General.Enddate, and the
            // start picker opens on the first allowed date.
            dt_frm.MinDate = General.StartDate; dt_frm.MaxDate = General.Enddate;
            Dt_to.MinDate = General.StartDate; Dt_to.MaxDate = General.Enddate;
            dt_frm.Value = General.StartDate;
            // DataSource is set before ValueMember, so SelectedValue (used by the key handler)
            // compares against InstId and the list shows InstName.
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId"; chk_inst.DisplayMember = "InstName";
        }

        private void Bt_submit_Click(object sender, EventArgs e)
        {
            DataSet ds = GetDataDetails();
            // GetDataDetails returns a DataSet with no tables when nothing is ticked or the header
            // lookup fails, and it has already shown a message, so the handler just stops.
            if (ds.Tables.Count <= 0) return;

            // Collects the bank balances for the same ticked institutions, so the main report and
            // its bank subreport cover the same selection.
            DataSet ds1 = GetBank();

            frmAccCyrview frm = new frmAccCyrview();
            frm.MdiParent = MdiParent;

            rptmonthbank rpt = new rptmonthbank();
            rpt.SetDataSource(ds);

            // The main report reads the Institution, dtmon and dtmonDet tables, and the subreport
            // named banklist.rpt reads dtbank and DtBankDet.
            rpt.Subreports["banklist.rpt"].SetDataSource(ds1);

            frm.Text = "RECEIPTS & PAYMENTS SUMMARY STATEMENT";
            frm.Cryviwer.ReportSource = rpt;
            frm.Activate(); frm.Show();
            chk_inst.Focus();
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

        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Every digit adds to the buffer; other keys leave it as it is, so a number can be
                // typed before Return is pressed.
                if (Char.IsDigit(e.KeyChar)) S += e.KeyChar.ToString();
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (S != "")
                    {
                        // Sets the selection by InstId; if no item has that value, SelectedIndex
                        // can be -1, and the check below then skips the toggle.
                        chk_inst.SelectedValue = S;
                        if (chk_inst.SelectedIndex != -1)
                        {
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            else chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                        }
                    }
                    else
                    {
                        // Return with an empty buffer simply flips the check state of the item
                        // that is already selected.
                        if (chk_inst.SelectedIndex != -1)
                        {
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            else chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                        }
                    }
                    S = "";
                }
                // Escape only unticks the selected item; it never ticks one and leaves the digit
                // buffer alone.
                if (e.KeyChar == Convert.ToChar(Keys.Escape))
                {
                    if (chk_inst.SelectedIndex != -1) chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                }
            }
            catch
            {
                S = "";
            }
        }

        /// <summary>
        /// Flips the check state of the selected item; does nothing when no item is selected.
        /// </summary>
        private void Toggle(CheckedListBox clb)
        {
            if (clb.SelectedIndex < 0) return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            Toggle(clb);
            // When the same row is clicked twice in a row, the second Toggle cancels the first, so
            // the handler makes no net change for that click.
            if (lastIndex == clb.SelectedIndex) Toggle(clb);
            lastIndex = clb.SelectedIndex;
        }

        private void frmrptIncomeexp_KeyDown(object sender, KeyEventArgs e)
        {

            // Return and End move focus to the next control like Tab, except inside the
            // institution list, where the KeyPress handler uses Return to toggle items.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.End)
            {
                if (chk_inst.Focused) return;
                SendKeys.Send("{TAB}");
            }
            if (e.KeyData == Keys.Home)
            {
                // Home moves focus to the previous control.
                ProcessTabKey(false);
            }
        }

        private void btnpreview_Click(object sender, EventArgs e)
        {
            DataSet ds = GetDataDetails();
            if (ds.Tables.Count <= 0) return;

            // Text is written to the file named by General.GetFileName and loaded back into the
            // preview form once the writer is closed.
            String fn = General.GetFileName(); FileInfo fi = new FileInfo(fn); TextWriter tw = fi.CreateText();

            // DataSet table names match without regard to case when only one table fits, so
            // "dtmondet" finds the table that GetDataDetails named "dtmonDet".
            DataTable dt = ds.Tables["dtmon"];
            DataTable dt1 = ds.Tables["dtmondet"];
            DataTable dt2 = ds.Tables["Institution"];

            tw.WriteLine(""); tw.WriteLine("");

            // This local S hides the keypress buffer field, so the header lines leave the buffer
            // untouched.
            String S = dt2.Rows[0]["Title"].ToString();
            // Centres the text in 80 columns after one leading space; a 20-character title gets
            // (80 - 20) / 2 = 30 spaces.
            tw.WriteLine(" " + new String(' ', (80 - S.Length) / 2) + S);
            S = dt2.Rows[0]["Place"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - S.Length) / 2) + S);
            S = dt2.Rows[0]["state"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - S.Length) / 2) + S);
            S = dt2.Rows[0]["RptTitle"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - S.Length) / 2) + S);
            S = dt2.Rows[0]["RptSubTitle"].ToString();
            tw.WriteLine(" " + new String(' ', (80 - S.Length) / 2) + S);

            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine("                  Particulars                             Receipt         Payment");
            tw.WriteLine(" " + new String('-', 80));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                String ss = dt.Rows[i]["LedgerName"].ToString();
                // Names longer than 40 characters are cut to 39, so the padding 40 - ss.Length is
                // always at least 1 for them.
                if (ss.Length > 40) ss = ss.Substring(0, 39);


                // A row is a six-space indent, the name padded to 40 columns, one space, then
                // receipt and payment each right-aligned in 17 columns; a 10-character name gets
                // 30 spaces of padding.
                tw.WriteLine((new String(' ', 6) + ss + new String(' ', 40 - ss.Length) + " " + General.AlignRight(dt.Rows[i]["recamount"].ToString(), 17) + General.AlignRight(dt.Rows[i]["PayAmount"].ToString(), 17)));
                // With "Line between" ticked a dashed rule follows every row; without it, a single
                // rule closes the list below.
                if (chkline.Checked) tw.WriteLine(" " + new String('-', 80));

            }
            if (!chkline.Checked) tw.WriteLine(" " + new String('-', 80));
            // Receipt totals include opening cash and bank; payment totals include closing cash
            // and bank (see GetDataDetails), so both Grand Total columns hold the full totals.
            tw.WriteLine(new String(' ', 25) + "    Total     " + General.AlignRight(dt1.Rows[0]["TotRec"].ToString(), 25) + General.AlignRight(dt1.Rows[0]["TotPay"].ToString(), 17));
            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 20) + "Opening Cash Balance" + new String(' ', 8) + General.AlignRight(dt1.Rows[0]["RecOpAmt"].ToString(), 16) + General.AlignRight(dt1.Rows[0]["PayOpAmt"].ToString(), 17));
            if (chkline.Checked) tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 20) + "Opening Bank Balance" + new String(' ', 8) + General.AlignRight(dt1.Rows[0]["BRecOpAmt"].ToString(), 16) + General.AlignRight(dt1.Rows[0]["BPayOpAmt"].ToString(), 17));
            if (chkline.Checked) tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 20) + "Closing Cash Balance" + new String(' ', 8) + General.AlignRight(dt1.Rows[0]["RecClAmt"].ToString(), 16) + General.AlignRight(dt1.Rows[0]["PayClAmt"].ToString(), 17));
            if (chkline.Checked) tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 20) + "Closing Bank Balance" + new String(' ', 8) + General.AlignRight(dt1.Rows[0]["BRecClAmt"].ToString(), 16) + General.AlignRight(dt1.Rows[0]["BPayClAmt"].ToString(), 17));
            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 24) + "Grand Total    " + General.AlignRight(dt1.Rows[0]["FinReTot"].ToString(), 25) + General.AlignRight(dt1.Rows[0]["FinPayTot"].ToString(), 17));
            tw.WriteLine(" " + new String('=', 80));
            tw.WriteLine(""); tw.WriteLine(""); tw.WriteLine(""); tw.WriteLine("");

            tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 15) + "Bank Balance Details                      Opening          Closing");
            tw.WriteLine(" " + new String('-', 80));


            // Bank details are queried again here, separately from the ledger data above.
            DataSet ds1=GetBank();
            DataTable dt3 = ds1.Tables["dtbank"];
            DataTable dt4 = ds1.Tables["dtbankdet"];

            for (int i = 0; i < dt3.Rows.Count; i++)
            {
                String ss = dt3.Rows[i]["LedgerName"].ToString();
                if (ss.Length > 40) ss = ss.Substring(0, 39);


                tw.WriteLine((new String(' ', 6) + ss + new String(' ', 40 - ss.Length) + " " + General.AlignRight(dt3.Rows[i]["Opening"].ToString(), 17) + General.AlignRight(dt3.Rows[i]["Closing"].ToString(), 17)));
                if (chkline.Checked) tw.WriteLine(" " + new String('-', 80));

            }
            if (!chkline.Checked) tw.WriteLine(" " + new String('-', 80));
            tw.WriteLine(new String(' ', 25) + "    Total     " + General.AlignRight(dt4.Rows[0]["TotOp"].ToString(), 25) + General.AlignRight(dt4.Rows[0]["TotCl"].ToString(), 17));
            tw.WriteLine(" " + new String('=', 80));


            // The writer must be closed before LoadFile so that all text is flushed to disk and
            // the file is free.
            tw.Close();

            Frm_Preview pfrm = new Frm_Preview();
            pfrm.txtrtf.LoadFile(fn, RichTextBoxStreamType.PlainText);

            pfrm.Text = "RECEIPTS & PAYMENTS SUMMARY STATEMENT";
            pfrm.MdiParent = MdiParent;
            pfrm.Activate(); pfrm.Show();
        }

        /// <summary>
        /// Returns an empty DataSet (zero tables) as the failure signal; callers test Tables.Count
        /// before using it.
        /// </summary>
        private System.Data.DataSet GetDataDetails()
        {
            // The ticked institutions become a one-column IdVal table, the form every AccountsGen
            // query below takes.
            DataTable dtInst = acc.EmptyIdVal();
            foreach (DataRowView item in chk_inst.CheckedItems)
            {
                DataRow dr = item.Row;
                DataRow drInst = dtInst.NewRow();
                drInst["IdVal"] = dr["InstId"];
                dtInst.Rows.Add(drInst);
            }

            if (dtInst.Rows.Count <= 0)
            {
                MessageBox.Show("Institution not selected"); return new DataSet();
            }

            DataTable dt = new reportdata.dtmonDataTable();
            DataTable dt2 = new reportdata.dtmondetDataTable();
            DataTable dt3 = new reportdata.InstitutionDataTable();

            decimal tot = 0;
            decimal tot1 = 0;
            decimal OpAmt = 0;
            decimal ClAmt = 0;

            // The first row of the institution header is copied column by column; Institution must
            // have a column for every column returned, or the assignment throws.
            DataTable dtrpt = acc.getRptInst(dtInst);
            if (dtrpt.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error"); return new DataSet();
            }

            DataRow dr3 = dt3.NewRow();

            {
                int i = 0;
                for (i = 0; i < dtrpt.Columns.Count; i++)
                    dr3[dtrpt.Columns[i].ColumnName] = dtrpt.Rows[0][dtrpt.Columns[i].ColumnName];
            }

            dr3["RptTitle"] = "RECEIPTS & PAYMENTS SUMMARY STATEMENT";
            // Uses the pickers' displayed short-date text rather than their values.
            dr3["RptSubTitle"] = "From " + dt_frm.Text + "  ---> To  " + Dt_to.Text;
            // The flag is inverted: "0" when rules between lines are wanted and "1" when not.
            dr3["isline"] = chkline.Checked ? "0" : "1";
            dt3.Rows.Add(dr3);


            DataTable dt1 = acc.GetRecPaySumBank(dtInst, dt_frm.Value, Dt_to.Value);
            {
                int i = 0;
                for (i = 0; i < dt1.Rows.Count; i++)
                {
                    // Prefixing "0" lets an empty amount convert as 0, e.g. "" becomes "0" and
                    // "125.50" becomes "0125.50" = 125.50.
                    tot += Convert.ToDecimal("0" + dt1.Rows[i]["recamount"].ToString());
                    tot1 += Convert.ToDecimal("0" + dt1.Rows[i]["PayAmount"].ToString());

                    DataRow dr = dt.NewRow();

                    dr["RecAmount"] = General.NumFormat(dt1.Rows[i]["recamount"].ToString(), 0, true);
                    dr["PayAmount"] = General.NumFormat(dt1.Rows[i]["PayAmount"].ToString(), 0, true);
                    dr["LedgerName"] = dt1.Rows[i]["LedgerName"].ToString();
                    dt.Rows.Add(dr);
                }
            }
            DataRow dr1 = dt2.NewRow();
            dr1["TotRec"] = General.NumFormat(tot.ToString(), 0, true);
            dr1["TotPay"] = General.NumFormat(tot1.ToString(), 0, true);

            OpAmt = 0;
            // Opening cash balance as of the start date; rows typed "C" subtract and all others
            // add, so D 500 and C 200 give 300.
            DataTable dtop = acc.GetCashOpBalance(dt_frm.Value, dtInst);
            {
                int i = 0;
                for (i = 0; i < dtop.Rows.Count; i++)
                {
                    if (dtop.Rows[i]["OpType"].ToString() == "C")
                        OpAmt -= Convert.ToDecimal(dtop.Rows[i]["OpAmt"].ToString());
                    else OpAmt += Convert.ToDecimal(dtop.Rows[i]["OpAmt"].ToString());
                }
            }
            // A zero balance leaves RecOpAmt unset, so the report shows nothing there; a nonzero
            // one is also added to the receipt total.
            if (OpAmt != 0)
            {
                tot += OpAmt;
                dr1["RecOpAmt"] = General.NumFormat(OpAmt.ToString(), 0, true);
            }

            decimal BOpAmt = 0;
            DataTable dtBank = acc.GetBankLedgers(dtInst);
            {
                int i = 0; int k = 0;
                for (i = 0; i < dtBank.Rows.Count; i++)
                {
                    // The first column of each bank-ledger row is passed as the ledger key; the
                    // balances of all bank ledgers are summed into one opening figure.
                    DataTable dtop1 = acc.GetLedgerOpBalance(dt_frm.Value, dtBank.Rows[i][0].ToString(), dtInst);
                    for (k = 0; k < dtop1.Rows.Count; k++)
                    {
                        if (dtop1.Rows[k]["OpType"].ToString() == "C")
                            BOpAmt -= Convert.ToDecimal(dtop1.Rows[k]["OpAmt"].ToString());
                        else BOpAmt += Convert.ToDecimal(dtop1.Rows[k]["OpAmt"].ToString());
                    }
                }
            }

            if (BOpAmt != 0)
            {
                tot += BOpAmt;
                dr1["BRecOpAmt"] = General.NumFormat(BOpAmt.ToString(), 0, true);
            }

            ClAmt = 0;
            // The closing balance is read as the opening balance on the day after the end date,
            // and it goes on the payment side.
            DataTable dtcl = acc.GetCashOpBalance(Dt_to.Value.AddDays(1), dtInst);
            {
                int i = 0;
                for (i = 0; i < dtcl.Rows.Count; i++)
                {
                    if (dtcl.Rows[i]["OpType"].ToString() == "C")
                        ClAmt -= Convert.ToDecimal(dtcl.Rows[i]["OpAmt"].ToString());
                    else ClAmt += Convert.ToDecimal(dtcl.Rows[i]["OpAmt"].ToString());
                }
            }
            if (ClAmt != 0)
            {
                tot1 += ClAmt;
                dr1["PayClAmt"] = General.NumFormat(ClAmt.ToString(), 0, true);
            }

            // BOpAmt is reused here to hold the total closing bank balance.
            BOpAmt = 0;
            {
                int i = 0; int k = 0;
                for (i = 0; i < dtBank.Rows.Count; i++)
                {
                    DataTable dtcl1 = acc.GetLedgerOpBalance(Dt_to.Value.AddDays(1), dtBank.Rows[i][0].ToString(), dtInst);
                    for (k = 0; k < dtcl1.Rows.Count; k++)
                    {
                        if (dtcl1.Rows[k]["OpType"].ToString() == "C")
                            BOpAmt -= Convert.ToDecimal(dtcl1.Rows[k]["OpAmt"].ToString());
                        else BOpAmt += Convert.ToDecimal(dtcl1.Rows[k]["OpAmt"].ToString());
                    }
                }
            }

            if (BOpAmt != 0)
            {
                tot1 += BOpAmt;
                dr1["BPayClAmt"] = General.NumFormat(BOpAmt.ToString(), 0, true);
            }


            // Grand totals: receipts + opening cash + opening bank, against payments + closing
            // cash + closing bank; receipts 1000, cash 300 and bank 700 give 2000.
            dr1["FinReTot"] = General.NumFormat(tot.ToString(), 0, true);
            dr1["FinPayTot"] = General.NumFormat(tot1.ToString(), 0, true);
            dt2.Rows.Add(dr1);


            // The report and the text preview look these tables up by these names.
            dt3.TableName = "Institution"; dt.TableName = "dtmon"; dt2.TableName = "dtmonDet";

            System.Data.DataSet ds = new DataSet();
            ds.Tables.Add(dt3); ds.Tables.Add(dt); ds.Tables.Add(dt2);
            return ds;

        }


        /// <summary>
        /// Builds one row per bank ledger with its opening balance at the start date and its
        /// closing balance at the day after the end date, plus a totals row.
        /// </summary>
        private System.Data.DataSet GetBank()
        {
            // Unlike GetDataDetails, there is no check for an empty selection here; both callers
            // run GetDataDetails first, and it returns early when nothing is ticked.
            DataTable dtInst = acc.EmptyIdVal();
            foreach (DataRowView item in chk_inst.CheckedItems)
            {
                DataRow dr = item.Row;
                DataRow drInst = dtInst.NewRow();
                drInst["IdVal"] = dr["InstId"];
                dtInst.Rows.Add(drInst);
            }
            DataTable dt = new reportdata.dtbankDataTable();

            decimal OpAmt = 0;
            decimal ClAmt = 0;
            decimal BOpAmt = 0;
            decimal BClAmt = 0;

            int j = 0;

            DataTable dtBank = acc.GetBankLedgers(dtInst);
            int i = 0;
            for (i = 0; i < dtBank.Rows.Count; i++)
            {
                // Both per-ledger balances are reset at the start of each ledger, while OpAmt and
                // ClAmt keep running totals.
                BClAmt = 0; BOpAmt = BClAmt;
                DataTable dtop1 = acc.GetLedgerOpBalance(dt_frm.Value, dtBank.Rows[i][0].ToString(), dtInst);
                for (j = 0; j < dtop1.Rows.Count; j++)
                {
                    if (dtop1.Rows[j]["OpType"].ToString() == "C")
                        BOpAmt -= Convert.ToDecimal(dtop1.Rows[j]["OpAmt"].ToString());
                    else BOpAmt += Convert.ToDecimal(dtop1.Rows[j]["OpAmt"].ToString());
                }


                DataTable dtcl1 = acc.GetLedgerOpBalance(Dt_to.Value.AddDays(1), dtBank.Rows[i][0].ToString(), dtInst);
                for (j = 0; j < dtcl1.Rows.Count; j++)
                {
                    if (dtcl1.Rows[j]["OpType"].ToString() == "C")
                        BClAmt -= Convert.ToDecimal(dtcl1.Rows[j]["OpAmt"].ToString());
                    else BClAmt += Convert.ToDecimal(dtcl1.Rows[j]["OpAmt"].ToString());
                }

                // These totals come from the same balance queries that GetDataDetails sums for its
                // bank opening and closing figures.
                OpAmt += BOpAmt;
                ClAmt += BClAmt;

                DataRow dr = dt.NewRow();

                dr["LedgerName"] = dtBank.Rows[i]["LedgerName"].ToString();
                dr["Opening"] = General.NumFormat(BOpAmt.ToString(), 0, true);
                dr["Closing"] = General.NumFormat(BClAmt.ToString(), 0, true);

                dt.Rows.Add(dr);

            }
            DataTable dt2 = new reportdata.DtBankDetDataTable();
            DataRow dr1 = dt2.NewRow();
            dr1["TotOp"] = General.NumFormat(OpAmt.ToString(), 0, true);
            dr1["TotCl"] = General.NumFormat(ClAmt.ToString(), 0, true);
            // Same inverted line flag as the Institution row: "0" means draw rules.
            dr1["isline"] = chkline.Checked ? "0" : "1";
            dt2.Rows.Add(dr1);

            dt.TableName = "dtbank"; dt2.TableName = "DtBankDet";

            DataSet ds = new DataSet();

            ds.Tables.Add(dt); ds.Tables.Add(dt2);
            return ds;

        }

    }
}
