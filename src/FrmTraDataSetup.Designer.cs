namespace ZalreNor
{
    partial class FrmTraDataSetup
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
            this.lbl_rminst = new System.Windows.Forms.Label();
            this.cmb_rminst = new System.Windows.Forms.ComboBox();
            this.dgv_ledger = new System.Windows.Forms.DataGridView();
            this.lbl_inst = new System.Windows.Forms.Label();
            this.cmb_inst = new System.Windows.Forms.ComboBox();
            this.lbl_ledger = new System.Windows.Forms.Label();
            this.cmb_ledger = new System.Windows.Forms.ComboBox();
            this.lbl_narration = new System.Windows.Forms.Label();
            this.txt_narration = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ledger)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_rminst
            // 
            this.lbl_rminst.AutoSize = true;
            this.lbl_rminst.Location = new System.Drawing.Point(12, 15);
            this.lbl_rminst.Name = "lbl_rminst";
            this.lbl_rminst.TabIndex = 0;
            this.lbl_rminst.Text = "Remote Institution";
            // 
            // cmb_rminst
            // 
            this.cmb_rminst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_rminst.Location = new System.Drawing.Point(130, 12);
            this.cmb_rminst.Name = "cmb_rminst";
            this.cmb_rminst.Size = new System.Drawing.Size(330, 21);
            this.cmb_rminst.TabIndex = 1;
            this.cmb_rminst.SelectedIndexChanged += new System.EventHandler(this.cmb_rminst_SelectedIndexChanged);
            // 
            // dgv_ledger
            // 
            this.dgv_ledger.AllowUserToAddRows = false;
            this.dgv_ledger.AllowUserToDeleteRows = false;
            this.dgv_ledger.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ledger.Location = new System.Drawing.Point(12, 42);
            this.dgv_ledger.MultiSelect = false;
            this.dgv_ledger.Name = "dgv_ledger";
            this.dgv_ledger.ReadOnly = true;
            this.dgv_ledger.RowHeadersVisible = false;
            this.dgv_ledger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ledger.Size = new System.Drawing.Size(560, 150);
            this.dgv_ledger.TabIndex = 2;
            this.dgv_ledger.SelectionChanged += new System.EventHandler(this.dgv_ledger_SelectionChanged);
            // 
            // lbl_inst
            // 
            this.lbl_inst.AutoSize = true;
            this.lbl_inst.Location = new System.Drawing.Point(12, 205);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.TabIndex = 3;
            this.lbl_inst.Text = "Institution";
            // 
            // cmb_inst
            // 
            this.cmb_inst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_inst.Location = new System.Drawing.Point(130, 202);
            this.cmb_inst.Name = "cmb_inst";
            this.cmb_inst.Size = new System.Drawing.Size(330, 21);
            this.cmb_inst.TabIndex = 4;
            // 
            // lbl_ledger
            // 
            this.lbl_ledger.AutoSize = true;
            this.lbl_ledger.Location = new System.Drawing.Point(12, 233);
            this.lbl_ledger.Name = "lbl_ledger";
            this.lbl_ledger.TabIndex = 5;
            this.lbl_ledger.Text = "Ledger";
            // 
            // cmb_ledger
            // 
            this.cmb_ledger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ledger.Location = new System.Drawing.Point(130, 230);
            this.cmb_ledger.Name = "cmb_ledger";
            this.cmb_ledger.Size = new System.Drawing.Size(330, 21);
            this.cmb_ledger.TabIndex = 6;
            // 
            // lbl_narration
            // 
            this.lbl_narration.AutoSize = true;
            this.lbl_narration.Location = new System.Drawing.Point(12, 261);
            this.lbl_narration.Name = "lbl_narration";
            this.lbl_narration.TabIndex = 7;
            this.lbl_narration.Text = "Narration";
            // 
            // txt_narration
            // 
            this.txt_narration.Location = new System.Drawing.Point(130, 258);
            this.txt_narration.MaxLength = 1000;
            this.txt_narration.Name = "txt_narration";
            this.txt_narration.Size = new System.Drawing.Size(442, 20);
            this.txt_narration.TabIndex = 8;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(416, 290);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 9;
            this.bt_save.Text = "&Save";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(497, 290);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 10;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // FrmTraDataSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 327);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.txt_narration);
            this.Controls.Add(this.lbl_narration);
            this.Controls.Add(this.cmb_ledger);
            this.Controls.Add(this.lbl_ledger);
            this.Controls.Add(this.cmb_inst);
            this.Controls.Add(this.lbl_inst);
            this.Controls.Add(this.dgv_ledger);
            this.Controls.Add(this.cmb_rminst);
            this.Controls.Add(this.lbl_rminst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmTraDataSetup";
            this.Text = "Transfer Ledger Setup";
            this.Load += new System.EventHandler(this.FrmTraDataSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ledger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_rminst;
        private System.Windows.Forms.ComboBox cmb_rminst;
        private System.Windows.Forms.DataGridView dgv_ledger;
        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.ComboBox cmb_inst;
        private System.Windows.Forms.Label lbl_ledger;
        private System.Windows.Forms.ComboBox cmb_ledger;
        private System.Windows.Forms.Label lbl_narration;
        private System.Windows.Forms.TextBox txt_narration;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_close;
    }
}
