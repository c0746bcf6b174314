using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Shows the assembly's title, version, description and copyright.
    /// </summary>
    public partial class Frm_AboutNortenix : Form
    {
        public Frm_AboutNortenix()
        {
            InitializeComponent();
        }

        private void Frm_AboutNortenix_Load(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            lbl_title.Text = asm.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            lbl_version.Text = "Version " + asm.GetName().Version.ToString();
            lbl_description.Text = asm.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
            lbl_copyright.Text = asm.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
