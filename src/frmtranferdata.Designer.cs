namespace ZalreNor
{
    partial class frmtranferdata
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
            this.lbl_date = new System.Windows.Forms.Label();
            this.dt_date = new System.Windows.Forms.DateTimePicker();
            this.rd_rec = new System.Windows.Forms.RadioButton();
            this.rd_pay = new System.Windows.Forms.RadioButton();
            this.bt_show = new System.Windows.Forms.Button();
            this.dgv_data = new System.Windows.Forms.DataGridView();
            this.bt_transfer = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_data)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Location = new System.Drawing.Point(12, 16);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.TabIndex = 0;
            this.lbl_date.Text = "Date";
            // 
            // dt_date
            // 
            this.dt_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_date.Location = new System.Drawing.Point(60, 12);
            this.dt_date.Name = "dt_date";
            this.dt_date.Size = new System.Drawing.Size(110, 20);
            this.dt_date.TabIndex = 1;
            this.dt_date.ValueChanged += new System.EventHandler(this.Choice_Changed);
            // 
            // rd_rec
            // 
            this.rd_rec.AutoSize = true;
            this.rd_rec.Checked = true;
            this.rd_rec.Location = new System.Drawing.Point(190, 14);
            this.rd_rec.Name = "rd_rec";
            this.rd_rec.TabIndex = 2;
            this.rd_rec.TabStop = true;
            this.rd_rec.Text = "&Receipts";
            this.rd_rec.UseVisualStyleBackColor = true;
            this.rd_rec.CheckedChanged += new System.EventHandler(this.Choice_Changed);
            // 
            // rd_pay
            // 
            this.rd_pay.AutoSize = true;
            this.rd_pay.Location = new System.Drawing.Point(280, 14);
            this.rd_pay.Name = "rd_pay";
            this.rd_pay.TabIndex = 3;
            this.rd_pay.Text = "&Payments";
            this.rd_pay.UseVisualStyleBackColor = true;
            // 
            // bt_show
            // 
            this.bt_show.Location = new System.Drawing.Point(397, 10);
            this.bt_show.Name = "bt_show";
            this.bt_show.Size = new System.Drawing.Size(75, 25);
            this.bt_show.TabIndex = 4;
            this.bt_show.Text = "&Show";
            this.bt_show.UseVisualStyleBackColor = true;
            this.bt_show.Click += new System.EventHandler(this.bt_show_Click);
            // 
            // dgv_data
            // 
            this.dgv_data.AllowUserToAddRows = false;
            this.dgv_data.AllowUserToDeleteRows = false;
            this.dgv_data.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_data.Location = new System.Drawing.Point(12, 44);
            this.dgv_data.Name = "dgv_data";
            this.dgv_data.ReadOnly = true;
            this.dgv_data.RowHeadersVisible = false;
            this.dgv_data.Size = new System.Drawing.Size(460, 160);
            this.dgv_data.TabIndex = 5;
            // 
            // bt_transfer
            // 
            this.bt_transfer.Location = new System.Drawing.Point(316, 214);
            this.bt_transfer.Name = "bt_transfer";
            this.bt_transfer.Size = new System.Drawing.Size(75, 25);
            this.bt_transfer.TabIndex = 6;
            this.bt_transfer.Text = "&Transfer";
            this.bt_transfer.UseVisualStyleBackColor = true;
            this.bt_transfer.Click += new System.EventHandler(this.bt_transfer_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(397, 214);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 7;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // frmtranferdata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 251);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_transfer);
            this.Controls.Add(this.dgv_data);
            this.Controls.Add(this.bt_show);
            this.Controls.Add(this.rd_pay);
            this.Controls.Add(this.rd_rec);
            this.Controls.Add(this.dt_date);
            this.Controls.Add(this.lbl_date);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmtranferdata";
            this.Text = "Transfer Data";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_data)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.DateTimePicker dt_date;
        private System.Windows.Forms.RadioButton rd_rec;
        private System.Windows.Forms.RadioButton rd_pay;
        private System.Windows.Forms.Button bt_show;
        private System.Windows.Forms.DataGridView dgv_data;
        private System.Windows.Forms.Button bt_transfer;
        private System.Windows.Forms.Button bt_close;
    }
}
