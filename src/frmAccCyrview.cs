using System.Windows.Forms;

namespace ZalreNor {
    /// <summary>
    /// Shows a report: the report forms set Cryviwer.ReportSource to a report given its DataSet.
    /// </summary>
    public partial class frmAccCyrview : Form {
        public frmAccCyrview() {
            InitializeComponent();
        }
    }
}
