namespace ZalreNor
{
    partial class frm_Journal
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
            this.lbl_jouid = new System.Windows.Forms.Label();
            this.txt_jouid = new System.Windows.Forms.TextBox();
            this.bt_find = new System.Windows.Forms.Button();
            this.lbl_date = new System.Windows.Forms.Label();
            this.dt_date = new System.Windows.Forms.DateTimePicker();
            this.lbl_inst = new System.Windows.Forms.Label();
            this.cmb_inst = new System.Windows.Forms.ComboBox();
            this.lbl_debit = new System.Windows.Forms.Label();
            this.cmb_debit = new System.Windows.Forms.ComboBox();
            this.lbl_credit = new System.Windows.Forms.Label();
            this.cmb_credit = new System.Windows.Forms.ComboBox();
            this.lbl_amount = new System.Windows.Forms.Label();
            this.txt_amount = new System.Windows.Forms.TextBox();
            this.lbl_billno = new System.Windows.Forms.Label();
            this.txt_billno = new System.Windows.Forms.TextBox();
            this.lbl_narration = new System.Windows.Forms.Label();
            this.txt_narration = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_balance = new System.Windows.Forms.Label();
            this.dgv_day = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_day)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_jouid
            // 
            this.lbl_jouid.AutoSize = true;
            this.lbl_jouid.Location = new System.Drawing.Point(12, 18);
            this.lbl_jouid.Name = "lbl_jouid";
            this.lbl_jouid.Text = "Entry No";
            // 
            // txt_jouid
            // 
            this.txt_jouid.Location = new System.Drawing.Point(90, 15);
            this.txt_jouid.Name = "txt_jouid";
            this.txt_jouid.Size = new System.Drawing.Size(90, 20);
            this.txt_jouid.TabIndex = 0;
            // 
            // bt_find
            // 
            this.bt_find.Location = new System.Drawing.Point(186, 14);
            this.bt_find.Name = "bt_find";
            this.bt_find.Size = new System.Drawing.Size(75, 23);
            this.bt_find.TabIndex = 1;
            this.bt_find.Text = "&Find";
            this.bt_find.UseVisualStyleBackColor = true;
            this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Location = new System.Drawing.Point(300, 18);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Text = "Date";
            // 
            // dt_date
            // 
            this.dt_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_date.Location = new System.Drawing.Point(350, 15);
            this.dt_date.Name = "dt_date";
            this.dt_date.Size = new System.Drawing.Size(110, 20);
            this.dt_date.TabIndex = 2;
            this.dt_date.ValueChanged += new System.EventHandler(this.dt_date_ValueChanged);
            // 
            // lbl_inst
            // 
            this.lbl_inst.AutoSize = true;
            this.lbl_inst.Location = new System.Drawing.Point(12, 48);
            this.lbl_inst.Name = "lbl_inst";
            this.lbl_inst.Text = "Institution";
            // 
            // cmb_inst
            // 
            this.cmb_inst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_inst.Location = new System.Drawing.Point(90, 45);
            this.cmb_inst.Name = "cmb_inst";
            this.cmb_inst.Size = new System.Drawing.Size(370, 21);
            this.cmb_inst.TabIndex = 3;
            this.cmb_inst.SelectedIndexChanged += new System.EventHandler(this.cmb_inst_SelectedIndexChanged);
            // 
            // lbl_debit
            // 
            this.lbl_debit.AutoSize = true;
            this.lbl_debit.Location = new System.Drawing.Point(12, 78);
            this.lbl_debit.Name = "lbl_debit";
            this.lbl_debit.Text = "Debit";
            // 
            // cmb_debit
            // 
            this.cmb_debit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_debit.Location = new System.Drawing.Point(90, 75);
            this.cmb_debit.Name = "cmb_debit";
            this.cmb_debit.Size = new System.Drawing.Size(370, 21);
            this.cmb_debit.TabIndex = 4;
            // 
            // lbl_credit
            // 
            this.lbl_credit.AutoSize = true;
            this.lbl_credit.Location = new System.Drawing.Point(12, 108);
            this.lbl_credit.Name = "lbl_credit";
            this.lbl_credit.Text = "Credit";
            // 
            // cmb_credit
            // 
            this.cmb_credit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_credit.Location = new System.Drawing.Point(90, 105);
            this.cmb_credit.Name = "cmb_credit";
            this.cmb_credit.Size = new System.Drawing.Size(370, 21);
            this.cmb_credit.TabIndex = 5;
            // 
            // lbl_amount
            // 
            this.lbl_amount.AutoSize = true;
            this.lbl_amount.Location = new System.Drawing.Point(12, 138);
            this.lbl_amount.Name = "lbl_amount";
            this.lbl_amount.Text = "Amount";
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new System.Drawing.Point(90, 135);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Size = new System.Drawing.Size(110, 20);
            this.txt_amount.TabIndex = 6;
            this.txt_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_billno
            // 
            this.lbl_billno.AutoSize = true;
            this.lbl_billno.Location = new System.Drawing.Point(300, 138);
            this.lbl_billno.Name = "lbl_billno";
            this.lbl_billno.Text = "Bill No";
            // 
            // txt_billno
            // 
            this.txt_billno.Location = new System.Drawing.Point(350, 135);
            this.txt_billno.MaxLength = 50;
            this.txt_billno.Name = "txt_billno";
            this.txt_billno.Size = new System.Drawing.Size(110, 20);
            this.txt_billno.TabIndex = 7;
            // 
            // lbl_narration
            // 
            this.lbl_narration.AutoSize = true;
            this.lbl_narration.Location = new System.Drawing.Point(12, 168);
            this.lbl_narration.Name = "lbl_narration";
            this.lbl_narration.Text = "Narration";
            // 
            // txt_narration
            // 
            this.txt_narration.Location = new System.Drawing.Point(90, 165);
            this.txt_narration.MaxLength = 1000;
            this.txt_narration.Multiline = true;
            this.txt_narration.Name = "txt_narration";
            this.txt_narration.Size = new System.Drawing.Size(370, 40);
            this.txt_narration.TabIndex = 8;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(142, 215);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 9;
            this.bt_save.Text = "S&ave";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_new
            // 
            this.bt_new.Location = new System.Drawing.Point(222, 215);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(75, 25);
            this.bt_new.TabIndex = 10;
            this.bt_new.Text = "&New";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Location = new System.Drawing.Point(302, 215);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(75, 25);
            this.bt_delete.TabIndex = 11;
            this.bt_delete.Text = "&Delete";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.bt_delete_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(382, 215);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 12;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // lbl_balance
            // 
            this.lbl_balance.AutoSize = true;
            this.lbl_balance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_balance.Location = new System.Drawing.Point(480, 18);
            this.lbl_balance.Name = "lbl_balance";
            this.lbl_balance.Text = "Cash Balance :";
            // 
            // dgv_day
            // 
            this.dgv_day.AllowUserToAddRows = false;
            this.dgv_day.AllowUserToDeleteRows = false;
            this.dgv_day.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_day.Location = new System.Drawing.Point(480, 45);
            this.dgv_day.Name = "dgv_day";
            this.dgv_day.ReadOnly = true;
            this.dgv_day.RowHeadersVisible = false;
            this.dgv_day.Size = new System.Drawing.Size(420, 195);
            this.dgv_day.TabIndex = 13;
            // 
            // frm_Journal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 252);
            this.Controls.Add(this.dgv_day);
            this.Controls.Add(this.lbl_balance);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.txt_narration);
            this.Controls.Add(this.lbl_narration);
            this.Controls.Add(this.txt_billno);
            this.Controls.Add(this.lbl_billno);
            this.Controls.Add(this.txt_amount);
            this.Controls.Add(this.lbl_amount);
            this.Controls.Add(this.cmb_credit);
            this.Controls.Add(this.lbl_credit);
            this.Controls.Add(this.cmb_debit);
            this.Controls.Add(this.lbl_debit);
            this.Controls.Add(this.cmb_inst);
            this.Controls.Add(this.lbl_inst);
            this.Controls.Add(this.dt_date);
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.bt_find);
            this.Controls.Add(this.txt_jouid);
            this.Controls.Add(this.lbl_jouid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm_Journal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Journal Entry";
            this.Load += new System.EventHandler(this.frm_Journal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_day)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_jouid;
        private System.Windows.Forms.TextBox txt_jouid;
        private System.Windows.Forms.Button bt_find;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.DateTimePicker dt_date;
        private System.Windows.Forms.Label lbl_inst;
        private System.Windows.Forms.ComboBox cmb_inst;
        private System.Windows.Forms.Label lbl_debit;
        private System.Windows.Forms.ComboBox cmb_debit;
        private System.Windows.Forms.Label lbl_credit;
        private System.Windows.Forms.ComboBox cmb_credit;
        private System.Windows.Forms.Label lbl_amount;
        private System.Windows.Forms.TextBox txt_amount;
        private System.Windows.Forms.Label lbl_billno;
        private System.Windows.Forms.TextBox txt_billno;
        private System.Windows.Forms.Label lbl_narration;
        private System.Windows.Forms.TextBox txt_narration;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_new;
        private System.Windows.Forms.Button bt_delete;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label lbl_balance;
        private System.Windows.Forms.DataGridView dgv_day;
    }
}
