namespace ZalreNor
{
    partial class frmdataintegrity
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
            this.lbl_status = new System.Windows.Forms.Label();
            this.pb_status = new System.Windows.Forms.ProgressBar();
            this.txt_action = new System.Windows.Forms.RichTextBox();
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_status
            // 
            this.lbl_status.Location = new System.Drawing.Point(12, 12);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(400, 20);
            this.lbl_status.TabIndex = 0;
            this.lbl_status.Text = "Updating database....";
            // 
            // pb_status
            // 
            this.pb_status.Location = new System.Drawing.Point(12, 35);
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(400, 20);
            this.pb_status.TabIndex = 1;
            // 
            // txt_action
            // 
            this.txt_action.Location = new System.Drawing.Point(12, 62);
            this.txt_action.Name = "txt_action";
            this.txt_action.ReadOnly = true;
            this.txt_action.Size = new System.Drawing.Size(400, 120);
            this.txt_action.TabIndex = 2;
            this.txt_action.Text = "";
            // 
            // bt_close
            // 
            this.bt_close.Enabled = false;
            this.bt_close.Location = new System.Drawing.Point(337, 190);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 3;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // frmdataintegrity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 225);
            this.ControlBox = false;
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.txt_action);
            this.Controls.Add(this.pb_status);
            this.Controls.Add(this.lbl_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmdataintegrity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Update";
            this.Shown += new System.EventHandler(this.frmdataintegrity_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.ProgressBar pb_status;
        private System.Windows.Forms.RichTextBox txt_action;
        private System.Windows.Forms.Button bt_close;
    }
}
