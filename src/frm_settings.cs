using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frm_settings : Form
    {
        public frm_settings()
        {
            Name = "frm_settings";
        }
    }
}
