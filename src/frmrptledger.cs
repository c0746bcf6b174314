/*
 * Collects institution and ledger selections and a date range, builds a four-table DataSet of
 * ledger entries and per-ledger totals, and shows it either as a report in a viewer form or as a
 * fixed-width plain-text preview. GetDetails is the shared path: the Print and Preview buttons
 * both call it and stop when it returns a DataSet with no tables, which is how each of its
 * validation failures is signalled after it shows its own message. The entries, totals and
 * ledger-list tables all carry LedgerId, and the preview walks the ledger list and selects the
 * matching rows from the other tables. Keyboard and mouse handlers on the two checked lists toggle
 * items, using digit buffers and last-clicked indexes kept in fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalreNor
{
	public class frmrptledger :Form
	{
		#region Designer

		/// <summary>
		/// Designer container that owns toolTip1; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private CheckBox chk_sh;
        private RadioButton Rd_non;
        private RadioButton rd_jouno;
        private Label lbl_dtto;
        private Label lbl_dtfr;
        private DateTimePicker Dt_to;
        private DateTimePicker dt_frm;
        private Button bt_selectnon;
        private Button bt_selectAll;
        private CheckedListBox chk_inst;
        private Button bt_selnon;
        private Button vt_ledselall;
        private CheckedListBox chk_ledghead;
        private Button Bt_submit;
        private RadioButton rdSlno;
        private Label lbl_shop;
        private Label label2;
        private Label lbl_page;
        private TextBox txt_page;
        private CheckBox Chkpgno;
        private ToolTip toolTip1;
        private Button btnpreview;
        private CheckBox chkline;
        private CheckBox chknar;
		#endregion

		#region Package Methods
		public frmrptledger()
		{
			InitializeComponent();
		}
		#endregion

		#region intializer
		/// <summary>
		/// Data-access object behind every list, id table and report query on this form.
		/// </summary>
		private AccountsGen acc = new AccountsGen();
        #endregion
      
		#region Page events
		/// <summary>
		/// Limits both pickers to the General start and end dates, then binds the two lists so each
		/// item's value is its id, which GetDetails and the KeyPress handlers rely on.
		/// </summary>
		private void Frm_ledgerreport_Load(object sender, System.EventArgs e)
        {
            
			dt_frm.MinDate = General.StartDate;
            dt_frm.MaxDate = General.Enddate;

			Dt_to.MinDate = General.StartDate;
			Dt_to.MaxDate = General.Enddate;

			// InstId as ValueMember lets chk_inst_KeyPress select an item by typing its id, and
			// GetDetails reads the same column from the checked rows.
			chk_inst.DataSource = acc.GetInstList();
			chk_inst.ValueMember = "InstId";
			chk_inst.DisplayMember  = "InstName";

			chk_ledghead.DataSource = acc.GetLedgerList();
			chk_ledghead.ValueMember = "LedgerID";
			chk_ledghead.DisplayMember = "LedgerName";
            txt_page.Visible = false;
            lbl_page.Visible = false;
            // Chkpgno starts unchecked, so this call shows the page box again with "1", overriding
            // the two lines above.
            Chkpgno_CheckedChanged(Chkpgno, new EventArgs());
        }

		/// <summary>
		/// Checks every institution; the next three handlers do the same for clearing institutions
		/// and for checking or clearing ledgers.
		/// </summary>
		private void bt_selectAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < chk_inst.Items.Count; i++)
			{
				chk_inst.SetItemChecked(i,true);
			}
			
		}

		private void bt_selectnon_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < chk_inst.Items.Count; i++)
			{
				chk_inst.SetItemChecked(i,false);
			}
		}

		private void vt_ledselall_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < chk_ledghead.Items.Count; i++)
			{
				chk_ledghead.SetItemChecked(i,true);
			}
		}

		private void bt_selnon_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < chk_ledghead.Items.Count; i++)
			{
				chk_ledghead.SetItemChecked(i,false);
			}
		}

		/// <summary>
		/// GetDetails has already shown a message when it returns no tables, so the handler just
		/// returns.
		/// </summary>
		private void Bt_submit_Click(object sender, System.EventArgs e)
        {
            DataSet Ds = GetDetails();
            if (Ds.Tables.Count <= 0)
            {
                return;
            }
			frmAccCyrview  CView = new frmAccCyrview();
			// Sharing this form's MDI parent makes the viewer open as a sibling child window.
			CView.MdiParent =this.MdiParent;

			rptLedger rptledger = new rptLedger();
			rptledger.SetDataSource(Ds);
			CView.Text = "Ledger Report";

			CView.Cryviwer.ReportSource = rptledger;
			CView.Activate();
			CView.Show();

            return;
        }
		/// <summary>
		/// Digits typed into chk_inst since the last Enter, used as an id to jump to; S1 does the
		/// same for chk_ledghead.
		/// </summary>
		private string S="";
		private string S1 = "";
		/// <summary>
		/// Digits build up an id in S; Enter selects the item with that value and flips its check,
		/// or flips the selected item when nothing was typed; Escape unchecks the selected item.
		/// Example: typing 1, 2, Enter selects the institution whose InstId is 12 and toggles it.
		/// </summary>
		private void chk_inst_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if(char.IsDigit(e.KeyChar)==true)
				{
					S +=e.KeyChar.ToString();
				}
				// Keys.Return converts to carriage return, the KeyChar that Enter produces.
				if(e.KeyChar==Convert.ToChar(System.Windows.Forms.Keys.Return))
				{
					if(S!="")
					{
						chk_inst.SelectedValue = S;
						if(chk_inst.SelectedIndex !=-1)
							if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
								chk_inst.SetItemChecked(chk_inst.SelectedIndex,false);
							else
								chk_inst.SetItemChecked(chk_inst.SelectedIndex,true);
						}
					else if(chk_inst.SelectedIndex !=-1)
						if (chk_inst.GetItemChecked(chk_inst.SelectedIndex))
							chk_inst.SetItemChecked(chk_inst.SelectedIndex,false);
						else
							chk_inst.SetItemChecked(chk_inst.SelectedIndex,true);
					// Cleared after every Enter, matched or not, so the next id starts fresh.
					S="";
				}
				if(e.KeyChar==Convert.ToChar(System.Windows.Forms.Keys.Escape))
				{
					if(chk_inst.SelectedIndex !=-1)
						chk_inst.SetItemChecked(chk_inst.SelectedIndex,false);
				}
			}
			catch
			{
				// Any exception while selecting discards the typed digits.
				S="";
			}

		}

		/// <summary>
		/// Same digit-buffer, Enter and Escape handling as chk_inst_KeyPress, using S1 and the
		/// LedgerId value.
		/// </summary>
		private void chk_ledghead_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if(char.IsDigit(e.KeyChar)==true)
				{
					S1 +=e.KeyChar.ToString();
				}
				if(e.KeyChar==Convert.ToChar(System.Windows.Forms.Keys.Return))
				{
					if(S1!="")
					{
						chk_ledghead.SelectedValue = S1;
						if(chk_ledghead.SelectedIndex !=-1)
							if (chk_ledghead.GetItemChecked(chk_ledghead.SelectedIndex))
								chk_ledghead.SetItemChecked(chk_ledghead.SelectedIndex,false);
							else
								chk_ledghead.SetItemChecked(chk_ledghead.SelectedIndex,true);


					}
					else if(chk_ledghead.SelectedIndex !=-1)
						if (chk_ledghead.GetItemChecked(chk_ledghead.SelectedIndex))
							chk_ledghead.SetItemChecked(chk_ledghead.SelectedIndex,false);
						else
							chk_ledghead.SetItemChecked(chk_ledghead.SelectedIndex,true);
					S1="";
				}
				if(e.KeyChar==Convert.ToChar(System.Windows.Forms.Keys.Escape))
				{
					if(chk_ledghead.SelectedIndex !=-1)
						chk_ledghead.SetItemChecked(chk_ledghead.SelectedIndex,false);
				}
			}
			catch
			{
				S1="";
			}
		}

		/// <summary>
		/// Index of the last clicked item in chk_inst; lastIndex1 serves chk_ledghead. -1 means no
		/// click yet.
		/// </summary>
		int lastIndex = -1;
		int lastIndex1 = -1;
		/// <summary>
		/// Flips the clicked item; on a repeat click on the same item a second Toggle cancels the
		/// first, leaving the change from that click to the CheckedListBox's own behaviour for an
		/// already selected item.
		/// </summary>
		private void chk_inst_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CheckedListBox clb = (CheckedListBox)sender;
			Toggle(clb);
			if (lastIndex == clb.SelectedIndex)
			{
				Toggle(clb);
			}
			lastIndex = clb.SelectedIndex;
		}

		/// <summary>
		/// Does nothing when no item is selected, so clicks on empty space change nothing.
		/// </summary>
		void Toggle(CheckedListBox clb)
		{
			if (clb.SelectedIndex < 0) return;
			clb.SetItemChecked(clb.SelectedIndex, !clb.GetItemChecked(clb.SelectedIndex));
		}
        #endregion

        /// <summary>
        /// Checked means Page X of Y numbering, so the start-page box is hidden; unchecked shows it
        /// reset to "1". GetDetails writes -1 to Pagenum when this is checked.
        /// </summary>
        private void Chkpgno_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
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
        /// KeyPreview is on, so the form sees keys first: Enter or End moves focus forward like
        /// Tab, except in the two checked lists where Enter is left to their KeyPress toggling, and
        /// Home moves focus backward.
        /// </summary>
        private void frmrptledger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter || e.KeyData == Keys.End)
            {
                if (chk_inst.Focused)
                {
                    return;
                }
                if (chk_ledghead.Focused)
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
        /// Writes the report as fixed-width text to the file named by General.GetFileName, one
        /// block per ledger with a centred header, one line per entry, wrapped narration and a
        /// totals section, then loads the file into the preview form.
        /// </summary>
        private void btnpreview_Click(object sender, EventArgs e)
        {
            DataSet Ds = GetDetails();
            if (Ds.Tables.Count <= 0)
            {
                return;
            }

            string S = General.GetFileName();
            FileInfo fil = new FileInfo(S);
            // CreateText overwrites any existing file of that name.
            TextWriter TRtf = fil.CreateText();


            DataTable Dinst = Ds.Tables["Institution"];
            DataTable Drptdet = Ds.Tables["Ledgerrptdet"];
            DataTable Drptrpt = Ds.Tables["LedgerRpt"];
            DataTable ldgr = Ds.Tables["Ledgers"];
                
            for (int istr = 0; istr < ldgr.Rows.Count; istr++)
            {
                TRtf.WriteLine("");
                TRtf.WriteLine("");
                // Centres text in 89 columns after a one-space margin. Example: a 29-character
                // title gets (89-29)/2 = 30 spaces.
                string S1 =Dinst.Rows[0]["Title"].ToString();
                TRtf.WriteLine(" " + new string(' ',(89- S1.Length)/2) + S1);
                S1 = Dinst.Rows[0]["Place"].ToString();
                TRtf.WriteLine(" " + new string(' ',(89- S1.Length)/2) + S1);
                S1 = Dinst.Rows[0]["State"].ToString();
                TRtf.WriteLine(" " + new string(' ',(89- S1.Length)/2) + S1);
                S1 = "Ledger:  "+ldgr.Rows[istr]["LedgerName"].ToString();
                TRtf.WriteLine(" " + new string(' ', (89 - S1.Length) / 2) + S1);
                S1 = "From " + dt_frm.Text + "   ---> To " + Dt_to.Text;
                TRtf.WriteLine(" " + new string(' ', (89 - S1.Length) / 2) + S1);
                TRtf.WriteLine(" " + new string('-',89));
                TRtf.WriteLine(" Jo.No Inst   Date      Account name                             Debit Rs.      Credit Rs.");
                TRtf.WriteLine(" " + new string('-',89));
                int idr=0;
                string Sldnm="";
                string Sdt = "";
                string Snarr = "";

                #region ledgers
                // Entries for this ledger only; the id is compared as a quoted string.
                DataRow[] Dr=Drptrpt.Select("LedgerId='" + ldgr.Rows[istr]["Ledgerid"].ToString() + "'");

                for (idr = 0; idr < Dr.Length; idr++)
                {
                    // Journal id right-aligned in 6 columns and institution id in 3. Example:
                    // JouiD 45 gives four spaces then 45; when None was chosen the id is null and
                    // prints as 6 spaces.
                    Sdt = new string(' ', 6 - Dr[idr]["JouiD"].ToString().Length) + Dr[idr]["JouiD"].ToString() + " " + new string(' ', 3 - (Dr[idr]["InstID"]).ToString().Length) + Dr[idr]["InstID"].ToString()+" ";
                    Sldnm = Dr[idr]["OthLedger"].ToString();
                    // The account name is cut to 29 and padded to 30 so the amount columns line
                    // up.
                    if(Sldnm.Length >29)
                        Sldnm =Sldnm.Substring(0,29);

                    // A row with a receipt amount prints as "To" with the amount ending at column
                    // 16 of the amount area; otherwise it prints as "By" with the payment pushed
                    // to 33, under the credit heading.
                    if (Dr[idr]["RecAmount"].ToString() != "")
                    {
                        TRtf.WriteLine(Sdt + Convert.ToDateTime(Dr[idr]["JouDate"]).ToString(General.CommaStyle == 2 ? "dd-MMM-yyyy" : "dd/MM/yyyy") + " To " + Sldnm + new string(' ', 30 - Sldnm.Length) + " " + General.AlignRight(Dr[idr]["RecAmount"].ToString(),16) );
                    }
                    else
                    {
                        TRtf.WriteLine(Sdt + Convert.ToDateTime(Dr[idr]["JouDate"]).ToString(General.CommaStyle == 2 ? "dd-MMM-yyyy" : "dd/MM/yyyy") + " By " + Sldnm + new string(' ', 30 - Sldnm.Length) + " " + General.AlignRight(Dr[idr]["PayAmount"].ToString(),33));
                    }



                    if (Dr[idr]["Narration"].ToString() != "")
                        Snarr = Dr[idr]["Narration"].ToString();
                    else
                        Snarr = "";
                    // Wraps narration over 33 characters at the first space at or after index 31,
                    // or cuts at 31 when there is none; IndexOf returns -1 then, so pose <= 0 only
                    // means not found. Example: 40 characters with a space at 35 give a
                    // 35-character line and a 5-character remainder, each indented 23.
                    int pose = 0;
                    while (Snarr.Length >33)
                    {
                        pose = Snarr.IndexOf(' ', 31);
                        if(pose <=0)
                            pose= 31;
                        TRtf.WriteLine(new string(' ', 23) + Snarr.Substring(0, pose));
                        Snarr = Snarr.Substring(pose);

                    }
                    if(Snarr.Length >0)
                        TRtf.WriteLine(new string(' ', 23) + Snarr);
                    // With lines on, a rule follows every entry; otherwise one rule follows the
                    // whole ledger.
                    if(chkline.Checked)
                     TRtf.WriteLine(" " + new string('-', 89));
                     
                }
                if(!chkline.Checked)
                    TRtf.WriteLine(" " + new string('-', 89));
                #endregion

                #region ledger  details
                // Totals row for this ledger from Ledgerrptdet; without one the block is replaced
                // by an error line.
                DataRow[] DrPash=Drptdet.Select("LedgerId='" + ldgr.Rows[istr]["Ledgerid"].ToString() + "'");
                if (DrPash.Length != 0)
                {
                    TRtf.WriteLine(new string(' ', 31) + "         Total   " + General.AlignRight(DrPash[0]["TotRec"].ToString(), 25) + General.AlignRight(DrPash[0]["TotPay"].ToString(), 17));
                    TRtf.WriteLine(" " + new string('-', 89));
                    TRtf.WriteLine(new string(' ', 25) +"   Opening Balance" +new string(' ',14) + General.AlignRight(DrPash[0]["RecOpAmt"].ToString(), 16) + General.AlignRight(DrPash[0]["PayOpAmt"].ToString(), 17));
                    if(chkline.Checked)
                        TRtf.WriteLine(" " + new string('-', 89));
                    TRtf.WriteLine(new string(' ', 23) + "        Closing Balance" + new string(' ',11)+ General.AlignRight(DrPash[0]["RecClAmt"].ToString(), 16) + General.AlignRight(DrPash[0]["PayClAmt"].ToString(), 17));
                    TRtf.WriteLine(" " + new string('-', 89));
                    TRtf.WriteLine(new string(' ', 31) + "   Grand Total   " + General.AlignRight(DrPash[0]["FinReTot"].ToString(), 25) + General.AlignRight(DrPash[0]["FinPayTot"].ToString(), 17));
                    TRtf.WriteLine(" " + new string('=', 89));
                }
                else
                    TRtf.WriteLine("Total in Error");
                #endregion

                TRtf.WriteLine("");
                TRtf.WriteLine("");
                TRtf.WriteLine("                            ******************     ");
                TRtf.WriteLine("");
                TRtf.WriteLine("");
            }

            // Closing flushes the writer before the file is read back.
            TRtf.Close();

            Frm_Preview PrvTxt = new Frm_Preview();
            PrvTxt.Text = "Ledger Report";
            // Loaded as plain text so the preview keeps the column spacing.
            PrvTxt.txtrtf.LoadFile(S, RichTextBoxStreamType.PlainText);
            PrvTxt.MdiParent = this.MdiParent;
            PrvTxt.Activate();
            PrvTxt.Show();
        }

        /// <summary>
        /// Same click toggling as chk_inst_MouseClick, using lastIndex1.
        /// </summary>
        private void chk_ledghead_MouseClick(object sender, MouseEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            Toggle(clb);
            if (lastIndex1 == clb.SelectedIndex)
            {
                Toggle(clb);
            }
            lastIndex1 = clb.SelectedIndex;
        }
        /// <summary>
        /// Turns the checked lists into id tables, fetches opening balances and entries per ledger,
        /// renumbers journal ids, computes each ledger's totals and closing balance, and copies
        /// entries into a typed table with formatted strings. Each failed check shows a message and
        /// returns a DataSet with no tables.
        /// </summary>
        private DataSet GetDetails()
        {
            // EmptyIdVal supplies an id table with an IdVal column, used once for institutions and
            // once for ledgers.
            DataTable Dids = acc.EmptyIdVal(),Dldg;

            foreach (DataRowView Drow in chk_inst.CheckedItems)
            {
                DataRow Dr = Drow.Row;

                DataRow Drnew = Dids.NewRow();
                Drnew["IdVal"] = Dr["InstId"];
                Dids.Rows.Add(Drnew);
            }
            if (Dids.Rows.Count <= 0)
            {
                MessageBox.Show("Institution is not selected");
                return new DataSet();
            }

            Dldg = acc.EmptyIdVal();
            foreach (DataRowView Drow in chk_ledghead.CheckedItems)
            {
                DataRow Dr = Drow.Row;

                DataRow Drnew = Dldg.NewRow();
                Drnew["idval"] = Dr["LedgerId"];
                // The cash ledger is left out even when checked, so checking only it leads to
                // "Ledger is not selected".
                if (Drnew["idval"].ToString() != General.CashLedger.ToString())
                {
                    Dldg.Rows.Add(Drnew);
                }
            }
            if (Dldg.Rows.Count <= 0)
            {
                MessageBox.Show("Ledger is not selected");
                return new DataSet();
            }

            DataTable DtList = acc.GetLedgerRptList(Dids, Dldg);
            if (DtList.Rows.Count <= 0)
            {
                MessageBox.Show("No Ledgers found");
                return new DataSet();
            }


            // The first ledger seeds DtOp and DtRpt; the loop below merges every other ledger into
            // them.
            DataTable DtOp = acc.GetLedgerOpBalance(dt_frm.Value,DtList.Rows[0]["LedgerId"].ToString(), Dids);
            DataTable DtRpt = acc.GetLedgerRpt(Dids,DtList.Rows[0]["LedgerId"].ToString(), dt_frm.Value, Dt_to.Value);

            // Sl No replaces JouID with a 1-based position counted within each ledger, since each
            // ledger's rows are numbered before merging; None clears it; Jou. No keeps the stored
            // number.
            for (int irr = 0; irr < DtRpt.Rows.Count; irr++)
            {
                if (rdSlno.Checked)
                    DtRpt.Rows[irr]["JouID"] = irr + 1;
                if (Rd_non.Checked)
                    DtRpt.Rows[irr]["JouID"] = System.DBNull.Value;
            }
            
            // Non-numeric or non-positive page numbers become "1". Example: "abc" fails TryParse,
            // leaves 0, and is reset.
            int Ichk = 0;
            int.TryParse(txt_page.Text, out Ichk);
            if (Ichk <= 0)
            {
                txt_page.Text = "1";
            }

            for (int i = 1; i < DtList.Rows.Count;i++ )
            {
                DtOp.Merge(acc.GetLedgerOpBalance(dt_frm.Value, DtList.Rows[i]["LedgerId"].ToString(), Dids));
                DataTable Drpt = acc.GetLedgerRpt(Dids, DtList.Rows[i]["LedgerId"].ToString(), dt_frm.Value, Dt_to.Value);
                for (int irr = 0; irr < Drpt.Rows.Count; irr++)
                {
                    if (rdSlno.Checked)
                        Drpt.Rows[irr]["JouID"] = irr + 1;
                    if (Rd_non.Checked)
                        Drpt.Rows[irr]["JouID"] = System.DBNull.Value;
                }
                DtRpt.Merge(Drpt);
            }

            DataTable dt = new reportdata.LedgerrptdetDataTable();


            DataTable DInst = acc.getRptInst(Dids);
            if(DInst.Rows.Count<=0)
            {
                MessageBox.Show("Instituion not found / Error");
                return new DataSet();
            }
           
           
            // Only row 0 of the institution table gets the subtitle, page setting and line flag.
            // Pagenum is -1 for Page X of Y, and isline is "0" when lines are on, "1" otherwise.
            DInst.Rows[0]["RptSubTitle"] ="From " + dt_frm.Text + "   ---> To " + Dt_to.Text;
            DInst.Rows[0]["Pagenum"] = (Chkpgno.Checked ? "-1":txt_page.Text);
            DInst.Rows[0]["isline"] = (chkline.Checked ? "0" : "1");
           
           
           for (int i = 0; i < DtList.Rows.Count;i++ )
           {
               DataRow Dr =dt.NewRow();
               Dr["Ledgerid"]=DtList.Rows[i]["Ledgerid"].ToString();
               Dr["LadgerName"] = DtList.Rows[i]["LedgerName"].ToString();
               decimal DTBal = 0;
               // Sums this ledger's opening rows, subtracting type C and adding every other type.
               // Example: D 500 and C 800 give -300, stored as PayOpAmt 300; a zero balance sets
               // neither column.
               for(int iop=0;iop<DtOp.Select("LedgerId="+ DtList.Rows[i]["Ledgerid"].ToString()).Length;iop++)
               {
                      if (DtOp.Select("LedgerId=" + DtList.Rows[i]["Ledgerid"].ToString())[iop]["OpType"].ToString() == "C")
                       DTBal = DTBal -Convert.ToDecimal(DtOp.Select("LedgerId=" + DtList.Rows[i]["Ledgerid"].ToString())[iop]["OpAmt"].ToString());
                   else
                      DTBal = DTBal +Convert.ToDecimal(DtOp.Select("LedgerId=" + DtList.Rows[i]["Ledgerid"].ToString())[iop]["OpAmt"].ToString());
               }

               if(DTBal >0)
               {
                    Dr["RecOpAmt"] = General.NumFormat(DTBal.ToString(),0,true);
               }
               else if(DTBal !=0)
               {
                     Dr["PayOpAmt"] =General.NumFormat( Math.Abs(DTBal).ToString(),0,true); 
               }

               decimal Dsum = 0;
               decimal DPsum = 0;
               decimal DBal = 0;
               // A ledger with no entries gives a null sum, whose empty text fails TryParse and
               // leaves the total at 0.
               decimal.TryParse(DtRpt.Compute("sum(RecAmount)","LedgerId=" + DtList.Rows[i]["Ledgerid"].ToString()).ToString(),out Dsum);

               decimal.TryParse(DtRpt.Compute("sum(PayAmount)", "LedgerId=" + DtList.Rows[i]["Ledgerid"].ToString()).ToString(),out DPsum);

               Dr["TotRec"] = General.NumFormat(Dsum.ToString(),0,true);
               Dr["TotPay"] = General.NumFormat(DPsum.ToString(), 0, true);             

               // The opening balance joins the side it belongs to: positive to receipts, negative
               // as its absolute value to payments.
               if (DTBal > 0)
               {
                   Dsum = Dsum + DTBal;
               }
               else
               {
                   DPsum = DPsum + Math.Abs(DTBal);
               }

               // The closing balance goes on the smaller side, so both grand totals equal the
               // larger sum. Example: receipts 1300 and payments 1000 give both totals 1300 and
               // PayClAmt 300; equal sums set no closing amount.
               if (Dsum > DPsum)
               {
                   Dr["FinPayTot"] = General.NumFormat((DPsum + Dsum - DPsum).ToString(), 0, true);
                   Dr["FinReTot"] = General.NumFormat(Dsum.ToString(), 0, true);
                   if (Dsum != DPsum)
                   {
                       Dr["PayClAmt"] = General.NumFormat((Dsum - DPsum).ToString(), 0, true);
                   }
               }
               else
               {
                   Dr["FinPayTot"] = General.NumFormat((DPsum).ToString(), 0, true); ;
                   Dr["FinReTot"] = General.NumFormat((Dsum + DPsum - Dsum).ToString(), 0, true); ;
                   if (Dsum != DPsum)
                   {
                       Dr["RecClAmt"] = General.NumFormat((DPsum - Dsum).ToString(), 0, true); ;
                   }
               }
                     
               dt.Rows.Add(Dr);
           }


            reportdata.LedgerRptDataTable dtledgerrpt = new reportdata.LedgerRptDataTable();

            // Copies every column by name into the typed LedgerRpt table, then replaces amounts
            // with formatted text, adds StrDate, and brackets narration or blanks it when
            // narration is off.
            for (int i = 0; i < DtRpt.Rows.Count; i++)
            {
                DataRow Dr = dtledgerrpt.NewRow();
                for (int j = 0; j < DtRpt.Columns.Count; j++)
                {
                    Dr[DtRpt.Columns[j].ColumnName] = DtRpt.Rows[i][DtRpt.Columns[j].ColumnName];
                    if (DtRpt.Columns[j].ColumnName == "RecAmount" &&
                        DtRpt.Rows[i][j].ToString() != "")
                    {
                        Dr["RecAmount"] = General.NumFormat(DtRpt.Rows[i][j].ToString(),0,true);
                    }
                    if (DtRpt.Columns[j].ColumnName == "PayAmount" &&
                        DtRpt.Rows[i][j].ToString() != "")
                    {
                        Dr["PayAmount"] = General.NumFormat(DtRpt.Rows[i][j].ToString(), 0, true);
                    }
                    if (DtRpt.Columns[j].ColumnName == "JouDate" &&
                        DtRpt.Rows[i][j].ToString() != "")
                    {
                        if (General.CommaStyle == 2)
                        {
                            Dr["StrDate"] = ((DateTime)DtRpt.Rows[i][j]).ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            Dr["StrDate"] = ((DateTime)DtRpt.Rows[i][j]).ToString("dd/MM/yyyy");
                        }
                    }

                    if (chknar.Checked)
                    {
                        if (DtRpt.Columns[j].ColumnName == "Narration" &&
                            DtRpt.Rows[i][j].ToString() != "")
                        {
                            Dr["Narration"] = "[" +DtRpt.Rows[i][j].ToString()+ "]";
                        }
                    }
                    else
                        Dr["Narration"] = "";


                }

                // With Include Institution No checked, Slno carries the entry's institution id.
                if (chk_sh.Checked)
                {
                    Dr["Slno"] = DtRpt.Rows[i]["InstId"].ToString();
                }
                    
                dtledgerrpt.Rows.Add(Dr);
            }

            // btnpreview finds the tables by these names.
            dtledgerrpt.TableName = "LedgerRpt";
            DInst.TableName = "Institution";
            dt.TableName = "Ledgerrptdet";
            DtList.TableName = "Ledgers";
            DataSet Ds = new DataSet();
            Ds.Tables.Add(DInst);
            Ds.Tables.Add(dtledgerrpt);
            Ds.Tables.Add(dt);
            Ds.Tables.Add(DtList);

            return Ds;
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposes the designer container when called from Dispose(), not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: Jou. No, Line between and Include Narration start selected, and
		/// KeyPreview lets frmrptledger_KeyDown see keys before the focused control.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.chk_sh = new System.Windows.Forms.CheckBox();
            this.Rd_non = new System.Windows.Forms.RadioButton();
            this.rd_jouno = new System.Windows.Forms.RadioButton();
            this.lbl_dtto = new System.Windows.Forms.Label();
            this.lbl_dtfr = new System.Windows.Forms.Label();
            this.Dt_to = new System.Windows.Forms.DateTimePicker();
            this.dt_frm = new System.Windows.Forms.DateTimePicker();
            this.bt_selectnon = new System.Windows.Forms.Button();
            this.bt_selectAll = new System.Windows.Forms.Button();
            this.chk_inst = new System.Windows.Forms.CheckedListBox();
            this.bt_selnon = new System.Windows.Forms.Button();
            this.vt_ledselall = new System.Windows.Forms.Button();
            this.chk_ledghead = new System.Windows.Forms.CheckedListBox();
            this.Bt_submit = new System.Windows.Forms.Button();
            this.rdSlno = new System.Windows.Forms.RadioButton();
            this.lbl_shop = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_page = new System.Windows.Forms.Label();
            this.txt_page = new System.Windows.Forms.TextBox();
            this.Chkpgno = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnpreview = new System.Windows.Forms.Button();
            this.chkline = new System.Windows.Forms.CheckBox();
            this.chknar = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chk_sh
            // 
            this.chk_sh.AutoSize = true;
            this.chk_sh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chk_sh.Location = new System.Drawing.Point(33, 484);
            this.chk_sh.Margin = new System.Windows.Forms.Padding(4);
            this.chk_sh.Name = "chk_sh";
            this.chk_sh.Size = new System.Drawing.Size(148, 20);
            this.chk_sh.TabIndex = 11;
            this.chk_sh.Text = "Include Institution No";
            this.chk_sh.UseVisualStyleBackColor = true;
            // 
            // Rd_non
            // 
            this.Rd_non.AutoSize = true;
            this.Rd_non.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Rd_non.Location = new System.Drawing.Point(183, 454);
            this.Rd_non.Margin = new System.Windows.Forms.Padding(4);
            this.Rd_non.Name = "Rd_non";
            this.Rd_non.Size = new System.Drawing.Size(59, 20);
            this.Rd_non.TabIndex = 10;
            this.Rd_non.Text = "None";
            this.Rd_non.UseVisualStyleBackColor = true;
            // 
            // rd_jouno
            // 
            this.rd_jouno.AutoSize = true;
            this.rd_jouno.Checked = true;
            this.rd_jouno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.rd_jouno.Location = new System.Drawing.Point(31, 454);
            this.rd_jouno.Margin = new System.Windows.Forms.Padding(4);
            this.rd_jouno.Name = "rd_jouno";
            this.rd_jouno.Size = new System.Drawing.Size(72, 20);
            this.rd_jouno.TabIndex = 8;
            this.rd_jouno.TabStop = true;
            this.rd_jouno.Text = "Jou. No";
            this.rd_jouno.UseVisualStyleBackColor = true;
            // 
            // lbl_dtto
            // 
            this.lbl_dtto.AutoSize = true;
            this.lbl_dtto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_dtto.Location = new System.Drawing.Point(269, 428);
            this.lbl_dtto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_dtto.Name = "lbl_dtto";
            this.lbl_dtto.Size = new System.Drawing.Size(57, 16);
            this.lbl_dtto.TabIndex = 2;
            this.lbl_dtto.Text = "Date To";
            // 
            // lbl_dtfr
            // 
            this.lbl_dtfr.AutoSize = true;
            this.lbl_dtfr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_dtfr.Location = new System.Drawing.Point(27, 428);
            this.lbl_dtfr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_dtfr.Name = "lbl_dtfr";
            this.lbl_dtfr.Size = new System.Drawing.Size(71, 16);
            this.lbl_dtfr.TabIndex = 13;
            this.lbl_dtfr.Text = "Date From";
            // 
            // Dt_to
            // 
            this.Dt_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Dt_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Dt_to.Location = new System.Drawing.Point(334, 425);
            this.Dt_to.Margin = new System.Windows.Forms.Padding(4);
            this.Dt_to.Name = "Dt_to";
            this.Dt_to.Size = new System.Drawing.Size(129, 22);
            this.Dt_to.TabIndex = 7;
            // 
            // dt_frm
            // 
            this.dt_frm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dt_frm.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_frm.Location = new System.Drawing.Point(102, 425);
            this.dt_frm.Margin = new System.Windows.Forms.Padding(4);
            this.dt_frm.Name = "dt_frm";
            this.dt_frm.Size = new System.Drawing.Size(128, 22);
            this.dt_frm.TabIndex = 6;
            // 
            // bt_selectnon
            // 
            this.bt_selectnon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.bt_selectnon.Location = new System.Drawing.Point(471, 87);
            this.bt_selectnon.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selectnon.Name = "bt_selectnon";
            this.bt_selectnon.Size = new System.Drawing.Size(66, 32);
            this.bt_selectnon.TabIndex = 3;
            this.bt_selectnon.Text = "&None";
            this.toolTip1.SetToolTip(this.bt_selectnon, "Clear Institution (Alt +A)");
            this.bt_selectnon.UseVisualStyleBackColor = true;
            this.bt_selectnon.Click += new System.EventHandler(this.bt_selectnon_Click);
            // 
            // bt_selectAll
            // 
            this.bt_selectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.bt_selectAll.Location = new System.Drawing.Point(471, 47);
            this.bt_selectAll.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selectAll.Name = "bt_selectAll";
            this.bt_selectAll.Size = new System.Drawing.Size(66, 32);
            this.bt_selectAll.TabIndex = 2;
            this.bt_selectAll.Text = "&All";
            this.toolTip1.SetToolTip(this.bt_selectAll, "Select Institution (Alt +A)");
            this.bt_selectAll.UseVisualStyleBackColor = true;
            this.bt_selectAll.Click += new System.EventHandler(this.bt_selectAll_Click);
            // 
            // chk_inst
            // 
            this.chk_inst.Font = new System.Drawing.Font("Courier New", 14.25F);
            this.chk_inst.FormattingEnabled = true;
            this.chk_inst.HorizontalScrollbar = true;
            this.chk_inst.Location = new System.Drawing.Point(29, 22);
            this.chk_inst.Margin = new System.Windows.Forms.Padding(4);
            this.chk_inst.Name = "chk_inst";
            this.chk_inst.Size = new System.Drawing.Size(434, 124);
            this.chk_inst.TabIndex = 0;
            this.chk_inst.ThreeDCheckBoxes = true;
            this.chk_inst.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_inst_MouseClick);
            this.chk_inst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chk_inst_KeyPress);
            // 
            // bt_selnon
            // 
            this.bt_selnon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.bt_selnon.Location = new System.Drawing.Point(473, 242);
            this.bt_selnon.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selnon.Name = "bt_selnon";
            this.bt_selnon.Size = new System.Drawing.Size(66, 32);
            this.bt_selnon.TabIndex = 5;
            this.bt_selnon.Text = "N&one";
            this.toolTip1.SetToolTip(this.bt_selnon, "Clear Ledger (Alt +0)");
            this.bt_selnon.UseVisualStyleBackColor = true;
            this.bt_selnon.Click += new System.EventHandler(this.bt_selnon_Click);
            // 
            // vt_ledselall
            // 
            this.vt_ledselall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.vt_ledselall.Location = new System.Drawing.Point(473, 202);
            this.vt_ledselall.Margin = new System.Windows.Forms.Padding(4);
            this.vt_ledselall.Name = "vt_ledselall";
            this.vt_ledselall.Size = new System.Drawing.Size(66, 32);
            this.vt_ledselall.TabIndex = 4;
            this.vt_ledselall.Text = "A&ll";
            this.toolTip1.SetToolTip(this.vt_ledselall, "Select Ledger (Alt +L)");
            this.vt_ledselall.UseVisualStyleBackColor = true;
            this.vt_ledselall.Click += new System.EventHandler(this.vt_ledselall_Click);
            // 
            // chk_ledghead
            // 
            this.chk_ledghead.Font = new System.Drawing.Font("Courier New", 14.25F);
            this.chk_ledghead.FormattingEnabled = true;
            this.chk_ledghead.HorizontalScrollbar = true;
            this.chk_ledghead.Location = new System.Drawing.Point(27, 172);
            this.chk_ledghead.Margin = new System.Windows.Forms.Padding(4);
            this.chk_ledghead.Name = "chk_ledghead";
            this.chk_ledghead.Size = new System.Drawing.Size(436, 244);
            this.chk_ledghead.TabIndex = 1;
            this.chk_ledghead.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_ledghead_MouseClick);
            this.chk_ledghead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chk_ledghead_KeyPress);
            // 
            // Bt_submit
            // 
            this.Bt_submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.Bt_submit.Location = new System.Drawing.Point(260, 511);
            this.Bt_submit.Margin = new System.Windows.Forms.Padding(4);
            this.Bt_submit.Name = "Bt_submit";
            this.Bt_submit.Size = new System.Drawing.Size(144, 32);
            this.Bt_submit.TabIndex = 13;
            this.Bt_submit.Text = "&Print";
            this.Bt_submit.UseVisualStyleBackColor = true;
            this.Bt_submit.Click += new System.EventHandler(this.Bt_submit_Click);
            // 
            // rdSlno
            // 
            this.rdSlno.AutoSize = true;
            this.rdSlno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.rdSlno.Location = new System.Drawing.Point(112, 454);
            this.rdSlno.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.rdSlno.Name = "rdSlno";
            this.rdSlno.Size = new System.Drawing.Size(62, 20);
            this.rdSlno.TabIndex = 9;
            this.rdSlno.Text = "Sl No.";
            this.rdSlno.UseVisualStyleBackColor = true;
            // 
            // lbl_shop
            // 
            this.lbl_shop.AutoSize = true;
            this.lbl_shop.Font = new System.Drawing.Font("Courier New", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lbl_shop.Location = new System.Drawing.Point(29, 2);
            this.lbl_shop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_shop.Name = "lbl_shop";
            this.lbl_shop.Size = new System.Drawing.Size(96, 16);
            this.lbl_shop.TabIndex = 21;
            this.lbl_shop.Text = "Institution";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Courier New", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label2.Location = new System.Drawing.Point(30, 152);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = "Ledger";
            // 
            // lbl_page
            // 
            this.lbl_page.AutoSize = true;
            this.lbl_page.Location = new System.Drawing.Point(381, 458);
            this.lbl_page.Name = "lbl_page";
            this.lbl_page.Size = new System.Drawing.Size(72, 16);
            this.lbl_page.TabIndex = 32;
            this.lbl_page.Text = "Page No.";
            // 
            // txt_page
            // 
            this.txt_page.Location = new System.Drawing.Point(449, 456);
            this.txt_page.Name = "txt_page";
            this.txt_page.Size = new System.Drawing.Size(28, 22);
            this.txt_page.TabIndex = 12;
            this.txt_page.Text = "1";
            // 
            // Chkpgno
            // 
            this.Chkpgno.AutoSize = true;
            this.Chkpgno.Location = new System.Drawing.Point(254, 456);
            this.Chkpgno.Name = "Chkpgno";
            this.Chkpgno.Size = new System.Drawing.Size(115, 20);
            this.Chkpgno.TabIndex = 11;
            this.Chkpgno.Text = "Page X of Y";
            this.Chkpgno.UseVisualStyleBackColor = true;
            this.Chkpgno.CheckedChanged += new System.EventHandler(this.Chkpgno_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnpreview
            // 
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnpreview.Location = new System.Drawing.Point(101, 511);
            this.btnpreview.Margin = new System.Windows.Forms.Padding(4);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(144, 32);
            this.btnpreview.TabIndex = 39;
            this.btnpreview.Text = "Pre&view";
            this.btnpreview.UseVisualStyleBackColor = true;
            this.btnpreview.Click += new System.EventHandler(this.btnpreview_Click);
            // 
            // chkline
            // 
            this.chkline.AutoSize = true;
            this.chkline.Checked = true;
            this.chkline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkline.Location = new System.Drawing.Point(346, 484);
            this.chkline.Name = "chkline";
            this.chkline.Size = new System.Drawing.Size(123, 20);
            this.chkline.TabIndex = 40;
            this.chkline.Text = "Line between";
            this.chkline.UseVisualStyleBackColor = true;
            // 
            // chknar
            // 
            this.chknar.AutoSize = true;
            this.chknar.Checked = true;
            this.chknar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chknar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chknar.Location = new System.Drawing.Point(203, 484);
            this.chknar.Margin = new System.Windows.Forms.Padding(4);
            this.chknar.Name = "chknar";
            this.chknar.Size = new System.Drawing.Size(128, 20);
            this.chknar.TabIndex = 41;
            this.chknar.Text = "Include Narration";
            this.chknar.UseVisualStyleBackColor = true;
            // 
            // frmrptledger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 545);
            this.Controls.Add(this.txt_page);
            this.Controls.Add(this.chknar);
            this.Controls.Add(this.chkline);
            this.Controls.Add(this.btnpreview);
            this.Controls.Add(this.lbl_page);
            this.Controls.Add(this.Chkpgno);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_shop);
            this.Controls.Add(this.vt_ledselall);
            this.Controls.Add(this.bt_selnon);
            this.Controls.Add(this.bt_selectnon);
            this.Controls.Add(this.rdSlno);
            this.Controls.Add(this.chk_ledghead);
            this.Controls.Add(this.bt_selectAll);
            this.Controls.Add(this.Bt_submit);
            this.Controls.Add(this.chk_inst);
            this.Controls.Add(this.Rd_non);
            this.Controls.Add(this.rd_jouno);
            this.Controls.Add(this.chk_sh);
            this.Controls.Add(this.lbl_dtto);
            this.Controls.Add(this.lbl_dtfr);
            this.Controls.Add(this.Dt_to);
            this.Controls.Add(this.dt_frm);
            this.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmrptledger";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ledger Report";
            this.Load += new System.EventHandler(this.Frm_ledgerreport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmrptledger_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

	}
}
