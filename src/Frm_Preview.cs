using System.Windows.Forms;

namespace ZalreNor {
    /// <summary>
    /// Shows a report's text preview: the report forms load the file they wrote into txtrtf.
    /// </summary>
    public partial class Frm_Preview : Form {
        public Frm_Preview() {
            InitializeComponent();
        }
    }
}
