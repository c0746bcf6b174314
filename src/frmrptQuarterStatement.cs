using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmrptQuarterStatement : Form
    {
        public frmrptQuarterStatement()
        {
            Name = "frmrptQuarterStatement";
        }
    }
}
