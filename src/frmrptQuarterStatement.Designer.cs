namespace ZalreNor
{
    partial class frmrptQuarterStatement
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
            this.chk_inst = new System.Windows.Forms.CheckedListBox();
            this.bt_selectnon = new System.Windows.Forms.Button();
            this.bt_selectAll = new System.Windows.Forms.Button();
            this.lbl_inst = new System.Windows.Forms.Label();
            this.lbl_quarter = new System.Windows.Forms.Label();
            this.bt_submit = new System.Windows.Forms.Button();
            this.cmb_quarter = new System.Windows.Forms.ComboBox();
            this.btnpreview = new System.Windows.Forms.Button();
            this.chkline = new System.Windows.Forms.CheckBox();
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
            this.lbl_inst.Location = new System.Drawing.Point(16, 11);
            this.lbl_inst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.Size = new System.Drawing.Size(138, 16);
            this.lbl_inst.TabIndex = 8;
            this.lbl_inst.Text = "Select  a Institution";
            // 
            // lbl_quarter
            // 
            this.lbl_quarter.AutoSize = true;
            this.lbl_quarter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_quarter.Location = new System.Drawing.Point(16, 320);
            this.lbl_quarter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_quarter.Name = "lbl_quarter";
            this.lbl_quarter.Size = new System.Drawing.Size(52, 13);
            this.lbl_quarter.TabIndex = 16;
            this.lbl_quarter.Text = "Quarter";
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
            // cmb_quarter
            // 
            this.cmb_quarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_quarter.FormattingEnabled = true;
            this.cmb_quarter.Location = new System.Drawing.Point(80, 317);
            this.cmb_quarter.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_quarter.Name = "cmb_quarter";
            this.cmb_quarter.Size = new System.Drawing.Size(320, 24);
            this.cmb_quarter.TabIndex = 3;
            // 
            // btnpreview
            // 
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpreview.Location = new System.Drawing.Point(165, 350);
            this.btnpreview.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(185, 39);
            this.btnpreview.TabIndex = 5;
            this.btnpreview.Text = "Pre&view";
            this.btnpreview.UseVisualStyleBackColor = true;
            this.btnpreview.Click += new System.EventHandler(this.btnpreview_Click);
            // 
            // chkline
            // 
            this.chkline.AutoSize = true;
            this.chkline.Checked = true;
            this.chkline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkline.Location = new System.Drawing.Point(566, 317);
            this.chkline.Name = "chkline";
            this.chkline.Size = new System.Drawing.Size(111, 21);
            this.chkline.TabIndex = 4;
            this.chkline.Text = "Line between";
            this.chkline.UseVisualStyleBackColor = true;
            // 
            // frmrptQuarterStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 401);
            this.Controls.Add(this.chkline);
            this.Controls.Add(this.btnpreview);
            this.Controls.Add(this.lbl_quarter);
            this.Controls.Add(this.bt_submit);
            this.Controls.Add(this.cmb_quarter);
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
            this.Name = "frmrptQuarterStatement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Quarterly Statement";
            this.Load += new System.EventHandler(this.frmrptQuarterStatement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmrptQuarterStatement_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox chk_inst;
        private System.Windows.Forms.Button bt_selectnon;
        private System.Windows.Forms.Button bt_selectAll;
        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.Label lbl_quarter;
        private System.Windows.Forms.Button bt_submit;
        private System.Windows.Forms.ComboBox cmb_quarter;
        private System.Windows.Forms.Button btnpreview;
        private System.Windows.Forms.CheckBox chkline;
    }
}
