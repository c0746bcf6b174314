/*
 * Builds a day-book report for the institutions ticked in the list and the chosen date range, and
 * shows it either as a bound report (Print) or as a fixed-width 89-column text file in a preview
 * window (Preview). Both buttons call GetDetails, which checks the input, totals cash receipts and
 * payments with the opening balance, and returns three named tables: DtDaybookDet, DayBook and
 * Institution. GetDetails returns a DataSet with no tables when a check fails, and both callers
 * stop on that. The other handlers let the user tick institutions by mouse, by typed institution
 * id plus Enter, or with the All/None buttons.
 */
#region Using Directives
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

#endregion

namespace ZalreNor
{
    public partial class frmrptDayBook : Form
    {
        /// <summary>
        /// Data access object used for the institution list, the opening balance, the day-book rows
        /// and the report header rows.
        /// </summary>
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Digits typed while the institution list has focus. They build up until Enter or a failed
        /// search clears them.
        /// </summary>
        string S = "";
        /// <summary>
        /// Index of the last item clicked in the institution list, or -1 before the first click.
        /// chk_inst_MouseClick uses it to spot a repeat click on the same item.
        /// </summary>
        int lastIndex = -1;
        public frmrptDayBook()
        {
            InitializeComponent();
        }

        private void frmDaybookpri_Load(object sender, EventArgs e)
        {
            // Both pickers are limited to the same General.StartDate to General.Enddate window.
            Dt_to.MinDate = dt_frm.MinDate = General.StartDate;
            Dt_to.MaxDate = dt_frm.MaxDate = General.Enddate;
            // The list items are rows of this source. GetDetails reads "InstId" from each checked
            // item through DataRowView, and the key search matches typed digits against the value
            // member.
            chk_inst.DataSource = (acc.GetInstList());
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";
            txt_page.Visible = false;
            lbl_page.Visible = false;
            // Run by hand to sync the page-start controls with the checkbox. With Chkpgno
            // unchecked, this makes the two controls just hidden above visible again and sets the
            // text to "1".
            Chkpgno_CheckedChanged(Chkpgno, new EventArgs());
        }

        private void Bt_submit_Click(object sender, EventArgs e)
        {
            DataSet ds = GetDetails();
            // A table count of zero is GetDetails' failure signal; it has already shown a message.
            if (ds.Tables.Count <= 0) { return; }
            frmAccCyrview f = new frmAccCyrview();
            f.MdiParent = this.MdiParent;
            rptDayBookall cr = new rptDayBookall();
            cr.SetDataSource(ds);
            f.Cryviwer.ReportSource = cr;
            f.Text = "Day Book";
            f.Activate();
            f.Show();
            // Resets the starting page for the next run.
            txt_page.Text = "1";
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
            //Key event
            try
            {
                // Only digits are collected. Other keys, apart from Enter and Escape, leave S as
                // it is.
                if (Char.IsDigit(e.KeyChar))
                {
                    S = S + e.KeyChar.ToString();
                }
                //if user enter == enter completely 

                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    //if S!="" mean user start the typeing
                    if (S != "")
                    {
                        //set search
                        chk_inst.SelectedValue = S;
                        //we already enter the complete list
                        if (chk_inst.SelectedIndex != -1)
                        {
                            //if the index already ens select then user 
                            //want to unselect => deselect or vice-versa
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            else
                            {
                                //select
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                            }
                        }
                    }
                    //else northing search
                    //if user enter en then simply select item
                    else
                    {
                        //if already selected the deselect or vice-vesra
                        if (chk_inst.SelectedIndex != -1)
                        {
                            // Enter with no typed digits toggles the check of the currently
                            // selected item, if there is one.
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            else
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                            }
                        }

                    }
                    //reset the search
                    S = "";
                }

                //if excape key then deselect the item
                if (e.KeyChar == Convert.ToChar(Keys.Escape) && chk_inst.SelectedIndex != -1)
                {
                    //if user select escape the deselect particular item
                    chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                }

            }

            catch
            {
                //if user enter invalid search val then reset all val
                S = "";
            }
        }

        /// <summary>
        /// When "Page X of Y" is unchecked, the user can give a starting page number. When it is
        /// checked, GetDetails sends "-1" as Pagenum instead of this text.
        /// </summary>
        private void Chkpgno_CheckedChanged(object sender, EventArgs e)
        {
            if (!Chkpgno.Checked)
            {
                txt_page.Text = "1";
                txt_page.Visible = true;
                lbl_page.Visible = true;
            }
            else
            {
                txt_page.Visible = false;
                lbl_page.Visible = false;
            }

        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control. Return and End move focus
        /// forward the way Tab does, except in the institution list, where Return is left to
        /// chk_inst_KeyPress for toggling.
        /// </summary>
        private void frmrptRecpay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return | e.KeyData == Keys.End)
            {
                if (chk_inst.Focused)
                {
                    //do noting 
                }
                else
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
            }
            // Home moves focus backward, like Shift+Tab.
            if (e.KeyData == Keys.Home)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Toggles the clicked item. A second click on the same index as the previous click toggles
        /// it twice, so this handler makes no net change for that click.
        /// </summary>
        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        {
            var listbox = (CheckedListBox)sender;
            Toggle(listbox);
            if (lastIndex == listbox.SelectedIndex) Toggle(listbox);
            lastIndex = listbox.SelectedIndex;
        }

        private void Toggle(CheckedListBox clb)
        {
            var index = clb.SelectedIndex;
            // No selection (-1) means nothing to toggle.
            if (index < 0) return;
            clb.SetItemChecked(index, !clb.GetItemChecked(index));
        }

        private void btnpreview_Click(object sender, EventArgs e)
        {
            DataSet ds = GetDetails();
            if (ds.Tables.Count <= 0)
                return;
            // These names match the TableName values set at the end of GetDetails.
            DataTable DtTotal = ds.Tables["DtDaybookDet"];
            DataTable dtInst = ds.Tables["Institution"];
            DataTable dt = ds.Tables["DayBook"];

            DateTime dtfrom;
            // The dates were already checked inside GetDetails. A failure here ends the preview
            // without a message.
            if (DateTime.TryParse(dt_frm.Text, out dtfrom) == false)
                return;
            DateTime dtto;
            if (DateTime.TryParse(Dt_to.Text, out dtto) == false)
                return;

            string filename = General.GetFileName();
            FileInfo txtFile = new FileInfo(filename);
            TextWriter tw = txtFile.CreateText();
            tw.WriteLine("");
            tw.WriteLine("");

            string str = dtInst.Rows[0]["Title"].ToString();
            // Centres each header line in 89 columns. For example, "DAY BOOK" has 8 characters, so
            // it gets (89-8)/2 = 40 spaces after the leading space.
            tw.WriteLine(" " + new string(' ', (89 - str.Length) / 2) + str);
            str = dtInst.Rows[0]["Place"].ToString();
            tw.WriteLine(" " + new string(' ', (89 - str.Length) / 2) + str);
            str = dtInst.Rows[0]["State"].ToString();
            tw.WriteLine(" " + new string(' ', (89 - str.Length) / 2) + str);
            str = "DAY BOOK";
            tw.WriteLine(" " + new string(' ', (89 - str.Length) / 2) + str);
            str = dtInst.Rows[0]["RptSubTitle"].ToString();
            tw.WriteLine(" " + new string(' ', (89 - str.Length) / 2) + str);
            tw.WriteLine(" " + new string('-', 89));
            tw.WriteLine(" Jo.No Inst   Date      Particulars                                 Debit.         Credit.");

            tw.WriteLine(" " + new string('-', 89));
            int n = 0;
            string s;
            string narr;
            while (n < dt.Rows.Count)
            {
                // Right-aligns the journal id in 6 columns and the institution id in 3. For
                // example, id "42" gets 4 leading spaces.
                s = new string(' ', 6 - dt.Rows[n]["JouiD"].ToString().Length) + dt.Rows[n]["JouiD"].ToString() + " " 
                    + new string(' ', 3 - dt.Rows[n]["InstID"].ToString().Length) + dt.Rows[n]["InstID"].ToString() + " ";


                // Ledger names are cut to 29 characters and padded to 30, so the "(Dr)" and amount
                // columns line up.
                narr = dt.Rows[n]["RecLedger"].ToString();
                if ((narr.Length > 29))
                    narr = narr.Substring(0, 29);

                tw.WriteLine(s + dt.Rows[n]["StrDate"].ToString() + " " + narr + new string(' ', 30 - narr.Length) + "(Dr) " + General.AlignRight(dt.Rows[n]["RecAmount"].ToString(), 17));
                narr = dt.Rows[n]["payLedger"].ToString();
                if ((narr.Length > 29))
                    narr = narr.Substring(0, 29);
                // The credit ledger goes on a second line, prefixed by "To", with its amount
                // right-aligned in a 34-wide field so it falls under the Credit column.
                tw.WriteLine(
                    new string(' ', 22) + " To " + narr + new string(' ', 30 - narr.Length) + General.AlignRight(dt.Rows[n]["PayAmount"].ToString(), 34));
                if (dt.Rows[n]["Narration"].ToString() != "")
                {
                    narr = dt.Rows[n]["Narration"].ToString();
                    int cnt = 0;
                    // Wraps the narration into lines that start at column 21. Each pass breaks at
                    // the first space at or after index 31, or at 31 if there is none. For
                    // example, a 40-character text with a space at index 35 gives a 35-character
                    // line and a 5-character rest that starts with that space.
                    while (narr.Length > 33)
                    {
                        cnt = narr.IndexOf(' ', 31);
                        if (cnt <= 0)
                            cnt = 31;
                        tw.WriteLine(new string(' ', 21) + narr.Substring(0, cnt));
                        narr = narr.Substring(cnt);
                    }
                    if (narr.Length > 0)
                        tw.WriteLine(new string(' ', 21) + narr);
                }

                // With lines on, every entry ends with a rule. With lines off, a single rule is
                // written before the totals instead.
                if (chkline.Checked)
                    tw.WriteLine(" " + new string('-', 89));

                n++;
            }
            // DtDaybookDet holds one row, built in GetDetails, so index 0 is read for every total
            // line.
            n = 0;
            if (!chkline.Checked)
                tw.WriteLine(" " + new string('-', 89));

            tw.WriteLine(new string(' ', 25) + "         Total         " + General.AlignRight(DtTotal.Rows[n]["TotRec"].ToString(), 25) + General.AlignRight(DtTotal.Rows[n]["TotPay"].ToString(), 17));

            tw.WriteLine(
                new string(' ', 20) + "Opening Balance   " + new string(' ', 18) + General.AlignRight(DtTotal.Rows[n]["RecOp"].ToString(), 17) + 
                General.AlignRight(DtTotal.Rows[n]["PayOp"].ToString(), 17));
            if (chkline.Checked)
                tw.WriteLine(new string(' ', 3) + new string('-', 89));
            // The closing amount sits on the payment side (PayCl), which makes both grand totals
            // equal.
            tw.WriteLine(new string(' ', 23) + "    Closing Balance" + new string(' ', 16) + General.NumFormat(DtTotal.Rows[n]["RecCl"].ToString(), 15, true) + General.NumFormat(DtTotal.Rows[n]["PayCl"].ToString(), 17, true));

            tw.WriteLine(" " + new string('-', 89));
            tw.WriteLine(new string(' ', 25) + "   Grand Total         " + General.NumFormat(DtTotal.Rows[n]["FinTotRec"].ToString(), 25, true) + General.NumFormat(DtTotal.Rows[n]["FinTotPay"].ToString(), 17, true));
            tw.WriteLine(" " + new string('=', 89));

            tw.WriteLine("");
            tw.WriteLine("");
            tw.Close();


            Frm_Preview f = new Frm_Preview();
            f.Text = "Day Book";
            // The text file from General.GetFileName is loaded as plain text once it is closed
            // above.
            f.txtrtf.LoadFile(filename, RichTextBoxStreamType.PlainText);
            f.MdiParent = this.MdiParent;
            f.Activate();
            f.Show();
        }

        DataSet GetDetails()
        {
            DateTime dtfrom;
            if (DateTime.TryParse(dt_frm.Text, out dtfrom) == false)
            {
                MessageBox.Show("Invalid from date");
                return new DataSet();
            }
            DateTime dtto;
            if (DateTime.TryParse(Dt_to.Text, out dtto) == false)
            {
                MessageBox.Show("invalid to date");
                return new DataSet();
            }

            // Collects the InstId of each checked institution as one "idval" row. This table is
            // the filter passed to every data query below.
            DataTable dtrecinst = acc.EmptyIdVal();
            int n = 0;
            // TryParse leaves n at 0 for text that is not a number, so such text is reset to "1",
            // just as zero or a negative value is.
            Int32.TryParse(txt_page.Text, out n);
            if (n <= 0)
                txt_page.Text = "1";
            foreach (object item in chk_inst.CheckedItems)
            {
                DataRow drv = (item as DataRowView).Row;
                DataRow r = dtrecinst.NewRow();
                r["idval"] = drv["InstId"];
                dtrecinst.Rows.Add(r);

            }
            if (dtrecinst.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }
            decimal opreceipt = 0;
            decimal recamt = 0;
            decimal payamt = 0;
            
            // Opening balance up to the from date. Rows with OpType "C" subtract and all others
            // add. For example, rows (D, 500) and (C, 200) give 300.
            DataTable dtopbal = acc.GetCashOpBalance(dtfrom, dtrecinst);
            {
                for (n = 0; n < dtopbal.Rows.Count; n++)
                {
                    if (dtopbal.Rows[n]["OpType"].ToString() == "C")
                        opreceipt = opreceipt - Convert.ToDecimal(dtopbal.Rows[n]["OpAmt"].ToString());
                    else
                        opreceipt = opreceipt + Convert.ToDecimal(dtopbal.Rows[n]["OpAmt"].ToString());
                }
            }


            
            DataTable dt = acc.Getdaybook(dtfrom, dtto, dtrecinst);
            DataTable dti = acc.getRptInst(dtrecinst);
            if (dti.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            
            // Only the first institution row carries the report title, the date range, the page
            // setting and the line setting.
            dti.Rows[0]["RptTitle"] = "DAY BOOK";
            dti.Rows[0]["RptSubTitle"] = "From " + dt_frm.Text + "   ---> To " + Dt_to.Text;
            dti.Rows[0]["Pagenum"] = (Chkpgno.Checked ? "-1" : txt_page.Text);
            // The mapping is stored as is: "0" when chkline is checked and "1" when it is not.
            dti.Rows[0]["isline"] = (chkline.Checked ? "0" : "1");


            DataTable Rd = new reportdata.DayBookDataTable();

            for (int k = 0; k < dt.Rows.Count; k++)
            {
                DataRow dr = Rd.NewRow();
                // If cash is debited, only the receipt side is counted. If cash is credited, only
                // the payment side is counted. Entries that touch no cash ledger add to both
                // totals.
                if (dt.Rows[k]["DebitId"].ToString() == General.CashLedger.ToString())
                {
                    recamt = recamt + Convert.ToDecimal(dt.Rows[k]["RecAmount"].ToString());
                }
                else if (dt.Rows[k]["CreditId"].ToString() == General.CashLedger.ToString())
                {
                    payamt = payamt + Convert.ToDecimal(dt.Rows[k]["PayAmount"].ToString());
                }
                else
                {
                    recamt = recamt + Convert.ToDecimal(dt.Rows[k]["RecAmount"].ToString());
                    payamt = payamt + Convert.ToDecimal(dt.Rows[k]["PayAmount"].ToString());
                }
                // Copies every source column by name as text, then replaces amounts with NumFormat
                // output, JouDate with a StrDate string (dd-MMM-yyyy when CommaStyle is 2,
                // otherwise dd/MM/yyyy), and a non-empty narration with a bracketed version.
                for (n = 0; n < dt.Columns.Count; n++)
                {
                    dr[dt.Columns[n].ColumnName] = dt.Rows[k][dt.Columns[n].ColumnName].ToString();
                    if (dt.Columns[n].ColumnName == "RecAmount" && dt.Rows[k][n].ToString() != "")
                        dr["RecAmount"] = General.NumFormat(dt.Rows[k][n].ToString(), 0, true);
                    if (dt.Columns[n].ColumnName == "PayAmount" && dt.Rows[k][n].ToString() != "")
                        dr["PayAmount"] = General.NumFormat(dt.Rows[k][n].ToString(), 0, true);
                    if (dt.Columns[n].ColumnName == "JouDate" && dt.Rows[k][n].ToString() != "")
                    {
                        if (General.CommaStyle == 2)
                            dr["StrDate"] = ((DateTime)dt.Rows[k][n]).ToString("dd-MMM-yyyy");
                        else
                            dr["StrDate"] = ((DateTime)dt.Rows[k][n]).ToString("dd/MM/yyyy");
                    }
                    if (dt.Columns[n].ColumnName == "Narration" && dt.Rows[k][n].ToString() != "")
                        dr["Narration"] = "[" + dt.Rows[k][n].ToString() + "]";

                }
                // Blanks the opposite amount of a cash entry, so it shows only on its cash side.
                if (dr["DebitId"].ToString() == General.CashLedger.ToString())
                {
                    dr["PayAmount"] = DBNull.Value;
                }
                if (dr["CreditId"].ToString() == General.CashLedger.ToString())
                {
                    dr["RecAmount"] = DBNull.Value;
                }
                // The number column shows nothing when "None" is chosen, a running serial (k+1)
                // for "Sl No.", or the journal id for "Jou. No".
                dr["JouID"] = DBNull.Value;
                if (rdSlno.Checked)
                    dr["JouID"] = k + 1;
                if (rd_jouno.Checked)
                    dr["JouID"] = dt.Rows[k]["JouId"].ToString();
                if (chk_sh.Checked)
                    dr["Slno"] = dt.Rows[k]["InstId"].ToString();

                Rd.Rows.Add(dr);
            }

            DataTable RdTotal = new reportdata.DtDaybookDetDataTable();
            DataRow dr_tot = RdTotal.NewRow();
            // TotRec and TotPay are the period totals before the opening balance is added.
            dr_tot["TotRec"] = General.NumFormat(recamt.ToString(), 0, true);
            dr_tot["TotPay"] = General.NumFormat(payamt.ToString(), 0, true);

            // From here recamt includes the opening balance. For example, opening 300 plus
            // receipts 1000 gives 1300.
            recamt = recamt + opreceipt;

            if (opreceipt != 0)
            {
                dr_tot["RecOP"] = General.NumFormat(opreceipt.ToString(), 0, true);
            }

            // The closing balance is receipts plus opening minus payments. With 1300 and payments
            // of 700, pcl is 600, and payamt becomes 1300, matching the receipt total.
            decimal pcl = recamt - payamt;

            payamt = payamt + pcl;
            if (pcl != 0)
            {
                dr_tot["PayCl"] = General.NumFormat(pcl.ToString(), 0, true);
            }
            dr_tot["FinTotRec"] = General.NumFormat(recamt.ToString(), 0, true);
            dr_tot["FinTotPay"] = General.NumFormat(payamt.ToString(), 0, true);
            RdTotal.Rows.Add(dr_tot);

            // Table names must match what the preview reads and what rptDayBookall is bound to.
            DataSet ds = new DataSet();
            RdTotal.TableName = "DtDaybookDet";
            dti.TableName = "Institution";
            Rd.TableName = "DayBook";
            ds.Tables.Add(RdTotal);
            ds.Tables.Add(Rd);
            ds.Tables.Add(dti);
            return ds;
        }
    }
}
