namespace ZalreNor
{
    partial class frm_AccountSetup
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
            this.cmb_inst = new System.Windows.Forms.ComboBox();
            this.lbl_ledger = new System.Windows.Forms.Label();
            this.chk_ledger = new System.Windows.Forms.CheckedListBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_inst
            // 
            this.lbl_inst.AutoSize = true;
            this.lbl_inst.Location = new System.Drawing.Point(12, 15);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.TabIndex = 0;
            this.lbl_inst.Text = "&Institution";
            // 
            // cmb_inst
            // 
            this.cmb_inst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_inst.Location = new System.Drawing.Point(80, 12);
            this.cmb_inst.Name = "cmb_inst";
            this.cmb_inst.Size = new System.Drawing.Size(280, 21);
            this.cmb_inst.TabIndex = 1;
            this.cmb_inst.SelectedIndexChanged += new System.EventHandler(this.cmb_inst_SelectedIndexChanged);
            // 
            // lbl_ledger
            // 
            this.lbl_ledger.AutoSize = true;
            this.lbl_ledger.Location = new System.Drawing.Point(12, 42);
            this.lbl_ledger.Name = "lbl_ledger";
            this.lbl_ledger.TabIndex = 2;
            this.lbl_ledger.Text = "Ledgers used";
            // 
            // chk_ledger
            // 
            this.chk_ledger.Location = new System.Drawing.Point(12, 60);
            this.chk_ledger.Name = "chk_ledger";
            this.chk_ledger.Size = new System.Drawing.Size(348, 304);
            this.chk_ledger.TabIndex = 3;
            this.chk_ledger.CheckOnClick = true;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(204, 372);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 4;
            this.bt_save.Text = "Sa&ve";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(285, 372);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 5;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // frm_AccountSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 409);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.chk_ledger);
            this.Controls.Add(this.lbl_ledger);
            this.Controls.Add(this.cmb_inst);
            this.Controls.Add(this.lbl_inst);
            this.Name = "frm_AccountSetup";
            this.Text = "Ledger Setup";
            this.Load += new System.EventHandler(this.frm_AccountSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.ComboBox cmb_inst;
        private System.Windows.Forms.Label lbl_ledger;
        private System.Windows.Forms.CheckedListBox chk_ledger;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_close;
    }
}
