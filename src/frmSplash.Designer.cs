namespace ZalreNor
{
    partial class frmSplash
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
            this.components = new System.ComponentModel.Container();
            this.timebill = new System.Windows.Forms.Timer(this.components);
            this.Splitcontrol = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbStatusInfo = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.lbl_ti = new System.Windows.Forms.Label();
            this.labelProdect = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Splitcontrol)).BeginInit();
            this.Splitcontrol.Panel2.SuspendLayout();
            this.Splitcontrol.SuspendLayout();
            this.SuspendLayout();
            // 
            // timebill
            // 
            this.timebill.Interval = 500;
            this.timebill.Tick += new System.EventHandler(this.timebill_Tick);
            // 
            // Splitcontrol
            // 
            this.Splitcontrol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Splitcontrol.BackColor = System.Drawing.Color.Transparent;
            this.Splitcontrol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Splitcontrol.IsSplitterFixed = true;
            this.Splitcontrol.Location = new System.Drawing.Point(0, 0);
            this.Splitcontrol.Margin = new System.Windows.Forms.Padding(0);
            this.Splitcontrol.Name = "Splitcontrol";
            // 
            // Splitcontrol.Panel1
            // 
            this.Splitcontrol.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Splitcontrol.Panel1.BackgroundImage = global::ZalreNor.Properties.Resources.stbratavan;
            this.Splitcontrol.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Splitcontrol.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // Splitcontrol.Panel2
            // 
            this.Splitcontrol.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.Splitcontrol.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Splitcontrol.Panel2.Controls.Add(this.label2);
            this.Splitcontrol.Panel2.Controls.Add(this.label1);
            this.Splitcontrol.Panel2.Controls.Add(this.label3);
            this.Splitcontrol.Panel2.Controls.Add(this.lbStatusInfo);
            this.Splitcontrol.Panel2.Controls.Add(this.labelCopyright);
            this.Splitcontrol.Panel2.Controls.Add(this.labelCompanyName);
            this.Splitcontrol.Panel2.Controls.Add(this.labelVersion);
            this.Splitcontrol.Panel2.Controls.Add(this.lbl_ti);
            this.Splitcontrol.Panel2.Controls.Add(this.labelProdect);
            this.Splitcontrol.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Splitcontrol.Size = new System.Drawing.Size(576, 254);
            this.Splitcontrol.SplitterDistance = 192;
            this.Splitcontrol.SplitterWidth = 1;
            this.Splitcontrol.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(352, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "A COVID-19 Lockdown Upgrade";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(3)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 29);
            this.label1.TabIndex = 35;
            this.label1.Text = "NORTENIX - 24";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(6, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(352, 28);
            this.label3.TabIndex = 36;
            this.label3.Text = "(Accounting Made Simple)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbStatusInfo
            // 
            this.lbStatusInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbStatusInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatusInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.lbStatusInfo.Location = new System.Drawing.Point(3, 223);
            this.lbStatusInfo.Name = "lbStatusInfo";
            this.lbStatusInfo.Size = new System.Drawing.Size(363, 15);
            this.lbStatusInfo.TabIndex = 31;
            this.lbStatusInfo.Text = "Status";
            this.lbStatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopyright
            // 
            this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.ForeColor = System.Drawing.Color.Maroon;
            this.labelCopyright.Location = new System.Drawing.Point(5, 144);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(362, 17);
            this.labelCopyright.TabIndex = 30;
            this.labelCopyright.Text = "copy";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.labelCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompanyName.ForeColor = System.Drawing.Color.Maroon;
            this.labelCompanyName.Location = new System.Drawing.Point(5, 115);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(362, 22);
            this.labelCompanyName.TabIndex = 29;
            this.labelCompanyName.Text = "Example Systems, Springfield";
            this.labelCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.Color.Maroon;
            this.labelVersion.Location = new System.Drawing.Point(5, 82);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(362, 32);
            this.labelVersion.TabIndex = 28;
            this.labelVersion.Text = "labelVersion";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ti
            // 
            this.lbl_ti.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ti.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_ti.Location = new System.Drawing.Point(6, 39);
            this.lbl_ti.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lbl_ti.MaximumSize = new System.Drawing.Size(0, 17);
            this.lbl_ti.Name = "lbl_ti";
            this.lbl_ti.Size = new System.Drawing.Size(0, 17);
            this.lbl_ti.TabIndex = 23;
            this.lbl_ti.Text = "A Brilliant Office Assistant.";
            this.lbl_ti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelProdect
            // 
            this.labelProdect.BackColor = System.Drawing.Color.Transparent;
            this.labelProdect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProdect.ForeColor = System.Drawing.Color.Maroon;
            this.labelProdect.Location = new System.Drawing.Point(-4, 14);
            this.labelProdect.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelProdect.MaximumSize = new System.Drawing.Size(0, 17);
            this.labelProdect.Name = "labelProdect";
            this.labelProdect.Size = new System.Drawing.Size(0, 17);
            this.labelProdect.TabIndex = 1;
            this.labelProdect.Text = "DiCoMan";
            this.labelProdect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            this.BackgroundImage = global::ZalreNor.Properties.Resources.lgleft;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(552, 233);
            this.ControlBox = false;
            this.Controls.Add(this.Splitcontrol);
            this.Cursor = System.Windows.Forms.Cursors.No;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSplash_KeyDown);
            this.Splitcontrol.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Splitcontrol)).EndInit();
            this.Splitcontrol.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timebill;
        private System.Windows.Forms.SplitContainer Splitcontrol;
        private System.Windows.Forms.Label lbStatusInfo;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label lbl_ti;
        private System.Windows.Forms.Label labelProdect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
