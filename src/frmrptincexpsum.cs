/*
 * Builds an income and expense statement for the institutions ticked in a checked list, over a
 * date range inside the financial year. Print and Preview both call GetDataDetails. It turns the
 * ticked items into an IdVal table, fetches the header and ledger amounts through AccountsGen, and
 * returns three named tables; an empty DataSet tells the caller to stop. Print passes the set to a
 * report shown in a viewer under the same MDI parent, while Preview writes an 80-column text
 * layout to a file and opens it in a preview window. The fields S and lastIndex carry keyboard and
 * mouse selection state from one list event to the next.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmrptincexpsum : Form
    {
        /// <summary>
        /// Digits typed in the list since the last Enter; it is cleared on Enter and whenever a key
        /// handler throws.
        /// </summary>
        String S = "";
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Index the previous mouse click landed on, -1 before the first click; it tells a repeat
        /// click on the same item from a click on a new one.
        /// </summary>
        int lastIndex = -1;

        public frmrptincexpsum()
        {
            InitializeComponent();
        }

        private void frmrptincexpsum_Load(object sender, EventArgs e)
        {
            // Both dates are limited to the financial year logged into.
            dt_frm.MinDate = General.StartDate; dt_frm.MaxDate = General.Enddate;
            Dt_to.MinDate = General.StartDate; Dt_to.MaxDate = General.Enddate;
            // Only the start date is set here; Dt_to keeps whatever value the picker holds within
            // its limits.
            dt_frm.Value = General.StartDate;
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
        }

        private void bt_selectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chk_inst.Items.Count; i++)
                chk_inst.SetItemChecked(i, true);
        }

        private void bt_selectnon_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chk_inst.Items.Count; i++)
                chk_inst.SetItemChecked(i, false);
        }

        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digits build up an InstId; Enter toggles that institution, or the current one
                // when no digits were typed. Escape unchecks the current one.
                if (Char.IsDigit(e.KeyChar)) S += e.KeyChar.ToString();
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    // The typed digits are matched against the InstId values bound in Load.
                    if (S != "") chk_inst.SelectedValue = S;
                    if (chk_inst.SelectedIndex != -1)
                        chk_inst.SetItemChecked(chk_inst.SelectedIndex, !chk_inst.GetItemChecked(chk_inst.SelectedIndex));
                    // Cleared after every Enter, so the next number starts fresh.
                    S = "";
                }
                if (e.KeyChar == Convert.ToChar(Keys.Escape) && chk_inst.SelectedIndex != -1)
                    chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
            }
            catch
            {
                S = "";
            }
        }

        private void frmrptincexpsum_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and End act like Tab (KeyPreview is on), except in the list, where Enter
            // toggles; Home goes back.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.End)
            {
                if (chk_inst.Focused) return;
                SendKeys.Send("{TAB}");
            }
            if (e.KeyData == Keys.Home) ProcessTabKey(false);
        }

        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the item already selected is flipped by the list itself too, so the
            // second Toggle leaves one change per click.
            CheckedListBox clb = (CheckedListBox)sender;
            Toggle(clb);
            if (lastIndex == clb.SelectedIndex) Toggle(clb);
            // Kept after the toggles so the next click can be compared with this one.
            lastIndex = clb.SelectedIndex;
        }

        private void Toggle(CheckedListBox clb)
        {
            if (clb.SelectedIndex == -1) return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        private void bt_submit_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = GetDataDetails();
                // No tables means GetDataDetails has already shown its message.
                if (ds.Tables.Count <= 0) return;

                frmAccCyrview frm = new frmAccCyrview();
                frm.MdiParent = this.MdiParent;
                rptIncomeExp rpt = new rptIncomeExp();
                rpt.SetDataSource(ds);
                frm.Cryviwer.ReportSource = rpt;
                frm.Text = "INCOME & EXPENSE STATEMENT";
                frm.Activate();
                frm.Show();
                // Focus returns to the list so another selection can be made while the report
                // window is open.
                chk_inst.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = GetDataDetails();
                if (ds.Tables.Count <= 0) return;

                // The preview is a plain text file written first and then read back by the preview
                // window.
                String FileName = General.GetFileName();
                TextWriter tw = new FileInfo(FileName).CreateText();
                DataTable dt = ds.Tables["dtmon"];
                // The totals and header tables each hold the single row built in GetDataDetails.
                DataRow det = ds.Tables["dtmondet"].Rows[0];
                DataRow inst = ds.Tables["Institution"].Rows[0];

                // The layout of the trial balance: headings centred in 80 columns, a 40-wide
                // name and two 17-wide amounts, expense first.
                tw.WriteLine(""); tw.WriteLine("");
                foreach (String c in new String[] { "Title", "Place", "state", "RptTitle", "RptSubTitle" })
                {
                    String Str = inst[c].ToString();
                    // Each heading is centred: a 26-character title gets (80 - 26) / 2 = 27 spaces
                    // after the leading one.
                    tw.WriteLine(" " + new String(' ', (80 - Str.Length) / 2) + Str);
                }
                tw.WriteLine(" " + new String('-', 80));
                tw.WriteLine("            Particulars                                  Expense           Income");
                tw.WriteLine(" " + new String('-', 80));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    String l = dt.Rows[i]["LedgerName"].ToString();
                    // Names over 40 characters are cut to 39, so the padding that follows is never
                    // negative.
                    if (l.Length > 40) l = l.Substring(0, 39);
                    // A row is 6 spaces, the 40-wide name, 1 space, then two 17-wide right-aligned
                    // amounts, ending at column 81.
                    tw.WriteLine(new String(' ', 6) + l + new String(' ', 40 - l.Length) + " " + General.AlignRight(dt.Rows[i]["PayAmount"].ToString(), 17) + General.AlignRight(dt.Rows[i]["RecAmount"].ToString(), 17));
                    if (chkline.Checked) tw.WriteLine(" " + new String('-', 80));
                }
                // With rule lines on, each row already ends in one; otherwise a single rule
                // separates rows from the total.
                if (!chkline.Checked) tw.WriteLine(" " + new String('-', 80));
                // 25 spaces plus the 14-character label reach column 39; the 25-wide and 17-wide
                // fields then end at 64 and 81, under the two row amounts.
                tw.WriteLine(new String(' ', 25) + "    Total     " + General.AlignRight(det["TotPay"].ToString(), 25) + General.AlignRight(det["TotRec"].ToString(), 17));
                tw.WriteLine(" " + new String('=', 80));
                // Closing the writer flushes the text before the preview loads the file.
                tw.Close();

                Frm_Preview frmpre = new Frm_Preview();
                frmpre.txtrtf.LoadFile(FileName, RichTextBoxStreamType.PlainText);
                frmpre.Text = "INCOME & EXPENSE STATEMENT";
                frmpre.MdiParent = this.MdiParent;
                frmpre.Activate();
                frmpre.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The tables of the statement: Institution (the header), dtmon (a row per income or
        /// expense ledger: RecAmount the income, PayAmount the expense) and dtmonDet (the totals).
        /// With no institution ticked, or no header found, it says so and gives an empty DataSet,
        /// which the callers stop on.
        /// </summary>
        private DataSet GetDataDetails()
        {
            // One IdVal row per ticked institution; the same table selects both the header and the
            // ledger amounts.
            DataTable Inst = acc.EmptyIdVal();
            foreach (object selecteditem in chk_inst.CheckedItems)
            {
                DataRow drnew = Inst.NewRow();
                drnew["IdVal"] = ((DataRowView)selecteditem).Row["InstId"];
                Inst.Rows.Add(drnew);
            }
            if (Inst.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }

            DataTable dtable = acc.getRptInst(Inst);
            if (dtable.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            // Written to the log only once the selection and header are known to be valid.
            General.WriteLog("Income & expense statement from " + dt_frm.Text + " to " + Dt_to.Text, true);

            DataTable dtinst = new reportdata.InstitutionDataTable();
            DataRow dr = dtinst.NewRow();
            // Each column of the fetched header is copied by name, so every one must exist in
            // InstitutionDataTable; only its first row is used.
            foreach (DataColumn c in dtable.Columns)
                dr[c.ColumnName] = dtable.Rows[0][c.ColumnName];
            dr["RptTitle"] = "INCOME & EXPENSE STATEMENT";
            // The picker Text follows the Short date format set on both pickers.
            dr["RptSubTitle"] = "From " + dt_frm.Text + "  ---> To  " + Dt_to.Text;
            // "0" asks for rule lines, as in the other statements.
            dr["isline"] = chkline.Checked ? "0" : "1";
            dtinst.Rows.Add(dr);

            DataTable dt = new reportdata.dtmonDataTable();
            // tot sums income and ptot expense from the raw values, before any formatting is
            // applied.
            decimal tot = 0, ptot = 0;
            // Only the date part of the two pickers is used.
            DataTable dtrpt = acc.GetIncomeExpminiRpt(Inst, dt_frm.Value, Dt_to.Value);
            for (int i = 0; i < dtrpt.Rows.Count; i++)
            {
                tot += Convert.ToDecimal(dtrpt.Rows[i]["RecAmount"].ToString());
                ptot += Convert.ToDecimal(dtrpt.Rows[i]["PayAmount"].ToString());
                DataRow drrpt = dt.NewRow();
                drrpt["LedgerName"] = dtrpt.Rows[i]["LedgerName"].ToString();
                // The table holds formatted text for display, while the totals above use the
                // unformatted numbers.
                drrpt["RecAmount"] = General.NumFormat(dtrpt.Rows[i]["RecAmount"].ToString(), 0, true);
                drrpt["PayAmount"] = General.NumFormat(dtrpt.Rows[i]["PayAmount"].ToString(), 0, true);
                dt.Rows.Add(drrpt);
            }

            DataTable dtdet = new reportdata.dtmondetDataTable();
            DataRow drfot = dtdet.NewRow();
            // Both totals go through the same formatting as the row amounts.
            drfot["TotRec"] = General.NumFormat(tot.ToString(), 0, true);
            drfot["TotPay"] = General.NumFormat(ptot.ToString(), 0, true);
            dtdet.Rows.Add(drfot);

            // The three tables are added under the names the Print report and the Preview lookups
            // use.
            DataSet ds = new DataSet();
            ds.Tables.Add(dtinst);
            ds.Tables.Add(dt);
            ds.Tables.Add(dtdet);
            return ds;
        }
    }
}
