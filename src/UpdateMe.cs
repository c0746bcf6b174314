using System.Windows.Forms;

namespace ZalreNor
{
    public partial class UpdateMe : Form
    {
        public UpdateMe()
        {
            Name = "UpdateMe";
        }
    }
}
