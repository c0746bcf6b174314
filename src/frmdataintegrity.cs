using System.Windows.Forms;

namespace ZalreNor
{
    public partial class frmdataintegrity : Form
    {
        public frmdataintegrity()
        {
            Name = "frmdataintegrity";
        }
    }
}
