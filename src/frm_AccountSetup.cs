using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frm_AccountSetup : Form
    {
        public frm_AccountSetup()
        {
            Name = "frm_AccountSetup";
        }
    }
}
