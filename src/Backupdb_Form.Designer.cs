namespace ZalreNor
{
    partial class Backupdb_Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_days = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_backup = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Backup Folder";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(130, 15);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(300, 20);
            this.txt_path.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Backup Every (Days)";
            // 
            // txt_days
            // 
            this.txt_days.Location = new System.Drawing.Point(130, 45);
            this.txt_days.Name = "txt_days";
            this.txt_days.Size = new System.Drawing.Size(60, 20);
            this.txt_days.TabIndex = 3;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(193, 80);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 4;
            this.bt_save.Text = "&Save";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_backup
            // 
            this.bt_backup.Location = new System.Drawing.Point(274, 80);
            this.bt_backup.Name = "bt_backup";
            this.bt_backup.Size = new System.Drawing.Size(75, 25);
            this.bt_backup.TabIndex = 5;
            this.bt_backup.Text = "&BackUp";
            this.bt_backup.UseVisualStyleBackColor = true;
            this.bt_backup.Click += new System.EventHandler(this.bt_backup_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(355, 80);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 6;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // Backupdb_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 117);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_backup);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.txt_days);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Backupdb_Form";
            this.Text = "DataBase BackUp";
            this.Load += new System.EventHandler(this.Backupdb_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_days;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_backup;
        private System.Windows.Forms.Button bt_close;
    }
}
