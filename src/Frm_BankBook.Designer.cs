namespace ZalreNor
{
    partial class Frm_BankBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chknar = new System.Windows.Forms.CheckBox();
            this.btnpreview = new System.Windows.Forms.Button();
            this.txt_page = new System.Windows.Forms.TextBox();
            this.chkline = new System.Windows.Forms.CheckBox();
            this.lbl_page = new System.Windows.Forms.Label();
            this.Chkpgno = new System.Windows.Forms.CheckBox();
            this.lbl_shop = new System.Windows.Forms.Label();
            this.bt_selectnon = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt_selectAll = new System.Windows.Forms.Button();
            this.rdSlno = new System.Windows.Forms.RadioButton();
            this.Bt_submit = new System.Windows.Forms.Button();
            this.chk_inst = new System.Windows.Forms.CheckedListBox();
            this.Rd_non = new System.Windows.Forms.RadioButton();
            this.rd_jouno = new System.Windows.Forms.RadioButton();
            this.chk_sh = new System.Windows.Forms.CheckBox();
            this.lbl_dtto = new System.Windows.Forms.Label();
            this.lbl_dtfr = new System.Windows.Forms.Label();
            this.Dt_to = new System.Windows.Forms.DateTimePicker();
            this.dt_frm = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chknar
            // 
            this.chknar.AutoSize = true;
            this.chknar.Checked = true;
            this.chknar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chknar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chknar.Location = new System.Drawing.Point(186, 229);
            this.chknar.Margin = new System.Windows.Forms.Padding(4);
            this.chknar.Name = "chknar";
            this.chknar.Size = new System.Drawing.Size(128, 20);
            this.chknar.TabIndex = 83;
            this.chknar.Text = "Include Narration";
            this.chknar.UseVisualStyleBackColor = true;
            // 
            // btnpreview
            // 
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpreview.Location = new System.Drawing.Point(84, 256);
            this.btnpreview.Margin = new System.Windows.Forms.Padding(4);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(144, 32);
            this.btnpreview.TabIndex = 81;
            this.btnpreview.Text = "Pre&view";
            this.btnpreview.UseVisualStyleBackColor = true;
            this.btnpreview.Click += new System.EventHandler(this.btnpreview_Click);
            // 
            // txt_page
            // 
            this.txt_page.Location = new System.Drawing.Point(432, 201);
            this.txt_page.Name = "txt_page";
            this.txt_page.Size = new System.Drawing.Size(28, 20);
            this.txt_page.TabIndex = 76;
            this.txt_page.Text = "1";
            // 
            // chkline
            // 
            this.chkline.AutoSize = true;
            this.chkline.Checked = true;
            this.chkline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkline.Location = new System.Drawing.Point(329, 229);
            this.chkline.Name = "chkline";
            this.chkline.Size = new System.Drawing.Size(90, 17);
            this.chkline.TabIndex = 82;
            this.chkline.Text = "Line between";
            this.chkline.UseVisualStyleBackColor = true;
            // 
            // lbl_page
            // 
            this.lbl_page.AutoSize = true;
            this.lbl_page.Location = new System.Drawing.Point(364, 203);
            this.lbl_page.Name = "lbl_page";
            this.lbl_page.Size = new System.Drawing.Size(52, 13);
            this.lbl_page.TabIndex = 80;
            this.lbl_page.Text = "Page No.";
            // 
            // Chkpgno
            // 
            this.Chkpgno.AutoSize = true;
            this.Chkpgno.Location = new System.Drawing.Point(237, 201);
            this.Chkpgno.Name = "Chkpgno";
            this.Chkpgno.Size = new System.Drawing.Size(83, 17);
            this.Chkpgno.TabIndex = 74;
            this.Chkpgno.Text = "Page X of Y";
            this.Chkpgno.UseVisualStyleBackColor = true;
            this.Chkpgno.CheckedChanged += new System.EventHandler(this.Chkpgno_CheckedChanged);
            // 
            // lbl_shop
            // 
            this.lbl_shop.AutoSize = true;
            this.lbl_shop.Font = new System.Drawing.Font("Courier New", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_shop.Location = new System.Drawing.Point(13, 12);
            this.lbl_shop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_shop.Name = "lbl_shop";
            this.lbl_shop.Size = new System.Drawing.Size(96, 16);
            this.lbl_shop.TabIndex = 79;
            this.lbl_shop.Text = "Institution";
            // 
            // bt_selectnon
            // 
            this.bt_selectnon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectnon.Location = new System.Drawing.Point(455, 97);
            this.bt_selectnon.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selectnon.Name = "bt_selectnon";
            this.bt_selectnon.Size = new System.Drawing.Size(66, 32);
            this.bt_selectnon.TabIndex = 68;
            this.bt_selectnon.Text = "&None";
            this.toolTip1.SetToolTip(this.bt_selectnon, "Clear Institution (Alt +A)");
            this.bt_selectnon.UseVisualStyleBackColor = true;
            this.bt_selectnon.Click += new System.EventHandler(this.bt_selectnon_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // bt_selectAll
            // 
            this.bt_selectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectAll.Location = new System.Drawing.Point(455, 57);
            this.bt_selectAll.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selectAll.Name = "bt_selectAll";
            this.bt_selectAll.Size = new System.Drawing.Size(66, 32);
            this.bt_selectAll.TabIndex = 67;
            this.bt_selectAll.Text = "&All";
            this.toolTip1.SetToolTip(this.bt_selectAll, "Select Institution (Alt +A)");
            this.bt_selectAll.UseVisualStyleBackColor = true;
            this.bt_selectAll.Click += new System.EventHandler(this.bt_selectAll_Click);
            // 
            // rdSlno
            // 
            this.rdSlno.AutoSize = true;
            this.rdSlno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdSlno.Location = new System.Drawing.Point(95, 199);
            this.rdSlno.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.rdSlno.Name = "rdSlno";
            this.rdSlno.Size = new System.Drawing.Size(62, 20);
            this.rdSlno.TabIndex = 72;
            this.rdSlno.Text = "Sl No.";
            this.rdSlno.UseVisualStyleBackColor = true;
            // 
            // Bt_submit
            // 
            this.Bt_submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bt_submit.Location = new System.Drawing.Point(243, 256);
            this.Bt_submit.Margin = new System.Windows.Forms.Padding(4);
            this.Bt_submit.Name = "Bt_submit";
            this.Bt_submit.Size = new System.Drawing.Size(144, 32);
            this.Bt_submit.TabIndex = 77;
            this.Bt_submit.Text = "&Print";
            this.Bt_submit.UseVisualStyleBackColor = true;
            this.Bt_submit.Click += new System.EventHandler(this.Bt_submit_Click);
            // 
            // chk_inst
            // 
            this.chk_inst.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_inst.FormattingEnabled = true;
            this.chk_inst.HorizontalScrollbar = true;
            this.chk_inst.Location = new System.Drawing.Point(13, 32);
            this.chk_inst.Margin = new System.Windows.Forms.Padding(4);
            this.chk_inst.Name = "chk_inst";
            this.chk_inst.Size = new System.Drawing.Size(434, 124);
            this.chk_inst.TabIndex = 65;
            this.chk_inst.ThreeDCheckBoxes = true;
            this.chk_inst.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_inst_MouseClick);
            this.chk_inst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chk_inst_KeyPress);
            // 
            // Rd_non
            // 
            this.Rd_non.AutoSize = true;
            this.Rd_non.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rd_non.Location = new System.Drawing.Point(166, 199);
            this.Rd_non.Margin = new System.Windows.Forms.Padding(4);
            this.Rd_non.Name = "Rd_non";
            this.Rd_non.Size = new System.Drawing.Size(59, 20);
            this.Rd_non.TabIndex = 73;
            this.Rd_non.Text = "None";
            this.Rd_non.UseVisualStyleBackColor = true;
            // 
            // rd_jouno
            // 
            this.rd_jouno.AutoSize = true;
            this.rd_jouno.Checked = true;
            this.rd_jouno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd_jouno.Location = new System.Drawing.Point(14, 199);
            this.rd_jouno.Margin = new System.Windows.Forms.Padding(4);
            this.rd_jouno.Name = "rd_jouno";
            this.rd_jouno.Size = new System.Drawing.Size(72, 20);
            this.rd_jouno.TabIndex = 71;
            this.rd_jouno.TabStop = true;
            this.rd_jouno.Text = "Jou. No";
            this.rd_jouno.UseVisualStyleBackColor = true;
            // 
            // chk_sh
            // 
            this.chk_sh.AutoSize = true;
            this.chk_sh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_sh.Location = new System.Drawing.Point(16, 229);
            this.chk_sh.Margin = new System.Windows.Forms.Padding(4);
            this.chk_sh.Name = "chk_sh";
            this.chk_sh.Size = new System.Drawing.Size(148, 20);
            this.chk_sh.TabIndex = 75;
            this.chk_sh.Text = "Include Institution No";
            this.chk_sh.UseVisualStyleBackColor = true;
            // 
            // lbl_dtto
            // 
            this.lbl_dtto.AutoSize = true;
            this.lbl_dtto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtto.Location = new System.Drawing.Point(252, 173);
            this.lbl_dtto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_dtto.Name = "lbl_dtto";
            this.lbl_dtto.Size = new System.Drawing.Size(57, 16);
            this.lbl_dtto.TabIndex = 66;
            this.lbl_dtto.Text = "Date To";
            // 
            // lbl_dtfr
            // 
            this.lbl_dtfr.AutoSize = true;
            this.lbl_dtfr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtfr.Location = new System.Drawing.Point(10, 173);
            this.lbl_dtfr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_dtfr.Name = "lbl_dtfr";
            this.lbl_dtfr.Size = new System.Drawing.Size(71, 16);
            this.lbl_dtfr.TabIndex = 78;
            this.lbl_dtfr.Text = "Date From";
            // 
            // Dt_to
            // 
            this.Dt_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Dt_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Dt_to.Location = new System.Drawing.Point(317, 170);
            this.Dt_to.Margin = new System.Windows.Forms.Padding(4);
            this.Dt_to.Name = "Dt_to";
            this.Dt_to.Size = new System.Drawing.Size(129, 22);
            this.Dt_to.TabIndex = 70;
            // 
            // dt_frm
            // 
            this.dt_frm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_frm.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_frm.Location = new System.Drawing.Point(85, 170);
            this.dt_frm.Margin = new System.Windows.Forms.Padding(4);
            this.dt_frm.Name = "dt_frm";
            this.dt_frm.Size = new System.Drawing.Size(128, 22);
            this.dt_frm.TabIndex = 69;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(167, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(249, 17);
            this.label2.TabIndex = 85;
            this.label2.Text = "(Shows Bank Transactions  Only)";
            // 
            // Frm_BankBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 305);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chknar);
            this.Controls.Add(this.btnpreview);
            this.Controls.Add(this.txt_page);
            this.Controls.Add(this.chkline);
            this.Controls.Add(this.lbl_page);
            this.Controls.Add(this.Chkpgno);
            this.Controls.Add(this.lbl_shop);
            this.Controls.Add(this.bt_selectnon);
            this.Controls.Add(this.rdSlno);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_BankBook";
            this.Text = "Bank Book ( Bank Transactions Only)";
            this.Load += new System.EventHandler(this.Frm_BankBook_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_BankBook_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.CheckBox chknar;
        private System.Windows.Forms.Button btnpreview;
        private System.Windows.Forms.TextBox txt_page;
        private System.Windows.Forms.CheckBox chkline;
        private System.Windows.Forms.Label lbl_page;
        private System.Windows.Forms.CheckBox Chkpgno;
        private System.Windows.Forms.Label lbl_shop;
        private System.Windows.Forms.Button bt_selectnon;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button bt_selectAll;
        private System.Windows.Forms.RadioButton rdSlno;
        private System.Windows.Forms.Button Bt_submit;
        private System.Windows.Forms.CheckedListBox chk_inst;
        private System.Windows.Forms.RadioButton Rd_non;
        private System.Windows.Forms.RadioButton rd_jouno;
        private System.Windows.Forms.CheckBox chk_sh;
        private System.Windows.Forms.Label lbl_dtto;
        private System.Windows.Forms.Label lbl_dtfr;
        private System.Windows.Forms.DateTimePicker Dt_to;
        private System.Windows.Forms.DateTimePicker dt_frm;
        private System.Windows.Forms.Label label2;
    }
    #endregion
}
