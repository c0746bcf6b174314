using System.Windows.Forms;

namespace ZalreNor
{
    public partial class FrmTraDataSetup : Form
    {
        public FrmTraDataSetup()
        {
            Name = "FrmTraDataSetup";
        }
    }
}
