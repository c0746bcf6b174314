namespace ZalreNor
{
    partial class Frm_ledgerinstlist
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
            this.bt_close = new System.Windows.Forms.Button();
            this.dgv_ledger = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ledger)).BeginInit();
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
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(445, 10);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 2;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // dgv_ledger
            // 
            this.dgv_ledger.AllowUserToAddRows = false;
            this.dgv_ledger.AllowUserToDeleteRows = false;
            this.dgv_ledger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_ledger.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ledger.Location = new System.Drawing.Point(12, 42);
            this.dgv_ledger.Name = "dgv_ledger";
            this.dgv_ledger.Size = new System.Drawing.Size(508, 346);
            this.dgv_ledger.TabIndex = 3;
            this.dgv_ledger.ReadOnly = true;
            this.dgv_ledger.RowHeadersVisible = false;
            // 
            // Frm_ledgerinstlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 400);
            this.Controls.Add(this.dgv_ledger);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.cmb_inst);
            this.Controls.Add(this.lbl_inst);
            this.Name = "Frm_ledgerinstlist";
            this.Text = "Ledger List (Institution Wise)";
            this.Load += new System.EventHandler(this.Frm_ledgerinstlist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ledger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.ComboBox cmb_inst;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.DataGridView dgv_ledger;
    }
}
