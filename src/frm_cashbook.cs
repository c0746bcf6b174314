/*
 * Builds a cash book for a date range and a set of ticked institutions, then shows it either as a
 * bound report or as a plain-text preview. GetDetails is the shared source for both. It reads the
 * opening cash balance, receipts and payments through AccountsGen. It returns a DataSet with three
 * tables: "DayBook" holds one formatted row per transaction, "DtDaybookDet" holds a single row of
 * totals and balances, and "Institution" holds the report header. Bt_submit_Click binds that
 * DataSet to rptDayBookall, while btnpreview_Click lays the same tables out as fixed-width text in
 * a file and loads it into Frm_Preview. Keyboard and mouse handlers let the user tick institutions
 * by typed number, Enter, Escape or click.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace ZalreNor
{
    public partial class frm_cashbook : Form
    {
        /// <summary>
        /// Data access object used for the institution list, opening balances, transactions and
        /// report header rows.
        /// </summary>
        AccountsGen acc = new AccountsGen();
        /// <summary>
        /// Digits typed while the institution list has focus collect here until Enter uses them as
        /// an institution value or an error clears them.
        /// </summary>
        string S = "";
        string S1 = "";
        /// <summary>
        /// Index selected at the previous mouse click, so a second click on the same item can be
        /// recognised.
        /// </summary>
        int lastIndex = -1;
        int lastIndex1 = -1;
        public frm_cashbook()
        {
            InitializeComponent();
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
        /// An empty DataSet from GetDetails means it has already shown its own message, so nothing
        /// is opened.
        /// </summary>
        private void Bt_submit_Click(object sender, EventArgs e)
        {
            DataSet ds;
            ds = GetDetails();
            if (ds.Tables.Count <= 0)
            {
                return;
            }
            
            frmAccCyrview frm = new frmAccCyrview();
            frm.MdiParent = this.MdiParent;
            rptDayBookall custrpt = new rptDayBookall();
            custrpt.SetDataSource(ds);
            frm.Cryviwer.ReportSource = custrpt;
            frm.Text = "Cash Book";
            frm.Activate();
            frm.Show();
            // Resets the start page for the next run and returns focus to the list for a new
            // selection.
            txt_page.Text = "1";
            chk_inst.Focus();
        }

        /// <summary>
        /// Typing digits and then pressing Enter selects the item whose value matches those digits
        /// and toggles its tick. For example, typing "1" and "2" and then Enter selects value "12".
        /// Enter with no digits toggles whatever item is currently selected.
        /// </summary>
        private void chk_inst_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (char.IsDigit(e.KeyChar))
                {
                    S = S + e.KeyChar.ToString();
                }

                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {

                    if (S != "")
                    {
                        // Assigning SelectedValue moves the selection to the matching item; the
                        // SelectedIndex check below covers the case where nothing is selected.
                        chk_inst.SelectedValue = S;
                        if (chk_inst.SelectedIndex != -1)
                        {
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex) == true)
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
                            if (chk_inst.GetItemChecked(chk_inst.SelectedIndex) == true)
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, false);
                            }
                            else
                            {
                                chk_inst.SetItemChecked(chk_inst.SelectedIndex, true);
                            }

                        }

                    }

                    // The typed number is cleared after each Enter, whether or not it matched an
                    // item.
                    S = "";
                }

                // Escape only unticks the selected item and never ticks it, and the typed digits
                // are kept.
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
                // Any exception while matching or toggling drops the partly typed number so the
                // next entry starts clean.
                S = "";
            }   
            
           
        }

        /// <summary>
        /// Toggles the clicked item once. When the same item is clicked twice in a row, it toggles
        /// a second time, so this handler makes no net change on that repeat click and the list
        /// box's own handling stands.
        /// </summary>
        private void chk_inst_MouseClick(object sender, MouseEventArgs e)
        { CheckedListBox lb = ((CheckedListBox)sender);
            Toggle(lb);
            if (lastIndex == lb.SelectedIndex)
            {
                Toggle(lb);
            }
            lastIndex = lb.SelectedIndex;
        }
        /// <summary>
        /// Does nothing when no item is selected, which avoids calling GetItemChecked with index
        /// -1.
        /// </summary>
        private void Toggle(CheckedListBox clb)
        {
            if (clb.SelectedIndex < 0) return;
            clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
        }

        private void frm_cashbook_Load(object sender, EventArgs e)
        {

            // Both pickers are limited to the range from General.StartDate to General.Enddate, so
            // dates outside it cannot be picked.
            dt_frm.MinDate = General.StartDate;
            dt_frm.MaxDate = General.Enddate;
            Dt_to.MinDate = General.StartDate;
            Dt_to.MaxDate = General.Enddate;

            // The list values are InstId, which GetDetails reads back from each checked row, and
            // the text shown is InstName.
            chk_inst.DataSource = acc.GetInstList();
            chk_inst.ValueMember = "InstId";
            chk_inst.DisplayMember = "InstName";

            txt_page.Visible = false;
            lbl_page.Visible = false;
            // Calling the handler directly makes the start-page box visibility follow the Chkpgno
            // state at load, overriding the two lines above.
            Chkpgno_CheckedChanged(Chkpgno, new EventArgs());
        }

        /// <summary>
        /// With "Page X of Y" ticked the report numbers pages itself, so the start-page box is
        /// hidden; unticking shows it again and resets it to 1.
        /// </summary>
        private void Chkpgno_CheckedChanged(object sender, EventArgs e)
        {
            if (Chkpgno.Checked == true)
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
        /// KeyPreview lets the form see keys before the focused control. Enter and End act like
        /// Tab, and Home moves to the previous control.
        /// </summary>
        private void frm_cashbook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return || e.KeyData == Keys.End)
            {
                // Enter is left to the institution list so its KeyPress handler can toggle the
                // item instead of moving focus.
                if (chk_inst.Focused == true)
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
        /// Writes the same data as the printed report into a text file, 89 columns wide with one
        /// leading space, and shows that file in a preview window.
        /// </summary>
        private void btnpreview_Click(object sender, EventArgs e)
        {
            DataSet ds;
            ds = GetDetails();
            if (ds.Tables.Count <= 0)
            {
                return;
            }
            // These table names must match the names GetDetails assigns just before it returns the
            // DataSet.
            DataTable dt = ds.Tables["DtDaybookDet"];
            DataTable dtt = ds.Tables["Institution"];
            DataTable dtr = ds.Tables["DayBook"];
            DateTime ft;

            if (DateTime.TryParse(dt_frm.Text, out ft) == false)
            {
                return;
            }
            DateTime ftt;
            if (DateTime.TryParse(Dt_to.Text, out ftt) == false)
            {
                return;
            }
            
            var filename = General.GetFileName();

            var obj = new FileInfo(filename);
            TextWriter txt = obj.CreateText();
            txt.WriteLine("");
            txt.WriteLine("");
            String a = dtt.Rows[0]["Title"].ToString();
            var T = a;
            // Centres each header line in 89 columns. For example, "CASH BOOK" has 9 characters,
            // so (89 - 9) / 2 = 40 spaces follow the leading space.
            txt.WriteLine(" " + new string(' ', (89 - T.Length) / 2) + T);
            
            T = dtt.Rows[0]["Place"].ToString();
            txt.WriteLine(" " + new string(' ', (89 - T.Length) / 2) + T);
            
            T=dtt.Rows[0]["State"].ToString();
            txt.WriteLine(" " + new string(' ', (89 - T.Length) / 2) + T);
            
            T = "CASH BOOK";
            txt.WriteLine(" " + new string(' ', (89 - T.Length) / 2) + T);
            T = dtt.Rows[0]["RptSubTitle"].ToString();
            txt.WriteLine(" " + new string(' ', (89 - T.Length) / 2) + T);
            
            txt.WriteLine(" " + new string('-', 89));
            
            txt.WriteLine(" Jo.No Inst   Date      Particulars                                 Debit.         Credit.");

            txt.WriteLine(" " + new string('-', 89));
            int i = 0;
            for (i = 0; i < dtr.Rows.Count; i++)
            {
                // Right-aligns the journal number in 6 characters and the institution id in 3.
                // This local S hides the field of the same name.
                string S = new string(' ', 6 - dtr.Rows[i]["JouiD"].ToString().Length) + dtr.Rows[i]["JouiD"] + " " + new string(' ', 3 - dtr.Rows[i]["InstID"].ToString().Length) + dtr.Rows[i]["InstID"] + " ";

                string R = dtr.Rows[i]["RecLedger"].ToString();
                if (R.Length > 29)
                {
                    R = R.Substring(0, 29);
                }
               // Ledger names are cut to 29 characters and padded to 30, so the "(Dr)" marker and
               // the amount columns stay aligned on every row.
               txt.WriteLine(S + dtr.Rows[i]["StrDate"] + " " + R + new string(' ', 30 - R.Length) + "(Dr) " + General.AlignRight(dtr.Rows[i]["RecAmount"].ToString(), 17));
               
                R = dtr.Rows[i]["payLedger"].ToString();
                if (R.Length > 29)
                {
                    R = R.Substring(0, 29);
                }

                // The credit-side line is indented 22 spaces past the number and date columns, and
                // its amount is aligned 34 wide so it falls in the Credit column.
                txt.WriteLine(new string(' ', 22) + " To " + R + new string(' ', 30 - R.Length) + General.AlignRight(dtr.Rows[i]["PayAmount"].ToString(), 34));
                
                if (dtr.Rows[i]["Narration"].ToString() != "")
                {
                    string R1 = dtr.Rows[i]["Narration"].ToString();
                    int k = 0;
                    // Wraps the narration into pieces of about 31 to 33 characters, breaking at
                    // the first space at or after position 31. If no such space exists, it breaks
                    // hard at 31. A 40-character narration with a space at index 35 becomes a
                    // 35-character line and then a 5-character line that starts with that space.
                    while (R1.Length > 33)
                    {
                        k = R1.IndexOf(' ', 31);
                        if (k <= 0)
                        {
                            k = 31;
                        }
                        txt.WriteLine(new string(' ', 21) + R1.Substring(0, k));
                        R1 = R1.Substring(k);
                    }
                    if (R1.Length > 0)
                    {
                        txt.WriteLine(new string(' ', 21) + R1);
                    }
                   
                }
                // With "Line between" ticked, a rule follows every entry; otherwise a single rule
                // is written once, before the totals.
                if (chkline.Checked == true)
                {
                    txt.WriteLine(" " + new string('-', 89));
                }
            }
            // The totals table has exactly one row, so index 0 is read below.
            i = 0;
            if (chkline.Checked == false)
            {
                txt.WriteLine(" " + new string('-', 89));
            }
            
            txt.WriteLine(new string(' ', 25) + "         Total         " + General.AlignRight(dt.Rows[i]["TotRec"].ToString(),25) + General.AlignRight(dt.Rows[i]["TotPay"].ToString(), 17));
            txt.WriteLine(new string(' ', 20) + "Opening Balance   " + new string(' ', 18) + General.AlignRight(dt.Rows[i]["RecOp"].ToString(), 17) + General.AlignRight(dt.Rows[i]["PayOp"].ToString(), 17));
            if (chkline.Checked == true)
            {
                txt.WriteLine(new string(' ', 3) + new string('-', 89));
            }
            
            txt.WriteLine(new string(' ', 23) + "    Closing Balance" + new string(' ', 16) + General.NumFormat(dt.Rows[i]["RecCl"].ToString(), 15, true) + General.NumFormat(dt.Rows[i]["PayCl"].ToString(), 17, true));
            txt.WriteLine(" " + new string('-', 89));
           
            txt.WriteLine(new string(' ', 25) + "   Grand Total         " + General.NumFormat(dt.Rows[i]["FinTotRec"].ToString(), 25, true) + General.NumFormat(dt.Rows[i]["FinTotPay"].ToString(), 17, true));
            txt.WriteLine(" " + new string('=', 89));
            txt.WriteLine("");
            txt.WriteLine("");
            txt.Close();
            Frm_Preview frm = new Frm_Preview();
            frm.Text = "Cash Book";
            frm.txtrtf.LoadFile(filename, RichTextBoxStreamType.PlainText);
            frm.MdiParent = this.MdiParent;
            frm.Activate();
            frm.Show();
        }

        /// <summary>
        /// Validates the inputs and assembles the report DataSet. Any failure shows a message and
        /// returns an empty DataSet, which both callers treat as "stop".
        /// </summary>
        DataSet GetDetails()
        {
          DateTime fromDay;
            if (DateTime.TryParse(dt_frm.Text, out fromDay) == false)
            {
                MessageBox.Show("Invalid from date");
                return new DataSet();
            }
            DateTime toDay;
            if (DateTime.TryParse(Dt_to.Text, out toDay) == false)
            {
                MessageBox.Show("invalid to date");
                return new DataSet();
            }
            DataTable dt = acc.EmptyIdVal();
            int i;
            int p = 0;
            // A page number that is not a positive whole number resets the box to "1" before it is
            // copied into Pagenum below; for example, "abc" parses to 0 and becomes "1".
            int.TryParse(txt_page.Text, out p);
            if (p <= 0)
            {
                txt_page.Text = "1";
            }
           
            
            // Builds the id table passed to the data calls, with one "idval" row per ticked
            // institution.
            foreach (DataRowView dr in chk_inst.CheckedItems)
            {
                
                DataRow ndr = dt.NewRow();
                ndr["idval"] = dr["InstId"];
                dt.Rows.Add(ndr);
            }
            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }
            // Row 0 of this table becomes the report header and is also read by the text preview.
            DataTable dlist = acc.getRptInst(dt);
            if (dlist.Rows.Count <= 0)
            {
                MessageBox.Show("Institution list not found /error");
                return new DataSet();
            }
            decimal Rcl = 0, Tr=0, Tp=0;
            
            DataTable dOp = acc.GetCashOpBalance(fromDay, dt);

           
            // Nets the opening cash balance: rows whose OpType is "C" subtract, and all others
            // add. For example, 100 with type D and 30 with type C give 70.
            for (i = 0; i < dOp.Rows.Count; i++)
            {
                if (dOp.Rows[i]["OpType"].ToString() == "C")
                {
                    Rcl = Rcl - Convert.ToDecimal(dOp.Rows[i]["OpAmt"].ToString());
                }
                else
                {
                    Rcl = Rcl + Convert.ToDecimal(dOp.Rows[i]["OpAmt"].ToString());
                    
                }

            }
            
            DataTable dtJou = acc.GetCashbook(fromDay, toDay,  dt);
            DataTable dtde;

            dlist.Rows[0]["RptTitle"] = "CASH BOOK";
            dlist.Rows[0]["RptSubTitle"] = "From " + dt_frm.Text + "   ---> To " + Dt_to.Text;
            // "-1" tells the report to print "Page X of Y"; otherwise it carries the chosen start
            // page.
            dlist.Rows[0]["Pagenum"] = Chkpgno.Checked == true ? "-1" : txt_page.Text;
            // Ticked "Line between" is stored as "0" and unticked as "1".
            dlist.Rows[0]["isline"] = chkline.Checked == true ? "0" : "1";
            dtde = new reportdata.DayBookDataTable();
            
            for (i = 0; i < dtJou.Rows.Count; i++)
            {
                DataRow ndr = dtde.NewRow();
                // A row debiting the cash ledger counts only as a receipt and a row crediting it
                // counts only as a payment; any other row adds both amounts.
                if (dtJou.Rows[i]["DebitId"].ToString() == General.CashLedger.ToString())
                {
                    Tr = Tr + Convert.ToDecimal(dtJou.Rows[i]["RecAmount"].ToString());
                }
                else if(dtJou.Rows[i]["CreditId"].ToString() == General.CashLedger.ToString())
                {
                    Tp = Tp + Convert.ToDecimal(dtJou.Rows[i]["PayAmount"].ToString());
                }
                else
                {
                    Tr = Tr + Convert.ToDecimal(dtJou.Rows[i]["RecAmount"].ToString());
                    Tp = Tp + Convert.ToDecimal(dtJou.Rows[i]["PayAmount"].ToString());
                }

                // Copies every transaction column into the DayBook row by name, so each column
                // returned by GetCashbook must exist in that table. The checks below then replace
                // the amounts, date and narration with formatted text. This loop reuses p, which
                // no longer holds the page number at this point.
                for (p = 0; p < dtJou.Columns.Count; p++)
                {
                    ndr[dtJou.Columns[p].ColumnName] = dtJou.Rows[i][dtJou.Columns[p].ColumnName].ToString();
                   
                    if (dtJou.Columns[p].ColumnName == "RecAmount")
                    {
                        if (dtJou.Rows[i][p].ToString() != "")
                        {
                            ndr["RecAmount"] = General.NumFormat(dtJou.Rows[i][p].ToString());                         
                        }  
                    }

                    if (dtJou.Columns[p].ColumnName == "PayAmount")
                    {
                        if (dtJou.Rows[i][p].ToString() != "")
                        {
                            ndr["PayAmount"] = General.NumFormat(dtJou.Rows[i][p].ToString());
                        } 
                    }
                  
                    if (dtJou.Columns[p].ColumnName == "JouDate")
                    {
                        if(dtJou.Rows[i][p].ToString() !="") 
                        {
                        // General.CommaStyle 2 prints dates like 05-Jan-2024; every other style
                        // prints 05/01/2024.
                        if (General.CommaStyle == 2)
                        {
                            ndr["StrDate"] = ((DateTime)dtJou.Rows[i][p]).ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            ndr["StrDate"] = ((DateTime)dtJou.Rows[i][p]).ToString("dd/MM/yyyy");
                        }
                    }
                   
                    }

                    if (dtJou.Columns[p].ColumnName == "Narration")
                    {
                        if (dtJou.Rows[i][p].ToString() != "")
                        {
                        ndr["Narration"] = "[" + dtJou.Rows[i][p].ToString() + "]";
                        }
                    }
                }
                // Blanks the side that does not apply, so a cash receipt shows only the debit
                // amount and a cash payment only the credit amount.
                if  (ndr["DebitId"].ToString() == General.CashLedger.ToString()  )
                {
                    ndr["PayAmount"] = DBNull.Value;
                }
                if (ndr["CreditId"].ToString() == General.CashLedger.ToString())
                {
                    ndr["RecAmount"] = DBNull.Value;
                }
                  
                // The number column stays empty when "None" is chosen. It holds a running serial
                // 1, 2, 3... for "Sl No.", or the stored journal id for "Jou. No".
                ndr["JouID"] = DBNull.Value;
                if (rdSlno.Checked == true)
                {
                    ndr["JouID"] = i + 1;
                }

                if (rd_jouno.Checked == true)
                {
                    ndr["JouID"] = dtJou.Rows[i]["JouId"].ToString();
                }
               
                // The institution id goes into Slno only when "Include Institute No" is ticked.
                if (chk_sh.Checked == true)
                {
                    ndr["Slno"] = dtJou.Rows[i]["InstId"].ToString();
                }

                dtde.Rows.Add(ndr);
            }
            DataTable dtd;
            dtd = new reportdata.DtDaybookDetDataTable();
            DataRow ndr1 = dtd.NewRow();
            ndr1["TotRec"] = General.NumFormat(Tr.ToString());
            ndr1["TotPay"] = General.NumFormat(Tp.ToString());
            // Adds the opening balance to the receipt side to give the grand total of receipts.
            Tr = Tr + Rcl;
            if (Rcl != 0)
            {
                ndr1["RecOP"] = General.NumFormat(Rcl.ToString());
            }
            decimal C;
            // The closing balance C is whatever makes payments equal receipts, so both grand
            // totals come out the same. For example, opening 100, receipts 500 and payments 300
            // give Tr = 600, C = 300 and Tp = 600.
            C = Tr - Tp;
            Tp = Tp + C;
            if (C != 0)
            {
                ndr1["PayCl"] = General.NumFormat(C.ToString());
            }
          
            ndr1["FinTotRec"] = General.NumFormat(Tr.ToString());
            ndr1["FinTotPay"] = General.NumFormat(Tp.ToString());
            dtd.Rows.Add(ndr1);
            // The names set here are the ones btnpreview_Click looks up and that rptDayBookall is
            // bound to.
            DataSet ds = new DataSet();
            dtd.TableName = "DtDaybookDet";
            dlist.TableName = "Institution";
            dtde.TableName = "DayBook";
            ds.Tables.Add(dtd);
            ds.Tables.Add(dtde);
            ds.Tables.Add(dlist);


            return ds;
        }
    }
}
