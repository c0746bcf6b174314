namespace ZalreNor
{
    partial class frm_chpassword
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
            this.cmb_user = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_oldpwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_newpwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_confirm = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "User";
            // 
            // cmb_user
            // 
            this.cmb_user.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_user.Location = new System.Drawing.Point(130, 15);
            this.cmb_user.Name = "cmb_user";
            this.cmb_user.Size = new System.Drawing.Size(180, 21);
            this.cmb_user.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Old Password";
            // 
            // txt_oldpwd
            // 
            this.txt_oldpwd.Location = new System.Drawing.Point(130, 45);
            this.txt_oldpwd.Name = "txt_oldpwd";
            this.txt_oldpwd.PasswordChar = '*';
            this.txt_oldpwd.Size = new System.Drawing.Size(180, 20);
            this.txt_oldpwd.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "New Password";
            // 
            // txt_newpwd
            // 
            this.txt_newpwd.Location = new System.Drawing.Point(130, 75);
            this.txt_newpwd.Name = "txt_newpwd";
            this.txt_newpwd.PasswordChar = '*';
            this.txt_newpwd.Size = new System.Drawing.Size(180, 20);
            this.txt_newpwd.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Confirm Password";
            // 
            // txt_confirm
            // 
            this.txt_confirm.Location = new System.Drawing.Point(130, 105);
            this.txt_confirm.Name = "txt_confirm";
            this.txt_confirm.PasswordChar = '*';
            this.txt_confirm.Size = new System.Drawing.Size(180, 20);
            this.txt_confirm.TabIndex = 7;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(154, 140);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 8;
            this.bt_save.Text = "&Save";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(235, 140);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 25);
            this.bt_close.TabIndex = 9;
            this.bt_close.Text = "&Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // frm_chpassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 177);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.txt_confirm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_newpwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_oldpwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_user);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_chpassword";
            this.Text = "Change Password";
            this.Load += new System.EventHandler(this.frm_chpassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_user;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_oldpwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_newpwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_confirm;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_close;
    }
}
