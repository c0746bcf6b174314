using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frm_Journal : Form
    {
        public frm_Journal()
        {
            Name = "frm_Journal";
        }
    }
}
