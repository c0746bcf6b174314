using System.Windows.Forms;

namespace ZalreNor
{
    public partial class Frm_AboutNortenix : Form
    {
        public Frm_AboutNortenix()
        {
            Name = "Frm_AboutNortenix";
        }
    }
}
