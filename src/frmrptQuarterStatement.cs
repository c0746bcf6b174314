using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmrptQuarterStatement : Form
    {
        String S = "";
        AccountsGen acc = new AccountsGen();
        int lastIndex = -1;
        // The amount columns of GetQuarterDetails, in the order the statement prints them; the
        // report tables use the same names.
        String[] amts = { "Rec1Amt", "Pay1Amt", "Rec2Amt", "Pay2Amt", "Rec3Amt", "Pay3Amt", "RectAmt", "PaytAmt" };

        public frmrptQuarterStatement()
        {
            InitializeComponent();
        }

        private void frmrptQuarterStatement_Load(object sender, EventArgs e)
        {
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            // Quarters are counted from the first month of the financial year, as
            // GetQuarterDetails counts them.
            for (int q = 0; q < 4; q++)
                cmb_quarter.Items.Add((q + 1) + " : " + General.StartDate.AddMonths(q * 3).ToString("MMMM") + " - " + General.StartDate.AddMonths(q * 3 + 2).ToString("MMMM yyyy"));
            cmb_quarter.SelectedIndex = 0;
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
                    if (S != "") chk_inst.SelectedValue = S;
                    if (chk_inst.SelectedIndex != -1)
                        chk_inst.SetItemChecked(chk_inst.SelectedIndex, !chk_inst.GetItemChecked(chk_inst.SelectedIndex));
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

        private void frmrptQuarterStatement_KeyDown(object sender, KeyEventArgs e)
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
                if (ds.Tables.Count <= 0) return;

                frmAccCyrview frm = new frmAccCyrview();
                frm.MdiParent = this.MdiParent;
                rptQuarterStatement rpt = new rptQuarterStatement();
                rpt.SetDataSource(ds);
                frm.Cryviwer.ReportSource = rpt;
                frm.Text = "QUARTERLY RECEIPTS & PAYMENTS STATEMENT";
                frm.Activate();
                frm.Show();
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

                String FileName = General.GetFileName();
                TextWriter tw = new FileInfo(FileName).CreateText();
                DataTable dt = ds.Tables["dtQuarter"];
                DataRow det = ds.Tables["dtQuarterDet"].Rows[0];
                DataRow inst = ds.Tables["Institution"].Rows[0];

                // A line is a 24-wide name and eight 13-wide amounts: 128 columns, the headings
                // centred in them.
                tw.WriteLine(""); tw.WriteLine("");
                foreach (String c in new String[] { "Title", "Place", "state", "RptTitle", "RptSubTitle" })
                {
                    String Str = inst[c].ToString();
                    tw.WriteLine(" " + new String(' ', (128 - Str.Length) / 2) + Str);
                }
                tw.WriteLine(" " + new String('-', 128));
                String head = new String(' ', 25);
                foreach (String m in new String[] { det["Month1"].ToString(), det["Month2"].ToString(), det["Month3"].ToString(), "Total" })
                {
                    int pad = (26 - m.Length) / 2;
                    head += new String(' ', pad) + m + new String(' ', 26 - pad - m.Length);
                }
                tw.WriteLine(head.TrimEnd());
                String cols = "  Particulars" + new String(' ', 12);
                for (int k = 0; k < 4; k++) cols += "      Receipt      Payment";
                tw.WriteLine(cols);
                tw.WriteLine(" " + new String('-', 128));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Names are cut to 23 characters so the amount columns stay in place.
                    String l = dt.Rows[i]["LedgerName"].ToString();
                    if (l.Length > 23) l = l.Substring(0, 23);
                    String line = " " + l + new String(' ', 24 - l.Length);
                    foreach (String c in amts) line += General.AlignRight(dt.Rows[i][c].ToString(), 13);
                    tw.WriteLine(line);
                    if (chkline.Checked) tw.WriteLine(" " + new String('-', 128));
                }
                if (!chkline.Checked) tw.WriteLine(" " + new String('-', 128));
                String tot = "        Total" + new String(' ', 12);
                foreach (String c in amts) tot += General.AlignRight(det[c].ToString(), 13);
                tw.WriteLine(tot);
                tw.WriteLine(" " + new String('=', 128));
                // Closing the writer flushes the text before the preview loads the file.
                tw.Close();

                Frm_Preview frmpre = new Frm_Preview();
                frmpre.txtrtf.LoadFile(FileName, RichTextBoxStreamType.PlainText);
                frmpre.Text = "QUARTERLY RECEIPTS & PAYMENTS STATEMENT";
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
        /// The tables of the statement: Institution (the header), dtQuarter (a row per ledger)
        /// and dtQuarterDet (the month names and the column totals). With no institution ticked,
        /// or no header found, it says so and gives an empty DataSet, which the callers stop on.
        /// </summary>
        private DataSet GetDataDetails()
        {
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

            int q = cmb_quarter.SelectedIndex + 1;
            DateTime first = General.StartDate.AddMonths((q - 1) * 3);
            General.WriteLog("Quarterly statement, quarter " + q, true);

            DataTable dtinst = new reportdata.InstitutionDataTable();
            DataRow dr = dtinst.NewRow();
            foreach (DataColumn c in dtable.Columns)
                dr[c.ColumnName] = dtable.Rows[0][c.ColumnName];
            dr["RptTitle"] = "QUARTERLY RECEIPTS & PAYMENTS STATEMENT";
            dr["RptSubTitle"] = first.ToString("MMMM yyyy") + "  ---> To  " + first.AddMonths(2).ToString("MMMM yyyy");
            // "0" asks for rule lines, as in the other statements.
            dr["isline"] = chkline.Checked ? "0" : "1";
            dtinst.Rows.Add(dr);

            DataTable dt = new reportdata.dtQuarterDataTable();
            decimal[] tot = new decimal[amts.Length];
            DataTable dtrpt = acc.GetQuarterDetails(Inst, q);
            for (int i = 0; i < dtrpt.Rows.Count; i++)
            {
                DataRow drrpt = dt.NewRow();
                drrpt["LedgerName"] = dtrpt.Rows[i]["LedgerName"].ToString();
                for (int k = 0; k < amts.Length; k++)
                {
                    // A month without entries is NULL: the "0" prefix reads it as 0, and it
                    // stays blank in the statement.
                    tot[k] += Convert.ToDecimal("0" + dtrpt.Rows[i][amts[k]].ToString());
                    drrpt[amts[k]] = General.NumFormat(dtrpt.Rows[i][amts[k]].ToString(), 0, true);
                }
                dt.Rows.Add(drrpt);
            }

            DataTable dtdet = new reportdata.dtQuarterDetDataTable();
            DataRow drfot = dtdet.NewRow();
            for (int k = 0; k < 3; k++)
                drfot["Month" + (k + 1)] = first.AddMonths(k).ToString("MMMM yyyy");
            for (int k = 0; k < amts.Length; k++)
                drfot[amts[k]] = General.NumFormat(tot[k].ToString(), 0, true);
            dtdet.Rows.Add(drfot);

            DataSet ds = new DataSet();
            ds.Tables.Add(dtinst);
            ds.Tables.Add(dt);
            ds.Tables.Add(dtdet);
            return ds;
        }
    }
}
