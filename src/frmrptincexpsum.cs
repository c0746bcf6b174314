using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmrptincexpsum : Form
    {
        public frmrptincexpsum()
        {
            Name = "frmrptincexpsum";
        }
    }
}
