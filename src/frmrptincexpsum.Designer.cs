namespace ZalreNor
{
    partial class frmrptincexpsum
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_inst = new System.Windows.Forms.Label();
            this.chk_inst = new System.Windows.Forms.CheckedListBox();
            this.Dt_to = new System.Windows.Forms.DateTimePicker();
            this.lbl_dtfr = new System.Windows.Forms.Label();
            this.lbl_dtto = new System.Windows.Forms.Label();
            this.bt_selectAll = new System.Windows.Forms.Button();
            this.bt_selectnon = new System.Windows.Forms.Button();
            this.bt_submit = new System.Windows.Forms.Button();
            this.dt_frm = new System.Windows.Forms.DateTimePicker();
            this.btnpreview = new System.Windows.Forms.Button();
            this.chkline = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbl_inst
            // 
            this.lbl_inst.AutoSize = true;
            this.lbl_inst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_inst.Location = new System.Drawing.Point(8, 9);
            this.lbl_inst.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.Size = new System.Drawing.Size(138, 16);
            this.lbl_inst.TabIndex = 8;
            this.lbl_inst.Text = "Select  a Institution";
            // 
            // chk_inst
            // 
            this.chk_inst.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_inst.FormattingEnabled = true;
            this.chk_inst.Location = new System.Drawing.Point(11, 29);
            this.chk_inst.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chk_inst.Name = "chk_inst";
            this.chk_inst.Size = new System.Drawing.Size(530, 196);
            this.chk_inst.TabIndex = 0;
            this.chk_inst.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_inst_MouseClick);
            this.chk_inst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chk_inst_KeyPress);
            // 
            // Dt_to
            // 
            this.Dt_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Dt_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Dt_to.Location = new System.Drawing.Point(362, 247);
            this.Dt_to.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Dt_to.Name = "Dt_to";
            this.Dt_to.Size = new System.Drawing.Size(141, 22);
            this.Dt_to.TabIndex = 4;
            // 
            // lbl_dtfr
            // 
            this.lbl_dtfr.AutoSize = true;
            this.lbl_dtfr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtfr.Location = new System.Drawing.Point(75, 253);
            this.lbl_dtfr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_dtfr.Name = "lbl_dtfr";
            this.lbl_dtfr.Size = new System.Drawing.Size(71, 16);
            this.lbl_dtfr.TabIndex = 9;
            this.lbl_dtfr.Text = "Date From";
            // 
            // lbl_dtto
            // 
            this.lbl_dtto.AutoSize = true;
            this.lbl_dtto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dtto.Location = new System.Drawing.Point(304, 251);
            this.lbl_dtto.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_dtto.Name = "lbl_dtto";
            this.lbl_dtto.Size = new System.Drawing.Size(57, 16);
            this.lbl_dtto.TabIndex = 10;
            this.lbl_dtto.Text = "Date To";
            // 
            // bt_selectAll
            // 
            this.bt_selectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectAll.Location = new System.Drawing.Point(551, 90);
            this.bt_selectAll.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.bt_selectAll.Name = "bt_selectAll";
            this.bt_selectAll.Size = new System.Drawing.Size(54, 36);
            this.bt_selectAll.TabIndex = 1;
            this.bt_selectAll.Text = "&All";
            this.bt_selectAll.UseVisualStyleBackColor = true;
            this.bt_selectAll.Click += new System.EventHandler(this.bt_selectAll_Click);
            // 
            // bt_selectnon
            // 
            this.bt_selectnon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_selectnon.Location = new System.Drawing.Point(551, 134);
            this.bt_selectnon.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.bt_selectnon.Name = "bt_selectnon";
            this.bt_selectnon.Size = new System.Drawing.Size(54, 36);
            this.bt_selectnon.TabIndex = 2;
            this.bt_selectnon.Text = "&None";
            this.bt_selectnon.UseVisualStyleBackColor = true;
            this.bt_selectnon.Click += new System.EventHandler(this.bt_selectnon_Click);
            // 
            // bt_submit
            // 
            this.bt_submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_submit.Location = new System.Drawing.Point(313, 319);
            this.bt_submit.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.bt_submit.Name = "bt_submit";
            this.bt_submit.Size = new System.Drawing.Size(190, 32);
            this.bt_submit.TabIndex = 7;
            this.bt_submit.Text = "&Print";
            this.bt_submit.UseVisualStyleBackColor = true;
            this.bt_submit.Click += new System.EventHandler(this.bt_submit_Click);
            // 
            // dt_frm
            // 
            this.dt_frm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_frm.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_frm.Location = new System.Drawing.Point(154, 248);
            this.dt_frm.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.dt_frm.Name = "dt_frm";
            this.dt_frm.Size = new System.Drawing.Size(136, 22);
            this.dt_frm.TabIndex = 3;
            // 
            // btnpreview
            // 
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpreview.Location = new System.Drawing.Point(63, 319);
            this.btnpreview.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(190, 32);
            this.btnpreview.TabIndex = 6;
            this.btnpreview.Text = "Pre&view";
            this.btnpreview.UseVisualStyleBackColor = true;
            this.btnpreview.Click += new System.EventHandler(this.btnpreview_Click);
            // 
            // chkline
            // 
            this.chkline.AutoSize = true;
            this.chkline.Checked = true;
            this.chkline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkline.Location = new System.Drawing.Point(356, 276);
            this.chkline.Name = "chkline";
            this.chkline.Size = new System.Drawing.Size(147, 22);
            this.chkline.TabIndex = 5;
            this.chkline.Text = "Line between";
            this.chkline.UseVisualStyleBackColor = true;
            // 
            // frmrptincexpsum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 360);
            this.Controls.Add(this.chkline);
            this.Controls.Add(this.btnpreview);
            this.Controls.Add(this.bt_submit);
            this.Controls.Add(this.bt_selectnon);
            this.Controls.Add(this.bt_selectAll);
            this.Controls.Add(this.lbl_dtto);
            this.Controls.Add(this.lbl_dtfr);
            this.Controls.Add(this.Dt_to);
            this.Controls.Add(this.chk_inst);
            this.Controls.Add(this.lbl_inst);
            this.Controls.Add(this.dt_frm);
            this.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmrptincexpsum";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Income & Expense";
            this.Load += new System.EventHandler(this.frmrptincexpsum_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmrptincexpsum_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.CheckedListBox chk_inst;
        private System.Windows.Forms.DateTimePicker Dt_to;
        private System.Windows.Forms.Label lbl_dtfr;
        private System.Windows.Forms.Label lbl_dtto;
        private System.Windows.Forms.Button bt_selectAll;
        private System.Windows.Forms.Button bt_selectnon;
        private System.Windows.Forms.Button bt_submit;
        private System.Windows.Forms.DateTimePicker dt_frm;
        private System.Windows.Forms.Button btnpreview;
        private System.Windows.Forms.CheckBox chkline;
    }
}
