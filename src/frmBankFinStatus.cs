/*
 * Lets the user tick institutions and pick a date, then builds a statement of ledger balances at
 * two points: the accounting start date and the chosen date. GetDataDetails gathers the data
 * through AccountsGen queries into a DataSet with three tables, Institution, FinStat and
 * FinStatDet. Print binds that DataSet to rptFinStatus in a viewer form. Preview writes the same
 * data as a 106-column text file and opens it in a preview form. The list handlers share two
 * fields: S, the digit buffer for keyboard selection, and lastIndex, the item last clicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;

using System.IO;
using System.Data;

namespace ZalreNor {
    public partial class frmBankFinStatus : Form {
        public frmBankFinStatus() {
            InitializeComponent();
        }

        /// <summary>
        /// Collects digits typed while the list has focus. On Enter it is matched against the
        /// InstId values, and it is emptied after every Enter and after any exception.
        /// </summary>
        string S = "";
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// InstId becomes the value member so that the typed digits in chk_inst_KeyPress can pick
        /// an item by id. The date picker is confined to the range General.StartDate to
        /// General.Enddate.
        /// </summary>
        private void frm_monthlyStatement_Load(object sender, EventArgs e) {
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            txtdate.MinDate = General.StartDate;
            txtdate.MaxDate = General.Enddate;

        }

        private void bt_selectAll_Click(object sender, EventArgs e) {
            for (int i = 0; i < chk_inst.Items.Count; i++) {
                chk_inst.SetItemChecked(i, true);
            }
        }

        private void bt_selectnon_Click(object sender, EventArgs e) {
            for (int i = 0; i < chk_inst.Items.Count; i++) {
                chk_inst.SetItemChecked(i, false);
            }
        }

        private void bt_submit_Click(object sender, EventArgs e) {
            // An empty DataSet means GetDataDetails has already shown a message, so no viewer is
            // opened.
            DataSet ds = GetDataDetails();
            if (ds.Tables.Count <= 0) {
                return;
            }

            frmAccCyrview cryviewer = new frmAccCyrview();
            cryviewer.MdiParent = this.MdiParent;
            rptFinStatus crypt = new rptFinStatus();
            crypt.SetDataSource(ds);
            cryviewer.Cryviwer.ReportSource = crypt;
            cryviewer.Text = "FINANCIAL POSITION STATEMENT";
            cryviewer.Activate();

            cryviewer.Show();
            chk_inst.Focus();
        }

        /// <summary>
        /// Digits are buffered. Enter with a buffer sets SelectedValue to the buffer and toggles
        /// the resulting item, if one is selected. Enter with an empty buffer toggles the current
        /// item. Escape only unchecks, never checks. For example, typing 1, 2, Enter looks for
        /// InstId "12".
        /// </summary>
        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (char.IsDigit(e.KeyChar)) {
                    S = S + e.KeyChar.ToString();
                }
                if (e.KeyChar == Convert.ToChar(Keys.Return)) {
                    if (S != "") {
                        chk_inst.SelectedValue = S;
                        if (chk_inst.SelectedIndex != -1) {//--Toggle
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex)) {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            }
                            else {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                            }
                        }

                    }
                    else if (chk_inst.SelectedIndex != -1) {//--Toggle
                        if (chk_inst.GetItemChecked(chk_inst.SelectedIndex)) {
                            chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                        }
                        else {
                            chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                        }
                    }
                    S = "";
                }

                if (e.KeyChar == Convert.ToChar(Keys.Escape)) {
                    if (chk_inst.SelectedIndex != -1) {
                        chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                    }
                }
            }
            catch {
                // Clearing the buffer stops a failed entry from being prefixed to the next number
                // typed.
                S = "";
            }
        }

        /// <summary>
        /// Enter and End act like Tab everywhere except in the institution list, where Enter is
        /// left to the KeyPress toggle. Home moves focus back one control.
        /// </summary>
        private void frmrptmonthlyStatement_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.End) {
                if (chk_inst.Focused) {
                    return;
                }
                SendKeys.Send("{TAB}");
            }
            if (e.KeyData == Keys.Home) {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Index of the item hit by the previous mouse click; -1 before any click.
        /// </summary>
        int lastIndex = -1;
        private void chk_inst_MouseClick(object sender, MouseEventArgs e) {
            CheckedListBox chlb = (CheckedListBox)sender;

            Toggle(chlb);
            // When the same item is clicked twice in a row, the second Toggle cancels the first,
            // so the item ends as the list's own click handling left it. A click on a different
            // item gets exactly one toggle.
            if (lastIndex == chlb.SelectedIndex) {
                Toggle(chlb);
            }
            lastIndex = chlb.SelectedIndex;
        }

        private void Toggle(CheckedListBox clb) {
            // With nothing selected the index is -1, which GetItemChecked cannot take, so the
            // method does nothing.
            if (clb.SelectedIndex < 0) return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        private void btnpreview_Click(object sender, EventArgs e) {
            DataSet ds = GetDataDetails();
            if (ds.Tables.Count <= 0) {
                return;
            }
            // The file is rewritten on each preview. Every line is built for a 106-character
            // width: a leading space, then centred text or a rule.
            string path = General.GetFileName();
            FileInfo fileInfo = new FileInfo(path);
            TextWriter tw = fileInfo.CreateText();

            DataTable dtins = ds.Tables["Institution"];
            tw.WriteLine("");
            tw.WriteLine("");
            string sT = dtins.Rows[0]["Title"].ToString();
            // Centring pads by half the leftover width. For example, a 20-character title gets
            // (106 - 20) / 2 = 43 spaces after the leading space.
            tw.WriteLine(" " + new string(' ', (106 - sT.Length) / 2) + sT);
            sT = dtins.Rows[0]["Place"].ToString();
            tw.WriteLine(" " + new string(' ', (106 - sT.Length) / 2) + sT);
            sT = dtins.Rows[0]["state"].ToString();
            tw.WriteLine(" " + new string(' ', (106 - sT.Length) / 2) + sT);
            sT = dtins.Rows[0]["RptTitle"].ToString();
            tw.WriteLine(" " + new string(' ', (106 - sT.Length) / 2) + sT);


            tw.WriteLine(" " + new string('-', 106));
            DataTable dtstaDet = ds.Tables["FinStatDet"];
            // Both date labels come from the single FinStatDet row, one above each pair of amount
            // columns.
            tw.WriteLine("                                                          " +
                dtstaDet.Rows[0]["dtfrom"].ToString() + "              " + dtstaDet.Rows[0]["dtto"].ToString());
            tw.WriteLine("           Particulars" + "                                  Asset      Liability          Asset      Liability");
            tw.WriteLine(" " + new string('-', 106));
            DataTable dt = ds.Tables["FinStat"];
            for (int i = 0; i < dt.Rows.Count; i++) {
                string L = dt.Rows[i]["Ledger"].ToString();
                // A long name is cut to 39 characters and then padded to 40. For example, a
                // 45-character name becomes 39 characters plus 1 space.
                if (L.Length > 40) { L = L.Substring(0, 39); }
                // Each row is 6 spaces, the 40-column name, a space, then four amounts
                // right-aligned in 15 columns each: opening asset, opening liability, closing
                // asset, closing liability.
                tw.WriteLine(new string(' ', 6) + L + new string(' ', (40 - L.Length)) + " " +
                    General.AlignRight(dt.Rows[i]["AssetOp"].ToString(), 15) + General.AlignRight(dt.Rows[i]["LiableOp"].ToString(), 15) +
                    General.AlignRight(dt.Rows[i]["AssetCl"].ToString(), 15) + General.AlignRight(dt.Rows[i]["LiableCl"].ToString(), 15));
                // A checked box draws a rule under every row. Otherwise a single rule after the
                // last row closes the table.
                if (chkline.Checked) {
                    tw.WriteLine(" " + new string('-', 106));
                }
            }
            if (!chkline.Checked) {
                tw.WriteLine(" " + new string('-', 106));
            }
            // The first total is aligned in 25 columns after the 37-character prefix, which puts
            // it under the 6 + 40 + 1 + 15 layout of the rows above.
            tw.WriteLine(new string(' ', 25) + "    Total   " + General.AlignRight(dtstaDet.Rows[0]["TotAssetOp"].ToString(), 25) +
                General.AlignRight(dtstaDet.Rows[0]["TotLiableOp"].ToString(), 15) +
                General.AlignRight(dtstaDet.Rows[0]["TotAsseCl"].ToString(), 15) +
                General.AlignRight(dtstaDet.Rows[0]["TotLiableCl"].ToString(), 15));
            tw.WriteLine(" " + new string('=', 106));

            tw.WriteLine("");
            tw.WriteLine("");
            // The writer must be closed before LoadFile reads the path, or the buffered text may
            // not yet be in the file.
            tw.Close();
            Frm_Preview frmpr = new Frm_Preview();
            frmpr.txtrtf.LoadFile(path, RichTextBoxStreamType.PlainText);
            frmpr.Text = "FINANCIAL POSITION STATEMENT";
            frmpr.MdiParent = this.MdiParent;
            frmpr.Activate();
            frmpr.Show();
        }
        /// <summary>
        /// Returns an empty DataSet after showing a message when no institution is ticked, the date
        /// does not parse, or no institution data comes back. Both callers test Tables.Count to
        /// detect this.
        /// </summary>
        private DataSet GetDataDetails() {

            // One IdVal row per ticked InstId. This table is the filter passed to every
            // AccountsGen query below.
            DataTable dt = acc.EmptyIdVal();
            int i = 0;
            foreach (DataRowView drv in chk_inst.CheckedItems) {
                DataRow dr = drv.Row;
                DataRow dri = dt.NewRow();
                dri["IdVal"] = dr["InstId"];
                dt.Rows.Add(dri);
            }
            if (dt.Rows.Count <= 0) {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }



            DataTable FinStat = new reportdata.FinStatDataTable();
            DataTable FinStatDet = new reportdata.FinStatDetDataTable();
            DataTable dtins = new reportdata.InstitutionDataTable();
            decimal AssetOp = 0, LiableOp = 0;
            DateTime Dt;
            if (!DateTime.TryParse(txtdate.Text, out Dt)) {
                MessageBox.Show("Invalid Date");
                return new DataSet();
            }

            DataTable dtrpt = acc.getRptInst(dt);
            if (dtrpt.Rows.Count <= 0) {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            DataRow drdtrpt = dtins.NewRow();

            int k = 0, iacIndex = 0;

            // Columns are copied by name, so each column returned by getRptInst must also exist in
            // the Institution table. Only the first row is used.
            for (k = 0; k < dtrpt.Columns.Count; k++) {
                drdtrpt[dtrpt.Columns[k].ColumnName] = dtrpt.Rows[0][dtrpt.Columns[k].ColumnName];
            }
            drdtrpt["RptTitle"] = "FINANCIAL POSITION STATEMENT";
            // The flag is inverted: "0" when lines between rows are wanted, "1" when not.
            drdtrpt["isline"] = chkline.Checked ? "0" : "1";
            dtins.Rows.Add(drdtrpt);


            // Ledgers of groups "2", "4" and "14" are merged into one table. The cash ledger is
            // then added by hand because it comes from General.CashLedger rather than from a group
            // query.
            DataTable dtLedger = acc.GetGroupLedgers(dt, "2");
            dtLedger.Merge(acc.GetGroupLedgers(dt, "4"));
            dtLedger.Merge(acc.GetGroupLedgers(dt, "14"));

            DataRow drCsh = dtLedger.NewRow();
            drCsh["ledgerid"] = General.CashLedger;
            drCsh["ledgername"] = "CASH A/C";
            dtLedger.Rows.Add(drCsh);


            DataTable dtTran = acc.EmptyfinStTrData();
            decimal astOp = 0, lblOp = 0;
            decimal astCL = 0, lblCl = 0;
            for (k = 0; k < dtLedger.Rows.Count; k++) {
                decimal ledBalOP = 0; decimal ledBalCL = 0;
                // Opening entries as of General.StartDate are netted: type "C" subtracts and any
                // other type adds. For example, D 1000 and C 400 give 600.
                DataTable dtOp = acc.GetLedgerOpBalance(General.StartDate, dtLedger.Rows[k]["LedgerId"].ToString(), dt);
                for (i = 0; i < dtOp.Rows.Count; i++) {
                    if (dtOp.Rows[i]["OpType"].ToString() == "C") {
                        ledBalOP = ledBalOP - Convert.ToDecimal(dtOp.Rows[i]["OpAmt"].ToString());
                    }
                    else {
                        ledBalOP = ledBalOP + Convert.ToDecimal(dtOp.Rows[i]["OpAmt"].ToString());
                    }
                }
                // Asking for the opening balance of the day after Dt gives the position at the end
                // of the chosen date.
                DataTable dtCl = acc.GetLedgerOpBalance(Dt.AddDays(1), dtLedger.Rows[k]["LedgerId"].ToString(), dt);
                for (i = 0; i < dtCl.Rows.Count; i++) {
                    if (dtCl.Rows[i]["OpType"].ToString() == "C") {
                        ledBalCL = ledBalCL - Convert.ToDecimal(dtCl.Rows[i]["OpAmt"].ToString());
                    }
                    else {
                        ledBalCL = ledBalCL + Convert.ToDecimal(dtCl.Rows[i]["OpAmt"].ToString());
                    }
                }
                DataRow drTran = FinStat.NewRow();
                drTran["Ledger"] = dtLedger.Rows[k]["LedgerName"].ToString();
                // A positive balance is an asset; a negative one is a liability shown as its
                // absolute value. For example, 600 fills AssetOp and adds 600 to astOp, while -250
                // fills LiableOp with 250. A zero balance leaves both cells blank.
                if (ledBalOP > 0) {
                    drTran["AssetOp"] = General.NumFormat(ledBalOP.ToString(), 0, true); astOp = astOp + ledBalOP;
                }
                else {
                    if (ledBalOP != 0) {
                        drTran["LiableOp"] = General.NumFormat(Math.Abs(ledBalOP).ToString(), 0, true);
                    }
                    lblOp = lblOp + Math.Abs(ledBalOP);
                }
                if (ledBalCL > 0) {
                    drTran["AssetCl"] = General.NumFormat(ledBalCL.ToString(), 0, true); astCL = astCL + ledBalCL;
                }
                else {
                    if (ledBalCL != 0) {
                        drTran["LiableCl"] = General.NumFormat(Math.Abs(ledBalCL).ToString(), 0, true);
                    }
                    lblCl = lblCl + Math.Abs(ledBalCL);
                }
                FinStat.Rows.Add(drTran);
            }
            // The totals and the two "As on" dates form the single FinStatDet row, which both
            // output paths read at index 0.
            DataRow drStDet = FinStatDet.NewRow();
            drStDet["TotAssetOp"] = General.NumFormat(astOp.ToString(), 0, true);
            drStDet["TotLiableOp"] = General.NumFormat(lblOp.ToString(), 0, true);
            drStDet["TotAsseCl"] = General.NumFormat(astCL.ToString(), 0, true);
            drStDet["TotLiableCl"] = General.NumFormat(lblCl.ToString(), 0, true);
            drStDet["Dtfrom"] = "As on " + General.StartDate.ToString("dd/MM/yyyy");
            drStDet["DtTo"] = "As on " + Dt.ToString("dd/MM/yyyy");
            FinStatDet.Rows.Add(drStDet);
            // These names are how btnpreview_Click looks the tables up, so a rename breaks the
            // text preview.
            dtins.TableName = "Institution";
            FinStat.TableName = "FinStat";
            FinStatDet.TableName = "FinStatDet";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtins);
            ds.Tables.Add(FinStat);
            ds.Tables.Add(FinStatDet);


            return ds;
        }
    }
}
