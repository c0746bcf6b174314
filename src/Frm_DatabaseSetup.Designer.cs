namespace ZalreNor
{
    partial class Frm_DatabaseSetup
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
            this.cmb_dbtype = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_server = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_user = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_dbname = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_month = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_apptype = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_remserver = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_remdb = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Database Type";
            // 
            // cmb_dbtype
            // 
            this.cmb_dbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_dbtype.Items.AddRange(new object[] {
            "Local Database File",
            "Database Server"});
            this.cmb_dbtype.Location = new System.Drawing.Point(130, 15);
            this.cmb_dbtype.Name = "cmb_dbtype";
            this.cmb_dbtype.Size = new System.Drawing.Size(220, 20);
            this.cmb_dbtype.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Server";
            // 
            // txt_server
            // 
            this.txt_server.Location = new System.Drawing.Point(130, 43);
            this.txt_server.Name = "txt_server";
            this.txt_server.Size = new System.Drawing.Size(220, 20);
            this.txt_server.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Login";
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(130, 71);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new System.Drawing.Size(220, 20);
            this.txt_user.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Password";
            // 
            // txt_password
            // 
            this.txt_password.PasswordChar = '*';
            this.txt_password.Location = new System.Drawing.Point(130, 99);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(220, 20);
            this.txt_password.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 130);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Database Name";
            // 
            // txt_dbname
            // 
            this.txt_dbname.Location = new System.Drawing.Point(130, 127);
            this.txt_dbname.Name = "txt_dbname";
            this.txt_dbname.Size = new System.Drawing.Size(220, 20);
            this.txt_dbname.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 158);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Year Starts In";
            // 
            // cmb_month
            // 
            this.cmb_month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_month.Location = new System.Drawing.Point(130, 155);
            this.cmb_month.Name = "cmb_month";
            this.cmb_month.Size = new System.Drawing.Size(220, 20);
            this.cmb_month.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Application Type";
            // 
            // cmb_apptype
            // 
            this.cmb_apptype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_apptype.Items.AddRange(new object[] {
            "Accounts",
            "Accounts with Transfer"});
            this.cmb_apptype.Location = new System.Drawing.Point(130, 183);
            this.cmb_apptype.Name = "cmb_apptype";
            this.cmb_apptype.Size = new System.Drawing.Size(220, 20);
            this.cmb_apptype.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "Transfer Server";
            // 
            // txt_remserver
            // 
            this.txt_remserver.Location = new System.Drawing.Point(130, 211);
            this.txt_remserver.Name = "txt_remserver";
            this.txt_remserver.Size = new System.Drawing.Size(220, 20);
            this.txt_remserver.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 242);
            this.label9.Name = "label9";
            this.label9.TabIndex = 16;
            this.label9.Text = "Transfer Database";
            // 
            // txt_remdb
            // 
            this.txt_remdb.Location = new System.Drawing.Point(130, 239);
            this.txt_remdb.Name = "txt_remdb";
            this.txt_remdb.Size = new System.Drawing.Size(220, 20);
            this.txt_remdb.TabIndex = 17;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(194, 272);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 18;
            this.bt_save.Text = "Save";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(275, 272);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 25);
            this.bt_cancel.TabIndex = 19;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // Frm_DatabaseSetup
            // 
            this.AcceptButton = this.bt_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(364, 309);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.cmb_dbtype);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_server);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_user);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_dbname);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_month);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_apptype);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_remserver);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_remdb);
            this.Controls.Add(this.label9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DatabaseSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Setup";
            this.Load += new System.EventHandler(this.Frm_DatabaseSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_dbtype;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_server;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_user;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_dbname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_month;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_apptype;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_remserver;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_remdb;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_cancel;
    }
}
