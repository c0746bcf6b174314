using System;
using System.Data;
using System.Windows.Forms;

namespace ZalreNor
{
    /// <summary>
    /// Institutions: the list, and one institution to add (id 0) or edit, chosen by a double
    /// click in the list.
    /// </summary>
    public partial class frm_Institution : Form
    {
        AccountsGen acc = new AccountsGen();
        string instid = "0";

        public frm_Institution()
        {
            InitializeComponent();
        }

        private void frm_Institution_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void LoadList()
        {
            try
            {
                dgv_inst.DataSource = acc.GetInstituteList();
                dgv_inst.Columns["InstID"].Visible = false;
                dgv_inst.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgv_inst_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataRowView dr = (DataRowView)dgv_inst.Rows[e.RowIndex].DataBoundItem;
            instid = dr["InstID"].ToString();
            // The list shows the name followed by "(id)".
            string name = dr["InstName"].ToString();
            txt_name.Text = name.Substring(0, name.Length - instid.Length - 2);
            txt_title.Text = dr["Title"].ToString();
            txt_place.Text = dr["Place"].ToString();
            txt_pin.Text = dr["PinCode"].ToString();
            txt_address.Text = dr["Address"].ToString();
            txt_phone.Text = dr["Phone"].ToString();
            txt_email.Text = dr["Email"].ToString();
            txt_name.Focus();
        }

        private void bt_new_Click(object sender, EventArgs e)
        {
            instid = "0";
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                    c.Text = "";
            }
            txt_name.Focus();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show("Enter the institution name");
                txt_name.Focus();
                return;
            }
            try
            {
                DataTable dt = acc.EmptyInstitute();
                dt.Rows.Add(Convert.ToInt32(instid), txt_name.Text.Trim(), txt_title.Text, txt_place.Text, txt_pin.Text, txt_address.Text, txt_phone.Text, txt_email.Text);
                acc.UpdateInst(dt);
                General.WriteLog("Institution saved " + txt_name.Text, true);
                bt_new_Click(sender, e);
                LoadList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_delete_Click(object sender, EventArgs e)
        {
            if (instid == "0")
            {
                MessageBox.Show("Choose an institution from the list (double click)");
                return;
            }
            try
            {
                acc.DeleteInst(instid);
                General.WriteLog("Institution deleted " + instid, true);
                bt_new_Click(sender, e);
                LoadList();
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
