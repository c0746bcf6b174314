/*
 * Lets the user tick institutions, pick a date range and print or preview a journal book.
 * GetDetails does all the work: it checks the inputs, loads journal rows through AccountsGen and
 * builds a DataSet with three named tables (DtDaybookDet, DayBook and Institution).
 * Bt_submit_Click passes that DataSet to a Crystal Reports viewer, while btnpreview_Click writes
 * it as an 89-column text report and opens it in Frm_Preview. Both stop when GetDetails returns a
 * DataSet with no tables, which it does after showing a message on any failed check. The key and
 * mouse handlers let chk_inst be driven by typed InstIds, Enter, Escape and repeated clicks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace ZalreNor
{
    public partial class Frm_JounralBook : Form
    {
        public Frm_JounralBook()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Supplies the institution list, the empty id table, the institution report rows and the
        /// journal rows.
        /// </summary>
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Digits typed into chk_inst since the last Enter; cleared on Enter or when the key
        /// handler throws.
        /// </summary>
        string S = "";
        string S1 = "";
        /// <summary>
        /// Index of the previous mouse click in chk_inst, used to cancel a second toggle on the
        /// same item.
        /// </summary>
        int lastIndex = -1;
        int lastIndex1 = -1;
        
        private void Frm_JournalBook_Load(object sender, EventArgs e)
        {
            // Both pickers are limited to the General.StartDate..General.Enddate range.
            dt_frm.MinDate = General.StartDate;
            dt_frm.MaxDate = General.Enddate;
            Dt_to.MinDate = General.StartDate;
            Dt_to.MaxDate = General.Enddate;
            chk_inst.DataSource = acc.GetInstList();
            // ValueMember must be InstId so chk_inst_KeyPress can select an item by setting
            // SelectedValue to the typed digits.
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            txt_page.Visible = false;
            lbl_page.Visible = false;
            // Chkpgno starts unchecked, so this call takes the else branch and makes txt_page and
            // lbl_page visible again with page "1".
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
        /// A DataSet with no tables means GetDetails has already shown why it stopped, so nothing
        /// more is reported here.
        /// </summary>
        private void Bt_submit_Click(object sender, EventArgs e)
        {
            DataSet DDtaSet = GetDetails();
            if (DDtaSet.Tables.Count <= 0) return;
            frmAccCyrview Frmview = new frmAccCyrview();
            Frmview.MdiParent = this.MdiParent;
            rptDayBookall objrpt = new rptDayBookall();
            objrpt.SetDataSource(DDtaSet);
            Frmview.Cryviwer.ReportSource = objrpt;
            Frmview.Text = "JOUNRAL Book";
            Frmview.Activate();
            Frmview.Show();
            // The start page is reset to "1" after each print.
            txt_page.Text = "1";
            chk_inst.Focus();
        }

        /// <summary>
        /// Example: typing 1, 2, Enter builds S = "12", selects the item whose value matches and
        /// flips its check. Enter with no digits flips the currently selected item instead, and
        /// Escape only unchecks it. Other keys leave S unchanged.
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
                        // The toggle below only runs when an item is selected after this
                        // assignment (SelectedIndex not -1).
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
                    else if (chk_inst.SelectedIndex != -1)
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
                // A failure while selecting or checking discards the typed digits so the next
                // entry starts fresh.
                S = "";
            }
        }

        /// <summary>
        /// Each click flips the selected item once. A click on the same index as the previous click
        /// flips it back, so this handler leaves that item unchanged. Example: click item 2 after
        /// lastIndex -1 flips it, then clicking item 2 again flips twice.
        /// </summary>
        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            Toggle(clb);
            if (lastIndex == clb.SelectedIndex)
            {
                Toggle(clb);
            }
            lastIndex = clb.SelectedIndex;
        }
        private void Toggle(CheckedListBox clb)
        {
            // Clicks that select nothing (index -1) do nothing.
            if (clb.SelectedIndex < 0) return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        /// <summary>
        /// When checked, the page number is written as "-1" in GetDetails, so the start-page box is
        /// hidden. When unchecked, the box is shown again with page "1".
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
        /// KeyPreview is on, so the form sees these keys before its controls. Return and End move
        /// focus to the next control, except in chk_inst, where Return is used by
        /// chk_inst_KeyPress. Home moves focus back one control.
        /// </summary>
        private void Frm_JournalBook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.End)
            {
                if (!chk_inst.Focused)
                {
                    SendKeys.Send("{TAB}");
                }
            }
            if (e.KeyData == Keys.Home)
            {
                this.ProcessTabKey(false);
            }
        }

        private void btnpreview_Click(object sender, EventArgs e)
        {
            // Builds the same DataSet as printing, then lays it out by hand in fixed-width text.
            DataSet DDtaSet = GetDetails();
            if (DDtaSet.Tables.Count <= 0) return;
            DataTable dtMast = DDtaSet.Tables["DtDaybookDet"];
            DataTable InstList = DDtaSet.Tables["Institution"];
            DataTable dtdaybook = DDtaSet.Tables["DayBook"];

            DateTime dtfrom;
            if (!DateTime.TryParse(dt_frm.Text, out dtfrom)) return;
            DateTime dtto;
            if (!DateTime.TryParse(Dt_to.Text, out dtto)) return;

            // The report goes to the file named by General.GetFileName and is loaded back into the
            // preview form after the writer is closed.
            string ttname = General.GetFileName();
            System.IO.FileInfo tf = new System.IO.FileInfo(ttname);
            System.IO.TextWriter twr = tf.CreateText();

            twr.WriteLine("");
            twr.WriteLine("");
            // Headings come only from the first Institution row. Each heading is centred in 89
            // columns: "JOURNAL BOOK" has 12 characters, so (89 - 12) / 2 = 38 spaces are added
            // after the leading space. A heading longer than 89 gives a negative count, and new
            // string throws.
            string rptHead = InstList.Rows[0]["Title"].ToString();
            twr.WriteLine(" " + new string(' ', (89 - rptHead.Length) / 2) + rptHead);
            rptHead = InstList.Rows[0]["Place"].ToString();
            twr.WriteLine(" " + new string(' ', (89 - rptHead.Length) / 2) + rptHead);
            rptHead = InstList.Rows[0]["State"].ToString();
            twr.WriteLine(" " + new string(' ', (89 - rptHead.Length) / 2) + rptHead);
            rptHead = "JOURNAL BOOK";
            twr.WriteLine(" " + new string(' ', (89 - rptHead.Length) / 2) + rptHead);
            rptHead = InstList.Rows[0]["RptSubTitle"].ToString();
            twr.WriteLine(" " + new string(' ', (89 - rptHead.Length) / 2) + rptHead);
            twr.WriteLine(" " + new string('-', 89));

            twr.WriteLine(" Jo.No Inst   Date      Particulars                                 Debit.         Credit.");
            twr.WriteLine(" " + new string('-', 89));

            int I = 0;
            for (I = 0; I < dtdaybook.Rows.Count; I++)
            {
                // Journal id is right-aligned in 6 columns and InstID in 3, e.g. "45" gets 4
                // spaces. The "JouiD" lookup still finds "JouID" because DataTable column names
                // are matched without regard to case when the match is unique.
                string rptData = new string(' ', 6 - dtdaybook.Rows[I]["JouiD"].ToString().Length) + dtdaybook.Rows[I]["JouiD"].ToString() + " "
                    + new string(' ', 3 - dtdaybook.Rows[I]["InstID"].ToString().Length) + dtdaybook.Rows[I]["InstID"].ToString() + " ";
                string rptVal = dtdaybook.Rows[I]["RecLedger"].ToString();
                // Ledger names are cut to 29 characters so the 30 - length padding always leaves
                // at least one space before "(Dr)".
                if (rptVal.Length > 29) rptVal = rptVal.Substring(0, 29);
                twr.WriteLine(rptData + dtdaybook.Rows[I]["StrDate"].ToString() + " " + rptVal + new string(' ', 30 - rptVal.Length) + "(Dr) "
                    + General.AlignRight(dtdaybook.Rows[I]["RecAmount"].ToString(), 17));

                rptVal = dtdaybook.Rows[I]["payLedger"].ToString();
                if (rptVal.Length > 29) rptVal = rptVal.Substring(0, 29);
                // The credit line is indented under the particulars, and the wider 34-column
                // alignment pushes PayAmount into the credit column.
                twr.WriteLine(new string(' ', 22) + " To " + rptVal + new string(' ', 30 - rptVal.Length) +
                    General.AlignRight(dtdaybook.Rows[I]["PayAmount"].ToString(), 34));
                if (dtdaybook.Rows[I]["Narration"].ToString() != "")
                {
                    rptVal = dtdaybook.Rows[I]["Narration"].ToString();
                    int ik = 0;
                    // Narration longer than 33 characters is wrapped at the first space from index
                    // 31 on, or at 31 when no such space exists. Example: 40 characters with a
                    // space at 35 prints 35 characters, then the 5 that remain, starting with that
                    // space.
                    while (rptVal.Length > 33)
                    {
                        ik = rptVal.IndexOf(' ', 31);
                        if (ik <= 0) ik = 31;
                        twr.WriteLine(new string(' ', 21) + rptVal.Substring(0, ik));
                        rptVal = rptVal.Substring(ik);
                    }
                    if (rptVal.Length > 0) twr.WriteLine(new string(' ', 21) + rptVal);
                }
                // With chkline checked each entry gets its own rule; otherwise a single rule
                // follows the last entry.
                if (chkline.Checked) twr.WriteLine(" " + new string('-', 89));
            }
            I = 0;
            if (!chkline.Checked) twr.WriteLine(" " + new string('-', 89));
            twr.WriteLine(new string(' ', 25) + "         Total         "
                + General.AlignRight(dtMast.Rows[I]["TotRec"].ToString(), 25) + General.AlignRight(dtMast.Rows[I]["TotPay"].ToString(), 17));
            twr.WriteLine(new string(' ', 20) + "Opening Balance   " + new string(' ', 18) +
                General.AlignRight(dtMast.Rows[I]["RecOp"].ToString(), 17) + General.AlignRight(dtMast.Rows[I]["PayOp"].ToString(), 17));
            if (chkline.Checked) twr.WriteLine(new string(' ', 3) + new string('-', 89));
            twr.WriteLine(new string(' ', 23) + "    Closing Balance" + new string(' ', 16)
                + General.NumFormat(dtMast.Rows[I]["RecCl"].ToString(), 15, true) + General.NumFormat(dtMast.Rows[I]["PayCl"].ToString(), 17, true));
            twr.WriteLine(" " + new string('-', 89));
            twr.WriteLine(new string(' ', 25) + "   Grand Total         "
                + General.NumFormat(dtMast.Rows[I]["FinTotRec"].ToString(), 25, true) + General.NumFormat(dtMast.Rows[I]["FinTotPay"].ToString(), 17, true));
            twr.WriteLine(" " + new string('=', 89));
            twr.WriteLine("");
            twr.WriteLine("");

            // The writer must be closed before LoadFile reads the file, or the text may not all be
            // written out.
            twr.Close();
            Frm_Preview ss = new Frm_Preview();
            ss.Text = "Journal Book";
            ss.txtrtf.LoadFile(ttname, RichTextBoxStreamType.PlainText);
            ss.MdiParent = this.MdiParent;
            ss.Activate();
            ss.Show();
        }

        /// <summary>
        /// The inputs are checked in this order: both dates, the page number, at least one ticked
        /// institution, then a non-empty institution lookup. Any failure shows a message and
        /// returns an empty DataSet.
        /// </summary>
        private DataSet GetDetails()
        {
            DateTime dtfrom;
            if (!DateTime.TryParse(dt_frm.Text, out dtfrom)) { MessageBox.Show("Invalid from date"); return new DataSet(); }
            DateTime dtto;
            if (!DateTime.TryParse(Dt_to.Text, out dtto)) { MessageBox.Show("invalid to date"); return new DataSet(); }

            DataTable dtvalues = acc.EmptyIdVal();
            int tmhei = 0;
            // tmhei first holds the typed start page (a non-number or a value of 0 or less becomes
            // "1"), then is reused below as the column index.
            int.TryParse(txt_page.Text, out tmhei);
            if (tmhei <= 0) txt_page.Text = "1";

            foreach (var ss in chk_inst.CheckedItems)
            {
                // chk_inst items are DataRowViews because chk_inst is bound to the DataTable from
                // GetInstList.
                DataRow dr = ((DataRowView)ss).Row;
                DataRow dr2 = dtvalues.NewRow();
                dr2["idval"] = dr["InstId"];
                dtvalues.Rows.Add(dr2);
            }
            if (dtvalues.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }
            DataTable dtInst = acc.getRptInst(dtvalues);
            if (dtInst.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            DataTable dtval = acc.GetJounralbook(dtfrom, dtto, dtvalues);
            decimal dtTotPay = 0;
            decimal dtTotRec = 0;
            // Only row 0 carries report settings. Pagenum is "-1" for "Page X of Y", otherwise the
            // start page; isline is "0" when lines are wanted and "1" when not.
            dtInst.Rows[0]["RptTitle"] = "JOURNAL BOOK";
            dtInst.Rows[0]["RptSubTitle"] = "From " + dt_frm.Text + "   ---> To " + Dt_to.Text;
            dtInst.Rows[0]["Pagenum"] = (Chkpgno.Checked) ? "-1" : txt_page.Text;
            dtInst.Rows[0]["isline"] = (chkline.Checked) ? "0" : "1";
            DataTable dtDaybook = new reportdata.DayBookDataTable();
            // Each source row is copied into a DayBook row column by column as strings, so DayBook
            // must have a column named after every dtval column. The amounts go through NumFormat,
            // JouDate becomes StrDate as dd-MMM-yyyy when CommaStyle is 2 or dd/MM/yyyy otherwise,
            // and narration is wrapped in square brackets.
            for (int i = 0; i < dtval.Rows.Count; i++)
            {
                DataRow dr = dtDaybook.NewRow();
                dtTotRec += Convert.ToDecimal(dtval.Rows[i]["RecAmount"].ToString());
                dtTotPay += Convert.ToDecimal(dtval.Rows[i]["PayAmount"].ToString());
                tmhei = 0;
                for (; tmhei < dtval.Columns.Count; tmhei++)
                {
                    dr[dtval.Columns[tmhei].ColumnName] = dtval.Rows[i][dtval.Columns[tmhei].ColumnName].ToString();
                    if (dtval.Columns[tmhei].ColumnName == "RecAmount" && dtval.Rows[i][tmhei].ToString() != "")
                    {
                        dr["RecAmount"] = General.NumFormat(dtval.Rows[i][tmhei].ToString(), 0, true);
                    }
                    if (dtval.Columns[tmhei].ColumnName == "PayAmount" && dtval.Rows[i][tmhei].ToString() != "")
                    {
                        dr["PayAmount"] = General.NumFormat(dtval.Rows[i][tmhei].ToString(), 0, true);
                    }
                    if (dtval.Columns[tmhei].ColumnName == "JouDate" && dtval.Rows[i][tmhei].ToString() != "")
                    {
                        if (General.CommaStyle == 2)
                        {
                            dr["StrDate"] = ((DateTime)dtval.Rows[i][tmhei]).ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            dr["StrDate"] = ((DateTime)dtval.Rows[i][tmhei]).ToString("dd/MM/yyyy");
                        }
                    }
                    if (dtval.Columns[tmhei].ColumnName == "Narration" && dtval.Rows[i][tmhei].ToString() != "")
                    {
                        dr["Narration"] = "[" + dtval.Rows[i][tmhei].ToString() + "]";
                    }
                }

                // Sl No numbers the rows 1, 2, 3… in result order. With None selected neither
                // branch runs, so JouID keeps whatever the column copy put there.
                if (rdSlno.Checked == true)
                {
                    dr["JouID"] = Convert.ToString(i + 1);
                }

                else if (rd_jouno.Checked == true)
                {
                    dr["JouID"] = dtval.Rows[i]["JouId"].ToString();
                }
                // Slno holds the institution id only when chk_sh is ticked.
                if (chk_sh.Checked)
                {
                    dr["Slno"] = dtval.Rows[i]["InstId"].ToString();
                }

                dtDaybook.Rows.Add(dr);
            }

            // One totals row; the grand totals equal the period totals summed above.
            DataTable dtTot = new reportdata.DtDaybookDetDataTable();
            DataRow dr1 = dtTot.NewRow();
            dr1["TotRec"] = General.NumFormat(dtTotRec.ToString(), 0, true);
            dr1["TotPay"] = General.NumFormat(dtTotPay.ToString(), 0, true);
            dr1["FinTotRec"] = General.NumFormat(dtTotRec.ToString(), 0, true); ;
            dr1["FinTotPay"] = General.NumFormat(dtTotPay.ToString(), 0, true);
            dtTot.Rows.Add(dr1);


            DataSet dtSet = new DataSet();
            // These table names are the ones btnpreview_Click reads by name.
            dtTot.TableName = "DtDaybookDet";
            dtInst.TableName = "Institution";
            dtDaybook.TableName = "DayBook";
            dtSet.Tables.Add(dtTot);
            dtSet.Tables.Add(dtDaybook);
            dtSet.Tables.Add(dtInst);
            return dtSet;
        }
    }
}
