namespace ZalreNor {
    partial class Frm_Preview {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.txtrtf = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // txtrtf
            // 
            this.txtrtf.BackColor = System.Drawing.SystemColors.Window;
            this.txtrtf.Dock = System.Windows.Forms.DockStyle.Fill;
            // The previews are fixed-width columns; the generic monospaced family is Courier New
            // on Windows and whatever monospaced font fontconfig offers under Mono.
            this.txtrtf.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtrtf.Location = new System.Drawing.Point(0, 0);
            this.txtrtf.Name = "txtrtf";
            this.txtrtf.ReadOnly = true;
            this.txtrtf.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
            this.txtrtf.Size = new System.Drawing.Size(884, 561);
            this.txtrtf.TabIndex = 0;
            this.txtrtf.Text = "";
            this.txtrtf.WordWrap = false;
            // 
            // Frm_Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.txtrtf);
            this.Name = "Frm_Preview";
            this.ShowIcon = false;
            this.Text = "Preview";
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.RichTextBox txtrtf;
    }
}
