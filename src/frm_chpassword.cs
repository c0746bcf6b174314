using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frm_chpassword : Form
    {
        public frm_chpassword()
        {
            Name = "frm_chpassword";
        }
    }
}
