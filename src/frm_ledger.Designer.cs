namespace ZalreNor
{
    partial class frm_ledger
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
            this.lbl_search = new System.Windows.Forms.Label();
            this.txt_search = new System.Windows.Forms.TextBox();
            this.dgv_ledger = new System.Windows.Forms.DataGridView();
            this.lbl_code = new System.Windows.Forms.Label();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_subgroup = new System.Windows.Forms.Label();
            this.cmb_subgroup = new System.Windows.Forms.ComboBox();
            this.lbl_opening = new System.Windows.Forms.Label();
            this.dgv_opening = new System.Windows.Forms.DataGridView();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.col_inst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_opamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_optype = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ledger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_opening)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_search
            // 
            this.lbl_search.AutoSize = true;
            this.lbl_search.Location = new System.Drawing.Point(12, 15);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.TabIndex = 0;
            this.lbl_search.Text = "Search";
            // 
            // txt_search
            // 
            this.txt_search.Location = new System.Drawing.Point(70, 12);
            this.txt_search.Name = "txt_search";
            this.txt_search.Size = new System.Drawing.Size(242, 20);
            this.txt_search.TabIndex = 1;
            this.txt_search.TextChanged += new System.EventHandler(this.txt_search_TextChanged);
            // 
            // dgv_ledger
            // 
            this.dgv_ledger.AllowUserToAddRows = false;
            this.dgv_ledger.AllowUserToDeleteRows = false;
            this.dgv_ledger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dgv_ledger.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ledger.Location = new System.Drawing.Point(12, 38);
            this.dgv_ledger.Name = "dgv_ledger";
            this.dgv_ledger.Size = new System.Drawing.Size(300, 320);
            this.dgv_ledger.TabIndex = 2;
            this.dgv_ledger.ReadOnly = true;
            this.dgv_ledger.RowHeadersVisible = false;
            this.dgv_ledger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ledger.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ledger_CellDoubleClick);
            // 
            // lbl_code
            // 
            this.lbl_code.AutoSize = true;
            this.lbl_code.Location = new System.Drawing.Point(330, 15);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.TabIndex = 3;
            this.lbl_code.Text = "Code";
            // 
            // txt_code
            // 
            this.txt_code.Location = new System.Drawing.Point(410, 12);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(100, 20);
            this.txt_code.TabIndex = 4;
            this.txt_code.ReadOnly = true;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(330, 41);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.TabIndex = 5;
            this.lbl_name.Text = "Name";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(410, 38);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(250, 20);
            this.txt_name.TabIndex = 6;
            this.txt_name.MaxLength = 80;
            // 
            // lbl_subgroup
            // 
            this.lbl_subgroup.AutoSize = true;
            this.lbl_subgroup.Location = new System.Drawing.Point(330, 67);
            this.lbl_subgroup.Name = "lbl_subgroup";
            this.lbl_subgroup.TabIndex = 7;
            this.lbl_subgroup.Text = "Sub Group";
            // 
            // cmb_subgroup
            // 
            this.cmb_subgroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_subgroup.Location = new System.Drawing.Point(410, 64);
            this.cmb_subgroup.Name = "cmb_subgroup";
            this.cmb_subgroup.Size = new System.Drawing.Size(250, 21);
            this.cmb_subgroup.TabIndex = 8;
            // 
            // lbl_opening
            // 
            this.lbl_opening.AutoSize = true;
            this.lbl_opening.Location = new System.Drawing.Point(330, 95);
            this.lbl_opening.Name = "lbl_opening";
            this.lbl_opening.TabIndex = 9;
            this.lbl_opening.Text = "Opening Balance";
            // 
            // dgv_opening
            // 
            this.dgv_opening.AllowUserToAddRows = false;
            this.dgv_opening.AllowUserToDeleteRows = false;
            this.dgv_opening.AutoGenerateColumns = false;
            this.dgv_opening.Location = new System.Drawing.Point(330, 112);
            this.dgv_opening.Name = "dgv_opening";
            this.dgv_opening.Size = new System.Drawing.Size(330, 210);
            this.dgv_opening.TabIndex = 10;
            this.dgv_opening.RowHeadersVisible = false;
            this.dgv_opening.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_inst,
            this.col_opamt,
            this.col_optype});
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(342, 333);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 11;
            this.bt_save.Text = "Sa&ve";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_new
            // 
            this.bt_new.Location = new System.Drawing.Point(423, 333);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(75, 25);
            this.bt_new.TabIndex = 12;
            this.bt_new.Text = "&New";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Location = new System.Drawing.Point(504, 333);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(75, 25);
            this.bt_delete.TabIndex = 13;
            this.bt_delete.Text = "&Delete";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.bt_delete_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(585, 333);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 14;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // col_inst
            // 
            this.col_inst.DataPropertyName = "InstName";
            this.col_inst.HeaderText = "Institution";
            this.col_inst.ReadOnly = true;
            this.col_inst.Width = 170;
            this.col_inst.Name = "col_inst";
            // 
            // col_opamt
            // 
            this.col_opamt.DataPropertyName = "OpAmt";
            this.col_opamt.DefaultCellStyle.Format = "N2";
            this.col_opamt.HeaderText = "Amount";
            this.col_opamt.Width = 95;
            this.col_opamt.Name = "col_opamt";
            // 
            // col_optype
            // 
            this.col_optype.DataPropertyName = "OpType";
            this.col_optype.HeaderText = "Dr/Cr";
            this.col_optype.Items.AddRange(new object[] {
            "D",
            "C"});
            this.col_optype.Width = 45;
            this.col_optype.Name = "col_optype";
            // 
            // frm_ledger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 370);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.dgv_opening);
            this.Controls.Add(this.lbl_opening);
            this.Controls.Add(this.cmb_subgroup);
            this.Controls.Add(this.lbl_subgroup);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.lbl_code);
            this.Controls.Add(this.dgv_ledger);
            this.Controls.Add(this.txt_search);
            this.Controls.Add(this.lbl_search);
            this.Name = "frm_ledger";
            this.Text = "Ledger";
            this.Load += new System.EventHandler(this.frm_ledger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ledger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_opening)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_search;
        private System.Windows.Forms.TextBox txt_search;
        private System.Windows.Forms.DataGridView dgv_ledger;
        private System.Windows.Forms.Label lbl_code;
        private System.Windows.Forms.TextBox txt_code;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lbl_subgroup;
        private System.Windows.Forms.ComboBox cmb_subgroup;
        private System.Windows.Forms.Label lbl_opening;
        private System.Windows.Forms.DataGridView dgv_opening;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_new;
        private System.Windows.Forms.Button bt_delete;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_inst;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_opamt;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_optype;
    }
}
