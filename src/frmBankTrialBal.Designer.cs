namespace ZalreNor
{
    partial class frmBankTrialBal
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
            this.chk_inst = new System.Windows.Forms.CheckedListBox();
            this.bt_selectnon = new System.Windows.Forms.Button();
            this.bt_selectAll = new System.Windows.Forms.Button();
            this.lbl_inst = new System.Windows.Forms.Label();
            this.bt_submit = new System.Windows.Forms.Button();
            this.btnpreview = new System.Windows.Forms.Button();
            this.chkline = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_dtfr = new System.Windows.Forms.Label();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // chk_inst
            // 
            this.chk_inst.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_inst.FormattingEnabled = true;
            this.chk_inst.Location = new System.Drawing.Point(16, 42);
            this.chk_inst.Margin = new System.Windows.Forms.Padding(4);
            this.chk_inst.Name = "chk_inst";
            this.chk_inst.Size = new System.Drawing.Size(661, 268);
            this.chk_inst.TabIndex = 0;
            this.chk_inst.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_inst_MouseClick);
            this.chk_inst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chk_inst_KeyPress);
            // 
            // bt_selectnon
            // 
            this.bt_selectnon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectnon.Location = new System.Drawing.Point(687, 135);
            this.bt_selectnon.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selectnon.Name = "bt_selectnon";
            this.bt_selectnon.Size = new System.Drawing.Size(50, 32);
            this.bt_selectnon.TabIndex = 2;
            this.bt_selectnon.Text = "&None";
            this.bt_selectnon.UseVisualStyleBackColor = true;
            this.bt_selectnon.Click += new System.EventHandler(this.bt_selectnon_Click);
            // 
            // bt_selectAll
            // 
            this.bt_selectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectAll.Location = new System.Drawing.Point(687, 96);
            this.bt_selectAll.Margin = new System.Windows.Forms.Padding(4);
            this.bt_selectAll.Name = "bt_selectAll";
            this.bt_selectAll.Size = new System.Drawing.Size(50, 32);
            this.bt_selectAll.TabIndex = 1;
            this.bt_selectAll.Text = "&All";
            this.bt_selectAll.UseVisualStyleBackColor = true;
            this.bt_selectAll.Click += new System.EventHandler(this.bt_selectAll_Click);
            // 
            // lbl_inst
            // 
            this.lbl_inst.AutoSize = true;
            this.lbl_inst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_inst.Location = new System.Drawing.Point(16, 22);
            this.lbl_inst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.Size = new System.Drawing.Size(138, 16);
            this.lbl_inst.TabIndex = 8;
            this.lbl_inst.Text = "Select  a Institution";
            // 
            // bt_submit
            // 
            this.bt_submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_submit.Location = new System.Drawing.Point(369, 350);
            this.bt_submit.Margin = new System.Windows.Forms.Padding(4);
            this.bt_submit.Name = "bt_submit";
            this.bt_submit.Size = new System.Drawing.Size(192, 39);
            this.bt_submit.TabIndex = 6;
            this.bt_submit.Text = "&Print";
            this.bt_submit.UseVisualStyleBackColor = true;
            this.bt_submit.Click += new System.EventHandler(this.bt_submit_Click);
            // 
            // btnpreview
            // 
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpreview.Location = new System.Drawing.Point(165, 350);
            this.btnpreview.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(185, 39);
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
            this.chkline.Location = new System.Drawing.Point(462, 316);
            this.chkline.Name = "chkline";
            this.chkline.Size = new System.Drawing.Size(111, 21);
            this.chkline.TabIndex = 42;
            this.chkline.Text = "Line between";
            this.chkline.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(222, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 20);
            this.label1.TabIndex = 43;
            this.label1.Text = "(Shows Net Balance of All Ledgers)";
            // 
            // lbl_dtfr
            // 
            this.lbl_dtfr.AutoSize = true;
            this.lbl_dtfr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtfr.Location = new System.Drawing.Point(162, 317);
            this.lbl_dtfr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_dtfr.Name = "lbl_dtfr";
            this.lbl_dtfr.Size = new System.Drawing.Size(37, 16);
            this.lbl_dtfr.TabIndex = 45;
            this.lbl_dtfr.Text = "Date";
            // 
            // txtdate
            // 
            this.txtdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtdate.Location = new System.Drawing.Point(207, 316);
            this.txtdate.Margin = new System.Windows.Forms.Padding(4);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(128, 22);
            this.txtdate.TabIndex = 44;
            // 
            // frmBankTrialBal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 401);
            this.Controls.Add(this.lbl_dtfr);
            this.Controls.Add(this.txtdate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkline);
            this.Controls.Add(this.btnpreview);
            this.Controls.Add(this.bt_submit);
            this.Controls.Add(this.bt_selectnon);
            this.Controls.Add(this.bt_selectAll);
            this.Controls.Add(this.lbl_inst);
            this.Controls.Add(this.chk_inst);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBankTrialBal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trail Balance";
            this.Load += new System.EventHandler(this.frm_monthlyStatement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmrptmonthlyStatement_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckedListBox chk_inst;
        private System.Windows.Forms.Button bt_selectnon;
        private System.Windows.Forms.Button bt_selectAll;
        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.Button bt_submit;
        private System.Windows.Forms.Button btnpreview;
        private System.Windows.Forms.CheckBox chkline;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_dtfr;
        private System.Windows.Forms.DateTimePicker txtdate;
    }
}
