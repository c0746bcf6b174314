using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frm_Institution : Form
    {
        public frm_Institution()
        {
            Name = "frm_Institution";
        }
    }
}
