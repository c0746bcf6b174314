/*
 * Collects a set of checked institutions, a date range and layout options, and turns them into a
 * three-table DataSet in GetDetails: DtDaybookDet with totals, Institution with report headers,
 * and DayBook with one row per transaction. Print hands that DataSet to a report shown in an MDI
 * viewer form. Preview writes the same tables as an 89-column plain-text file and loads it into a
 * preview form. GetDetails shows a message and returns a DataSet with no tables on any failed
 * check, and both buttons use that as their success test. Typed digits, Enter, Escape and mouse
 * clicks check or uncheck institutions in the list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ZalreNor
{
    public partial class Frm_BankBook : Form
    {
        /// <summary>
        /// Source of the institution list, group ledgers, ledger balances and transaction rows;
        /// every call after the list is bound takes the checked-institution id table built in
        /// GetDetails.
        /// </summary>
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Index selected at the previous mouse click, -1 before any click; lets a repeat click on
        /// the same item be told apart from a click on a new one.
        /// </summary>
        private int lastIndex = -1;
        private int lastIndex1 = -1;
        /// <summary>
        /// Digits typed into the list since the last Enter; cleared on Enter or when a lookup
        /// throws.
        /// </summary>
        string S = "";
        string S1 = "";
        public Frm_BankBook()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The pickers are limited to General.StartDate..General.Enddate, so dates outside that
        /// range cannot be chosen.
        /// </summary>
        private void Frm_BankBook_Load(object sender, EventArgs e)
        {
            dt_frm.MinDate = General.StartDate;
            dt_frm.MaxDate = General.Enddate;
            Dt_to.MinDate = General.StartDate;
            Dt_to.MaxDate = General.Enddate;
            // ValueMember InstId is what chk_inst_KeyPress matches typed digits against through
            // SelectedValue.
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            txt_page.Visible = false;
            lbl_page.Visible = false;
            // Runs the checkbox handler once so the page-number box matches Chkpgno; with Chkpgno
            // unchecked it shows the box again with "1".
            Chkpgno_CheckedChanged(Chkpgno, new EventArgs());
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
        /// Sends the DataSet to a report in a viewer form under the same MDI parent, then resets
        /// the page box to "1" and returns focus to the list.
        /// </summary>
        private void Bt_submit_Click(object sender, EventArgs e)
        {
            DataSet DS = GetDetails();
            if (DS.Tables.Count > 0)
            {
                frmAccCyrview objfrm = new frmAccCyrview();
                objfrm.MdiParent = this.MdiParent;
                rptDayBookall ObjRpt = new rptDayBookall();
                ObjRpt.SetDataSource(DS);
                objfrm.Cryviwer.ReportSource = ObjRpt;
                objfrm.Text = "BANK Book";
                objfrm.Activate();
                objfrm.Show();
                txt_page.Text = "1";
                chk_inst.Focus();
            }
        }

        /// <summary>
        /// Digits build up in S; Enter checks or unchecks an item, matched by InstId when digits
        /// were typed and otherwise the selected one, and then clears S. For example, keys 1, 2,
        /// Enter set SelectedValue to "12" and toggle whichever item is then selected.
        /// </summary>
        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (char.IsDigit(e.KeyChar))
                {
                    S += e.KeyChar.ToString();
                }
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (S != "")
                    {
                        chk_inst.SelectedValue = S;
                        // Nothing is toggled when no item ends up selected.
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
                // Escape only unchecks the selected item; it leaves S as it is.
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
                // Any exception while matching or toggling drops the digits typed so far.
                S = "";
            }
        }

        /// <summary>
        /// Each click toggles the selected item once. When the same index was selected at the
        /// previous click, it toggles a second time, so the handler's own change cancels out for
        /// that click.
        /// </summary>
        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            var clb = (CheckedListBox)sender;
            Toggle(clb);
            // Reversing things if the same item is selected 
            if (lastIndex == clb.SelectedIndex)
            {
                Toggle(clb);
            }
            lastIndex = clb.SelectedIndex;
        }

        /// <summary>
        /// Does nothing when no item is selected.
        /// </summary>
        private void Toggle(CheckedListBox clb)
        {
            if (clb.SelectedIndex < 0) return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }
        /// <summary>
        /// Checked means the report numbers its pages itself (GetDetails then sends Pagenum "-1"),
        /// so the manual start-page box is hidden. Unchecked shows it, reset to "1".
        /// </summary>
        private void Chkpgno_CheckedChanged(object sender, EventArgs e)
        {
            if (Chkpgno.Checked)
            {
                txt_page.Visible = false;
                lbl_page.Visible = false;
            }
            else
            {
                txt_page.Text = "1";
                txt_page.Visible = true;
                lbl_page.Visible = true;
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before any control. Enter and End move focus
        /// forward as Tab does, except inside the list, where Enter is left to chk_inst_KeyPress.
        /// Home moves focus backward.
        /// </summary>
        private void Frm_BankBook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter || e.KeyData == Keys.End)
            {
                if (chk_inst.Focused)
                {
                    return;
                }
                SendKeys.Send("{TAB}");
            }
            if (e.KeyData == Keys.Home)
            {
                ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Builds the same data as Print but renders it as fixed-width text. Every ruled line is 89
        /// columns after one leading space.
        /// </summary>
        private void btnpreview_Click(object sender, EventArgs e)
        {
            DataSet DS = GetDetails();
            if (DS.Tables.Count > 0)
            {
                DataTable DtDaybookDet = DS.Tables["DtDaybookDet"];
                DataTable dtinst = DS.Tables["Institution"];
                DataTable dtDaybook = DS.Tables["DayBook"];

                DateTime Dtfr;
                if (!DateTime.TryParse(dt_frm.Text, out Dtfr)) { return; }
                DateTime Dtto;
                if (!DateTime.TryParse(Dt_to.Text, out Dtto)) { return; }
                
                // The text is written to the file named by General.GetFileName and then read back
                // from that file into the preview.
                string filename = General.GetFileName();
                FileInfo TextFile = new FileInfo(filename);
                System.IO.TextWriter Tw = TextFile.CreateText();

                Tw.WriteLine("");
                Tw.WriteLine("");
                string Str = dtinst.Rows[0]["Title"].ToString();
                // Centers each header within 89 columns: a 9-character title gets (89-9)/2 = 40
                // spaces after the leading space. Header strings longer than 89 characters give a
                // negative count, which new string rejects.
                Tw.WriteLine(" " + new string(' ', (89 - Str.Length) / 2) + Str);
                Str = dtinst.Rows[0]["Place"].ToString();
                Tw.WriteLine(" " + new string(' ', (89 - Str.Length) / 2) + Str);
                Str = dtinst.Rows[0]["State"].ToString();
                Tw.WriteLine(" " + new string(' ', (89 - Str.Length) / 2) + Str);
                Str = dtinst.Rows[0]["RptTitle"].ToString();
                Tw.WriteLine(" " + new string(' ', (89 - Str.Length) / 2) + Str);
                Str = dtinst.Rows[0]["RptSubTitle"].ToString();
                Tw.WriteLine(" " + new string(' ', (89 - Str.Length) / 2) + Str);

                Tw.WriteLine(" " + new string('-', 89));
                Tw.WriteLine(" Jo.No Inst   Date      Particulars                                 Debit.         Credit.");
                Tw.WriteLine(" " + new string('-', 89));

                int i = 0;
                for (; i < dtDaybook.Rows.Count; i++)
                {
                    // The journal number is right-aligned in 6 columns and the institution id in 3
                    // ("42" becomes four spaces and "42"). Longer values give a negative count
                    // here as well.
                    string X = new string(' ', 6 - dtDaybook.Rows[i]["JouiD"].ToString().Length) + dtDaybook.Rows[i]["JouiD"].ToString() + " " + new string(' ', 3 - dtDaybook.Rows[i]["InstID"].ToString().Length) + dtDaybook.Rows[i]["InstID"].ToString() + " ";
                    string s = dtDaybook.Rows[i]["RecLedger"].ToString();
                    // Ledger names are cut to 29 characters and padded to 30, so the amounts start
                    // in the same column on every line.
                    if (s.Length > 29) { s = s.Substring(0, 29); }
                    // The first line shows the receipt side with "(Dr)" and its amount in a
                    // 17-wide field. The second line, starting with "To", shows the payment ledger
                    // with its amount in a 34-wide field, so it falls in the credit column.
                    Tw.WriteLine(X + dtDaybook.Rows[i]["StrDate"].ToString() + " " + s + new string(' ', 30 - s.Length) + "(Dr) " + General.AlignRight(dtDaybook.Rows[i]["RecAmount"].ToString(), 17));
                    s = dtDaybook.Rows[i]["payLedger"].ToString();
                    if (s.Length > 29) { s = s.Substring(0, 29); }
                    Tw.WriteLine(new string(' ', 22) + " To " + s + new string(' ', 30 - s.Length) + General.AlignRight(dtDaybook.Rows[i]["PayAmount"].ToString(), 34));
                    // GetDetails has already wrapped the narration in brackets.
                    if (dtDaybook.Rows[i]["Narration"].ToString() != "")
                    {
                        s = dtDaybook.Rows[i]["Narration"].ToString();
                        int j = 0;
                        // Breaks the text at the first space at or after index 31, or at 31 when
                        // no such space exists (IndexOf gives -1). For example, 40 characters with
                        // a space at 35 print 35 characters, then the 5 that remain. A length over
                        // 33 guarantees that start index 31 is valid.
                        while (s.Length > 33)
                        {
                            j = s.IndexOf(' ', 31);
                            if (j <= 0)
                            {
                                j = 31;
                            }
                            Tw.WriteLine(new string(' ', 21) + s.Substring(0, j));
                            s = s.Substring(j);
                        }
                        if (s.Length > 0)
                        {
                            Tw.WriteLine(new string(' ', 21) + s);
                        }
                    }
                    // With lines on, a rule follows each entry; with lines off, a single rule is
                    // written after the loop instead.
                    if (chkline.Checked)
                    {
                        Tw.WriteLine(" " + new string('-', 89));
                    }
                }
                i = 0;
                if (!chkline.Checked)
                {
                    Tw.WriteLine(" " + new string('-', 89));
                }
                // i is reset to 0 and reused as the index of the single totals row. GetDetails
                // sets only TotRec, TotPay, RecOP, PayCl, FinTotRec and FinTotPay, so PayOp and
                // RecCl read as empty strings.
                Tw.WriteLine(new string(' ', 25) + "         Total         " + General.AlignRight(DtDaybookDet.Rows[i]["TotRec"].ToString(), 25) + General.AlignRight(DtDaybookDet.Rows[i]["TotPay"].ToString(), 17));
                Tw.WriteLine(new string(' ', 20) + "Opening Balance   " + new string(' ', 18) + General.AlignRight(DtDaybookDet.Rows[i]["RecOp"].ToString(), 17) + General.AlignRight(DtDaybookDet.Rows[i]["PayOp"].ToString(), 17));
                if (chkline.Checked)
                {
                    Tw.WriteLine(new string(' ', 3) + new string('-', 89));
                }
                Tw.WriteLine(new string(' ', 23) + "    Closing Balance" + new string(' ', 16) + General.NumFormat(DtDaybookDet.Rows[i]["RecCl"].ToString(), 15, true) + General.NumFormat(DtDaybookDet.Rows[i]["PayCl"].ToString(), 17, true));
                Tw.WriteLine(" " + new string('-', 89));
                Tw.WriteLine(new string(' ', 25) + "   Grand Total         " + General.NumFormat(DtDaybookDet.Rows[i]["FinTotRec"].ToString(), 25, true) + General.NumFormat(DtDaybookDet.Rows[i]["FinTotPay"].ToString(), 17, true));
                Tw.WriteLine(" " + new string('=', 89));
                Tw.WriteLine("");
                Tw.WriteLine("");
                Tw.Close();
                Frm_Preview obj = new Frm_Preview();
                obj.Text = "BANK Book";
                obj.txtrtf.LoadFile(filename, RichTextBoxStreamType.PlainText);
                obj.MdiParent = this.MdiParent;
                obj.Activate();
                obj.Show();
            }
        }

        /// <summary>
        /// Runs its checks in order: both dates, then the page number, then at least one checked
        /// institution, then the institution details. Each failure shows a message and returns an
        /// empty DataSet.
        /// </summary>
        private DataSet GetDetails()
        {
            DateTime Dtfr;
            if (!DateTime.TryParse(dt_frm.Text, out Dtfr)) { MessageBox.Show("Invalid from date");  return new DataSet(); }
            DateTime Dtto;
            if (!DateTime.TryParse(Dt_to.Text, out Dtto)) { MessageBox.Show("invalid to date"); return new DataSet(); }

            DataTable dtival = acc.EmptyIdVal();

            int P = 0;
            // A non-numeric, zero or negative page number is put back to "1".
            int.TryParse(txt_page.Text, out P);
            if (P <= 0)
            {
                txt_page.Text = "1";
            }
            DataTable dtinst = new DataTable();

            DataRow dr;

            // Each checked item is a DataRowView of the bound list; its InstId becomes one row of
            // the id table passed to every acc call below.
            foreach (object item in chk_inst.CheckedItems)
            {
                dr = dtival.NewRow();
                DataRow row = (item as DataRowView).Row;
                dr["idval"] = row["InstId"];
                dtival.Rows.Add(dr);
            }
            if (dtival.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }



            dtinst = acc.getRptInst(dtival);
            if (dtinst.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            decimal TotalR = 0;
            decimal TotalP = 0;
            decimal TotalV = 0.00m;
            decimal TotalP1 = 0.00m;
            // Ledgers from GetGroupLedgers with "2" and "4" are merged into DtGp. DtGp drives both
            // the balance sums and the blanking of one side of each transaction further down.
            DataTable DtGp = acc.GetGroupLedgers(dtival, "2");
            DtGp.Merge(acc.GetGroupLedgers(dtival, "4"));
            for (int j = 0; j < DtGp.Rows.Count; j++)
            {
                // Balances as of Dtfr are summed into TotalV, and balances as of the day after
                // Dtto into TotalP1. "C" rows subtract and all others add: Dr 500 with Cr 200
                // gives 300.
                DataTable DtGpOp = acc.GetLedgerOpBalance(Dtfr,  DtGp.Rows[j]["LedgerId"].ToString(), dtival);
                for (int i = 0; i < DtGpOp.Rows.Count; i++)
                {
                    if (DtGpOp.Rows[i]["OpType"].ToString() == "C")
                    {
                        TotalV = TotalV - Convert.ToDecimal(DtGpOp.Rows[i]["OpAmt"].ToString());
                    }
                    else
                    {
                        TotalV = TotalV + Convert.ToDecimal(DtGpOp.Rows[i]["OpAmt"].ToString());
                    }
                }
                DataTable DtGpOp1 = acc.GetLedgerOpBalance(Dtto.AddDays(1), DtGp.Rows[j]["LedgerId"].ToString(), dtival);
                for (int i = 0; i < DtGpOp1.Rows.Count; i++)
                {
                    if (DtGpOp1.Rows[i]["OpType"].ToString() == "C")
                    {
                        TotalP1 = TotalP1 - Convert.ToDecimal(DtGpOp1.Rows[i]["OpAmt"].ToString());
                    }
                    else
                    {
                        TotalP1 = TotalP1 + Convert.ToDecimal(DtGpOp1.Rows[i]["OpAmt"].ToString());
                    }
                }
            }

            DataTable dt = acc.GetBankbook(Dtfr, Dtto, dtival);

            // Row 0 of the institution table carries the report headers. Note that isline is "0"
            // when lines are requested and "1" when they are not.
            dtinst.Rows[0]["RptTitle"] = "BANK BOOK";
            dtinst.Rows[0]["RptSubTitle"] = "From " + dt_frm.Text + "   ---> To " + Dt_to.Text;
            dtinst.Rows[0]["Pagenum"] = Chkpgno.Checked ? "-1" : txt_page.Text;
            dtinst.Rows[0]["isline"] = chkline.Checked ? "0" : "1";

            reportdata.DayBookDataTable dtnew = new reportdata.DayBookDataTable();
            
            // Copies every source column by name as a string into the typed DayBook row, so the
            // typed table must have a column for each one. Amounts are then reformatted, the date
            // goes into StrDate as "dd-MMM-yyyy" when CommaStyle is 2 and "dd/MM/yyyy" otherwise,
            // and the narration is bracketed.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr1 = dtnew.NewRow();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    dr1[dt.Columns[j].ColumnName] = dt.Rows[i][dt.Columns[j].ColumnName].ToString();
                    if (dt.Columns[j].ColumnName == "RecAmount" && dt.Rows[i][j].ToString() != "")
                    {
                        dr1["RecAmount"] = General.NumFormat(dt.Rows[i][j].ToString(), 0, true);
                    }
                    if (dt.Columns[j].ColumnName == "PayAmount" && dt.Rows[i][j].ToString() != "")
                    {
                        dr1["PayAmount"] = General.NumFormat(dt.Rows[i][j].ToString(), 0, true);
                    }
                    if (dt.Columns[j].ColumnName == "JouDate" && dt.Rows[i][j].ToString() != "")
                    {
                        if (General.CommaStyle == 2)
                        {
                            dr1["StrDate"] = Convert.ToDateTime(dt.Rows[i][j]).ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            dr1["StrDate"] = Convert.ToDateTime(dt.Rows[i][j]).ToString("dd/MM/yyyy");
                        }
                    }
                    if (dt.Columns[j].ColumnName == "Narration" && dt.Rows[i][j].ToString() != "")
                    {
                        dr1["Narration"] = "[" + dt.Rows[i][j].ToString() + "]";
                    }
                }
                // When the debit ledger is in DtGp, the payment amount is cleared; when the credit
                // ledger is, the receipt amount is cleared. A row can lose both amounts. The
                // filter expects the ids to be numeric and non-empty.
                DataRow[] drg = (DtGp.Select("LedgerId =" + dr1["DebitId"].ToString()));
                if (drg.Length > 0)
                {
                    dr1["PayAmount"] = DBNull.Value;
                }
                drg = null;
                drg = (DtGp.Select("LedgerId =" + dr1["CreditId"].ToString()));
                if (drg.Length > 0)
                {
                    dr1["RecAmount"] = DBNull.Value;
                }
                // The totals are parsed back from NumFormat output, so that output must convert to
                // a decimal.
                if (dr1["RecAmount"] != DBNull.Value)
                {
                    TotalR = TotalR + Convert.ToDecimal(dr1["RecAmount"].ToString());
                }
                if (dr1["PayAmount"] != DBNull.Value)
                {
                    TotalP = TotalP + Convert.ToDecimal(dr1["PayAmount"].ToString());
                }
                // Rows are numbered either 1, 2, 3… in output order or by their journal number.
                if (rdSlno.Checked)
                {
                    dr1["JouID"] = i + 1;
                }
                if (rd_jouno.Checked)
                {
                    dr1["JouID"] = dt.Rows[i]["JouId"].ToString();
                }
                if (chk_sh.Checked)
                {
                    dr1["Slno"] = dt.Rows[i]["InstId"].ToString();
                }
                dtnew.Rows.Add(dr1);
            }
            reportdata.DtDaybookDetDataTable dt1 = new reportdata.DtDaybookDetDataTable();
            DataRow drt = dt1.NewRow();

            // TotRec and TotPay are sums for the period only. The opening balance is added to
            // receipts and the closing balance to payments: receipts 1000 with opening 300 give
            // 1300, and payments 800 with closing 500 give 1300.
            drt["TotRec"] = General.NumFormat(TotalR.ToString(), 0, true);
            drt["TotPay"] = General.NumFormat(TotalP.ToString(), 0, true);

            TotalR = TotalR + TotalV;
            // RecOP and PayCl are filled only when they are non-zero, so zero balances print
            // blank.
            if (TotalV != 0) { drt["RecOP"] = General.NumFormat(TotalV.ToString(), 0, true); }
            TotalP = TotalP + TotalP1;
            if (TotalP1 != 0) { drt["PayCl"] = General.NumFormat(TotalP1.ToString(), 0, true); }
            drt["FinTotRec"] = General.NumFormat(TotalR.ToString(), 0, true);
            drt["FinTotPay"] = General.NumFormat(TotalP.ToString(), 0, true);

            dt1.Rows.Add(drt);

            // These table names must match the names that btnpreview_Click and the report read.
            DataSet DS = new DataSet();
            dt1.TableName = "DtDaybookDet";
            dtinst.TableName = "Institution";
            dtnew.TableName = "DayBook";
            DS.Tables.Add(dt1);
            DS.Tables.Add(dtnew);
            DS.Tables.Add(dtinst);
            return DS;

        }
    }
}
