using System.Windows.Forms;

namespace ZalreNor
{
    public partial class Frm_ledgerinstlist : Form
    {
        public Frm_ledgerinstlist()
        {
            Name = "Frm_ledgerinstlist";
        }
    }
}
