namespace ZalreNor
{
    partial class frm_cashbook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnpreview = new System.Windows.Forms.Button();
            this.chkline = new System.Windows.Forms.CheckBox();
            this.lbl_page = new System.Windows.Forms.Label();
            this.txt_page = new System.Windows.Forms.TextBox();
            this.Chkpgno = new System.Windows.Forms.CheckBox();
            this.rdSlno = new System.Windows.Forms.RadioButton();
            this.Bt_submit = new System.Windows.Forms.Button();
            this.Rd_non = new System.Windows.Forms.RadioButton();
            this.rd_jouno = new System.Windows.Forms.RadioButton();
            this.chk_sh = new System.Windows.Forms.CheckBox();
            this.bt_selectnon = new System.Windows.Forms.Button();
            this.bt_selectAll = new System.Windows.Forms.Button();
            this.lbl_dtto = new System.Windows.Forms.Label();
            this.lbl_dtfr = new System.Windows.Forms.Label();
            this.Dt_to = new System.Windows.Forms.DateTimePicker();
            this.dt_frm = new System.Windows.Forms.DateTimePicker();
            this.chk_inst = new System.Windows.Forms.CheckedListBox();
            this.lbl_inst = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnpreview
            // 
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpreview.Location = new System.Drawing.Point(123, 345);
            this.btnpreview.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(139, 32);
            this.btnpreview.TabIndex = 60;
            this.btnpreview.Text = "Pre&view";
            this.btnpreview.UseVisualStyleBackColor = true;
            this.btnpreview.Click += new System.EventHandler(this.btnpreview_Click);
            // 
            // chkline
            // 
            this.chkline.AutoSize = true;
            this.chkline.Checked = true;
            this.chkline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkline.Location = new System.Drawing.Point(290, 292);
            this.chkline.Name = "chkline";
            this.chkline.Size = new System.Drawing.Size(90, 17);
            this.chkline.TabIndex = 59;
            this.chkline.Text = "Line between";
            this.chkline.UseVisualStyleBackColor = true;
            // 
            // lbl_page
            // 
            this.lbl_page.AutoSize = true;
            this.lbl_page.Location = new System.Drawing.Point(251, 321);
            this.lbl_page.Name = "lbl_page";
            this.lbl_page.Size = new System.Drawing.Size(82, 13);
            this.lbl_page.TabIndex = 58;
            this.lbl_page.Text = "Page Start With";
            // 
            // txt_page
            // 
            this.txt_page.Location = new System.Drawing.Point(415, 317);
            this.txt_page.Name = "txt_page";
            this.txt_page.Size = new System.Drawing.Size(48, 20);
            this.txt_page.TabIndex = 56;
            this.txt_page.Text = "1";
            // 
            // Chkpgno
            // 
            this.Chkpgno.AutoSize = true;
            this.Chkpgno.Location = new System.Drawing.Point(51, 321);
            this.Chkpgno.Name = "Chkpgno";
            this.Chkpgno.Size = new System.Drawing.Size(83, 17);
            this.Chkpgno.TabIndex = 55;
            this.Chkpgno.Text = "Page X of Y";
            this.Chkpgno.UseVisualStyleBackColor = true;
            this.Chkpgno.CheckedChanged += new System.EventHandler(this.Chkpgno_CheckedChanged);
            // 
            // rdSlno
            // 
            this.rdSlno.AutoSize = true;
            this.rdSlno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdSlno.Location = new System.Drawing.Point(194, 265);
            this.rdSlno.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.rdSlno.Name = "rdSlno";
            this.rdSlno.Size = new System.Drawing.Size(62, 20);
            this.rdSlno.TabIndex = 53;
            this.rdSlno.Text = "Sl No.";
            this.rdSlno.UseVisualStyleBackColor = true;
            // 
            // Bt_submit
            // 
            this.Bt_submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bt_submit.Location = new System.Drawing.Point(271, 345);
            this.Bt_submit.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Bt_submit.Name = "Bt_submit";
            this.Bt_submit.Size = new System.Drawing.Size(139, 32);
            this.Bt_submit.TabIndex = 57;
            this.Bt_submit.Text = "&Print";
            this.Bt_submit.UseVisualStyleBackColor = true;
            this.Bt_submit.Click += new System.EventHandler(this.Bt_submit_Click);
            // 
            // Rd_non
            // 
            this.Rd_non.AutoSize = true;
            this.Rd_non.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rd_non.Location = new System.Drawing.Point(263, 265);
            this.Rd_non.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Rd_non.Name = "Rd_non";
            this.Rd_non.Size = new System.Drawing.Size(59, 20);
            this.Rd_non.TabIndex = 54;
            this.Rd_non.Text = "None";
            this.Rd_non.UseVisualStyleBackColor = true;
            // 
            // rd_jouno
            // 
            this.rd_jouno.AutoSize = true;
            this.rd_jouno.Checked = true;
            this.rd_jouno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd_jouno.Location = new System.Drawing.Point(117, 265);
            this.rd_jouno.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.rd_jouno.Name = "rd_jouno";
            this.rd_jouno.Size = new System.Drawing.Size(72, 20);
            this.rd_jouno.TabIndex = 52;
            this.rd_jouno.TabStop = true;
            this.rd_jouno.Text = "Jou. No";
            this.rd_jouno.UseVisualStyleBackColor = true;
            // 
            // chk_sh
            // 
            this.chk_sh.AutoSize = true;
            this.chk_sh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_sh.Location = new System.Drawing.Point(108, 292);
            this.chk_sh.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chk_sh.Name = "chk_sh";
            this.chk_sh.Size = new System.Drawing.Size(141, 20);
            this.chk_sh.TabIndex = 51;
            this.chk_sh.Text = "Include Institute  No";
            this.chk_sh.UseVisualStyleBackColor = true;
            // 
            // bt_selectnon
            // 
            this.bt_selectnon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectnon.Location = new System.Drawing.Point(542, 136);
            this.bt_selectnon.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.bt_selectnon.Name = "bt_selectnon";
            this.bt_selectnon.Size = new System.Drawing.Size(54, 36);
            this.bt_selectnon.TabIndex = 46;
            this.bt_selectnon.Text = "&None";
            this.bt_selectnon.UseVisualStyleBackColor = true;
            this.bt_selectnon.Click += new System.EventHandler(this.bt_selectnon_Click);
            // 
            // bt_selectAll
            // 
            this.bt_selectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectAll.Location = new System.Drawing.Point(542, 92);
            this.bt_selectAll.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.bt_selectAll.Name = "bt_selectAll";
            this.bt_selectAll.Size = new System.Drawing.Size(54, 36);
            this.bt_selectAll.TabIndex = 45;
            this.bt_selectAll.Text = "&All";
            this.bt_selectAll.UseVisualStyleBackColor = true;
            this.bt_selectAll.Click += new System.EventHandler(this.bt_selectAll_Click);
            // 
            // lbl_dtto
            // 
            this.lbl_dtto.AutoSize = true;
            this.lbl_dtto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtto.Location = new System.Drawing.Point(265, 242);
            this.lbl_dtto.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_dtto.Name = "lbl_dtto";
            this.lbl_dtto.Size = new System.Drawing.Size(57, 16);
            this.lbl_dtto.TabIndex = 50;
            this.lbl_dtto.Text = "Date To";
            // 
            // lbl_dtfr
            // 
            this.lbl_dtfr.AutoSize = true;
            this.lbl_dtfr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtfr.Location = new System.Drawing.Point(36, 244);
            this.lbl_dtfr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_dtfr.Name = "lbl_dtfr";
            this.lbl_dtfr.Size = new System.Drawing.Size(71, 16);
            this.lbl_dtfr.TabIndex = 49;
            this.lbl_dtfr.Text = "Date From";
            // 
            // Dt_to
            // 
            this.Dt_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Dt_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Dt_to.Location = new System.Drawing.Point(323, 238);
            this.Dt_to.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Dt_to.Name = "Dt_to";
            this.Dt_to.Size = new System.Drawing.Size(141, 22);
            this.Dt_to.TabIndex = 48;
            // 
            // dt_frm
            // 
            this.dt_frm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_frm.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_frm.Location = new System.Drawing.Point(117, 238);
            this.dt_frm.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.dt_frm.Name = "dt_frm";
            this.dt_frm.Size = new System.Drawing.Size(136, 22);
            this.dt_frm.TabIndex = 47;
            // 
            // chk_inst
            // 
            this.chk_inst.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_inst.FormattingEnabled = true;
            this.chk_inst.Location = new System.Drawing.Point(2, 31);
            this.chk_inst.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chk_inst.Name = "chk_inst";
            this.chk_inst.Size = new System.Drawing.Size(530, 196);
            this.chk_inst.TabIndex = 44;
            this.chk_inst.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_inst_MouseClick);
            this.chk_inst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chk_inst_KeyPress);
            // 
            // lbl_inst
            // 
            this.lbl_inst.AutoSize = true;
            this.lbl_inst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_inst.Location = new System.Drawing.Point(-1, 11);
            this.lbl_inst.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.Size = new System.Drawing.Size(138, 16);
            this.lbl_inst.TabIndex = 43;
            this.lbl_inst.Text = "Select  a Institution";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(173, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(249, 17);
            this.label2.TabIndex = 62;
            this.label2.Text = "(Shows Cash Transactions  Only)";
            // 
            // frm_cashbook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 391);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnpreview);
            this.Controls.Add(this.chkline);
            this.Controls.Add(this.lbl_page);
            this.Controls.Add(this.txt_page);
            this.Controls.Add(this.Chkpgno);
            this.Controls.Add(this.rdSlno);
            this.Controls.Add(this.Bt_submit);
            this.Controls.Add(this.Rd_non);
            this.Controls.Add(this.rd_jouno);
            this.Controls.Add(this.chk_sh);
            this.Controls.Add(this.bt_selectnon);
            this.Controls.Add(this.bt_selectAll);
            this.Controls.Add(this.lbl_dtto);
            this.Controls.Add(this.lbl_dtfr);
            this.Controls.Add(this.Dt_to);
            this.Controls.Add(this.dt_frm);
            this.Controls.Add(this.chk_inst);
            this.Controls.Add(this.lbl_inst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_cashbook";
            this.Text = "Cash Book ( Cash Transactions Only)";
            this.Load += new System.EventHandler(this.frm_cashbook_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_cashbook_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnpreview;
        private System.Windows.Forms.CheckBox chkline;
        private System.Windows.Forms.Label lbl_page;
        private System.Windows.Forms.TextBox txt_page;
        private System.Windows.Forms.CheckBox Chkpgno;
        private System.Windows.Forms.RadioButton rdSlno;
        private System.Windows.Forms.Button Bt_submit;
        private System.Windows.Forms.RadioButton Rd_non;
        private System.Windows.Forms.RadioButton rd_jouno;
        private System.Windows.Forms.CheckBox chk_sh;
        private System.Windows.Forms.Button bt_selectnon;
        private System.Windows.Forms.Button bt_selectAll;
        private System.Windows.Forms.Label lbl_dtto;
        private System.Windows.Forms.Label lbl_dtfr;
        private System.Windows.Forms.DateTimePicker Dt_to;
        private System.Windows.Forms.DateTimePicker dt_frm;
        private System.Windows.Forms.CheckedListBox chk_inst;
        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.Label label2;
    }
}
