namespace ZalreNor {
    partial class frmAccCyrview {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Cryviwer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // Cryviwer
            // 
            this.Cryviwer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cryviwer.Location = new System.Drawing.Point(0, 0);
            this.Cryviwer.Name = "Cryviwer";
            this.Cryviwer.Size = new System.Drawing.Size(884, 561);
            this.Cryviwer.TabIndex = 0;
            // 
            // frmAccCyrview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.Cryviwer);
            this.Name = "frmAccCyrview";
            this.ShowIcon = false;
            this.Text = "Report";
            this.ResumeLayout(false);

        }

        public CrystalDecisions.Windows.Forms.CrystalReportViewer Cryviwer;
    }
}
