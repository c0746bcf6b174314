/*
 * Shows the stored main settings and writes them back. Load reads GetMainsttings into the two
 * lists. Save stores the comma style as the list index plus one, together with the chosen
 * institution id, then sets General.CommaStyle before calling General.SetCulture.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Main settings: the comma style (1 = Indian 12,34,567.00 with dd/MM/yyyy dates, 2 =
    /// International 1,234,567.00 with dd-MMM-yyyy dates) and the default institution, whose
    /// header the reports print when several institutions are chosen.
    /// </summary>
    public partial class frm_settings : Form
    {
        AccountsGen acc = new AccountsGen();

        public frm_settings()
        {
            InitializeComponent();
        }

        private void frm_settings_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_inst.DataSource = acc.GetInstList(TableListType.NoneRequired);
                cmb_inst.DisplayMember = "InstName";
                cmb_inst.ValueMember = "InstID";
                // Without a stored row or value, the form keeps index 0 (Indian) and the first
                // entry of the institution list.
                cmb_comma.SelectedIndex = 0;
                DataTable dt = acc.GetMainsttings();
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["CommaStyle"].ToString() == "2")
                        cmb_comma.SelectedIndex = 1;
                    if (dt.Rows[0]["DefaultInst"].ToString() != "")
                        cmb_inst.SelectedValue = dt.Rows[0]["DefaultInst"];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty institution list leaves SelectedValue null, which is saved as "0".
                string inst = cmb_inst.SelectedValue == null ? "0" : cmb_inst.SelectedValue.ToString();
                // Index 0 is stored as 1 and index 1 as 2, matching the "2" test on load.
                acc.UpdateMainstings(cmb_comma.SelectedIndex + 1, inst);
                General.CommaStyle = cmb_comma.SelectedIndex + 1;
                General.SetCulture();
                General.WriteLog("Settings saved", true);
                // OK tells a caller of ShowDialog that the settings were saved; the close button
                // leaves another result.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
