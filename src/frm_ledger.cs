using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frm_ledger : Form
    {
        public frm_ledger()
        {
            Name = "frm_ledger";
        }
    }
}
