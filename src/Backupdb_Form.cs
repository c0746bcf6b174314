using System.Windows.Forms;

namespace ZalreNor
{
    public partial class Backupdb_Form : Form
    {
        public Backupdb_Form()
        {
            Name = "Backupdb_Form";
        }
    }
}
