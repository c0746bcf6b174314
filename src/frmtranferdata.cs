using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmtranferdata : Form
    {
        public frmtranferdata()
        {
            Name = "frmtranferdata";
        }
    }
}
