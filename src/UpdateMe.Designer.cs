namespace ZalreNor
{
    partial class UpdateMe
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
            this.lbl_installed = new System.Windows.Forms.Label();
            this.lbl_offered = new System.Windows.Forms.Label();
            this.pb_download = new System.Windows.Forms.ProgressBar();
            this.lbl_status = new System.Windows.Forms.Label();
            this.bt_update = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_installed
            // 
            this.lbl_installed.Location = new System.Drawing.Point(12, 15);
            this.lbl_installed.Name = "lbl_installed";
            this.lbl_installed.Size = new System.Drawing.Size(360, 20);
            this.lbl_installed.TabIndex = 0;
            // 
            // lbl_offered
            // 
            this.lbl_offered.Location = new System.Drawing.Point(12, 40);
            this.lbl_offered.Name = "lbl_offered";
            this.lbl_offered.Size = new System.Drawing.Size(360, 20);
            this.lbl_offered.TabIndex = 1;
            // 
            // pb_download
            // 
            this.pb_download.Location = new System.Drawing.Point(12, 70);
            this.pb_download.Name = "pb_download";
            this.pb_download.Size = new System.Drawing.Size(360, 20);
            this.pb_download.TabIndex = 2;
            // 
            // lbl_status
            // 
            this.lbl_status.Location = new System.Drawing.Point(12, 97);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(360, 20);
            this.lbl_status.TabIndex = 3;
            // 
            // bt_update
            // 
            this.bt_update.Location = new System.Drawing.Point(216, 125);
            this.bt_update.Name = "bt_update";
            this.bt_update.Size = new System.Drawing.Size(75, 25);
            this.bt_update.TabIndex = 4;
            this.bt_update.Text = "&Update";
            this.bt_update.UseVisualStyleBackColor = true;
            this.bt_update.Click += new System.EventHandler(this.bt_update_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(297, 125);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 5;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // UpdateMe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 162);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_update);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.pb_download);
            this.Controls.Add(this.lbl_offered);
            this.Controls.Add(this.lbl_installed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UpdateMe";
            this.Text = "Manual Update";
            this.Load += new System.EventHandler(this.UpdateMe_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdateMe_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_installed;
        private System.Windows.Forms.Label lbl_offered;
        private System.Windows.Forms.ProgressBar pb_download;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.Button bt_update;
        private System.Windows.Forms.Button bt_close;
    }
}
