/*
 * A login dialog that turns the picked date into a financial year, connects to that year's
 * database, upgrades the database if it is outdated, then checks the user and loads settings into
 * the shared static General class. Submit_Click fills General.StartDate, Enddate and Dbname before
 * NortenixConnection.GetConnect runs, so that order must hold. After a good login it stores the
 * user id, number format and cash ledger, trims ledger name suffixes and closes the form. A
 * rejected user or any exception sets General.UserId to 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalreNor.Properties;

namespace ZalreNor
{
	public class Login : Form
	{
		public Login()
		{
			this.InitializeComponent();
		}

		private void Submit_Click(object sender, EventArgs e)
		{
			General.GetConfigValues();
			// A picked month before the configured first month belongs to a year that began last
			// calendar year. For example, AccMonth "4" with a pick in February 2024 builds the
			// string "01/4/2023".
			if (this.dt_picker.Value.Month < Convert.ToInt32(General.AccMonth))
			{
				DateTime.TryParse(string.Concat(new string[]
				{
					"01/",
					General.AccMonth,
					"/",
					(this.dt_picker.Value.Year - 1).ToString()
				}), out General.StartDate);
			}
			else
			{
				DateTime.TryParse(string.Concat(new string[]
				{
					"01/",
					General.AccMonth,
					"/",
					this.dt_picker.Value.Year.ToString()
				}), out General.StartDate);
			}
			// The end is the day before the start's anniversary, so 01-Apr-2023 gives 31-Mar-2024.
			General.Enddate = General.StartDate.AddYears(1);
			General.Enddate = General.Enddate.AddDays(-1.0);
			// Both names use the two-digit years, so 2023 to 2024 gives "2324", for example
			// Account2324.mdf for DBType 0.
			if (General.DBType == 0)
			{
				General.Dbname = string.Concat(new string[]
				{
					"Account",
					General.StartDate.ToString("yy"),
					General.Enddate.ToString("yy"),
					".mdf"
				});
			}
			else
			{
				General.Dbname = General.Dbn + General.StartDate.ToString("yy") + General.Enddate.ToString("yy");
			}
			General.WriteLog("Logging into Fin Year -" + General.StartDate.ToString("yy") + General.Enddate.ToString("yy"), true);
			try
			{
				if (!NortenixConnection.GetConnect())
				{
					this.lbl_er.Text = "Invalid Database or Date \nDatabase is not Created For the Finacial Year";
					MessageBox.Show(this.lbl_er.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					this.lbl_er.Text = "";
					DataTable dBStatus = this.acc.GetDBStatus();
					bool upgradeRequired = false;
					// An empty status table, or a LstDate older than General.AppDate, marks the
					// database for upgrade.
					if (dBStatus.Rows.Count <= 0)
					{
						General.WriteLog("DB Upgrade - No Record Returned", true);
						upgradeRequired = true;
					}
					else
					{
						General.WriteLog("App Dt:=" + dBStatus.Rows[0]["LstDate"].ToString(), true);
						DateTime dbDate;
						// An unparsable LstDate leaves dbDate at DateTime.MinValue, which is older
						// than AppDate, so it also forces an upgrade.
						DateTime.TryParse(dBStatus.Rows[0]["LstDate"].ToString(), out dbDate);
						General.WriteLog("DB Dt=" + dbDate.ToString("dd/MM/yyyy") + " App dt:=" + General.AppDate.ToString("dd/MM/yyyy"), true);
						if (dbDate < General.AppDate)
						{
							General.WriteLog("Upgrade DB Dt=" + dbDate.ToString("dd/MM/yyyy"), true);
							upgradeRequired = true;
						}
					}
					dBStatus.Dispose();
					if (upgradeRequired)
					{
						General.WriteLog("DB Upgrade Required dt=" + General.AppDate.ToString("dd/MM/yyyy"), true);
						// Only DBType 0 is converted here. Any other type throws, and the catch
						// below shows the message.
						if (General.DBType != 0)
						{
							General.WriteLog("DB Upgrade Required.. Server side DB", true);
							throw new ApplicationException("DB Upgrade required.. \n Please contact.. NorteNix Team for DB Upgrade...");
						}
						// The connection is closed before the conversion dialog runs modally.
						if (NortenixConnection.SqlCon.State == ConnectionState.Open)
						{
							NortenixConnection.SqlCon.Close();
						}
						frmdataintegrity frmdataintegrity = new frmdataintegrity();
						frmdataintegrity.Text = "Converting Old Version Database ....";
						frmdataintegrity.ShowDialog();
					}
					// CheckStaff returns matching rows, and the first column of the first row is
					// taken as the user id.
					DataTable staff = this.acc.CheckStaff(this.txt_user.Text, this.txt_password.Text);
					if (staff.Rows.Count <= 0)
					{
						General.WriteLog("Login Failed " + this.txt_user.Text, true);
						General.UserId = 0;
						this.lbl_er.Text = "Invalid User";
					}
					else
					{
						General.UserId = Convert.ToInt32(staff.Rows[0][0].ToString());
						this.acc.ResetAccountSetup();
						DataTable mainsttings = this.acc.GetMainsttings();
						// The settings dialog opens when there is no settings row or when
						// CommaStyle is empty. The table is then read again so the lines below see
						// what was saved.
						if (mainsttings.Rows.Count <= 0)
						{
							frm_settings frm_settings = new frm_settings();
							frm_settings.ShowDialog();
						}
						if (mainsttings.Rows.Count > 0 && mainsttings.Rows[0]["CommaStyle"].ToString() == "")
						{
							frm_settings frm_settings = new frm_settings();
							frm_settings.ShowDialog();
						}
						mainsttings = this.acc.GetMainsttings();
						// A mismatch between the configured month and the stored FirstMonth asks
						// the user. Yes calls UpdateFinMonth, and No calls Application.Exit.
						if (General.AccMonth.ToString() != mainsttings.Rows[0]["FirstMonth"].ToString())
						{
							General.WriteLog("Finacial Data Error! Month to be updated... ", true);
							if (MessageBox.Show("Attension !!\n\n Is your finacial year Starting on " + General.StartDate.ToString("MMMM").ToUpper() + "?", "Data Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								this.acc.UpdateFinMonth();
								General.WriteLog("DB Updated", true);
							}
							else
							{
								General.WriteLog("config error", true);
								MessageBox.Show("You need to to delete the 'config.dat' file to set the starting month", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								Application.Exit();
							}
						}
						// The leading "0" turns an empty CommaStyle into 0 instead of failing, and
						// "2" becomes "02", which is 2.
						General.CommaStyle = Convert.ToInt32("0" + mainsttings.Rows[0]["CommaStyle"].ToString());
						General.CurrencySymbol = mainsttings.Rows[0]["CurrencySymbol"].ToString();
						General.CashLedger = Convert.ToInt32(mainsttings.Rows[0]["LedgerCash"].ToString());
						General.SetCulture();
						General.WriteLog("Checking Ledgers....", true);
						DataTable ledgerDetList = this.acc.GetLedgerDetList("");
						// Every ledger except the cash ledger loses a trailing " AC" or " A/C", so
						// "Bank A/C" becomes "Bank". Only names that changed are written back
						// through updateledname.
						for (int i = 0; i < ledgerDetList.Rows.Count; i++)
						{
							if (ledgerDetList.Rows[i]["ledgerid"].ToString() != General.CashLedger.ToString())
							{
								string ledgerName = ledgerDetList.Rows[i]["LedgerName"].ToString();
								if (ledgerName.Length > 3)
								{
									if (ledgerName.Substring(ledgerName.Length - 3, 3) == " AC")
									{
										ledgerName = ledgerName.Substring(0, ledgerName.Length - 3);
									}
									else
									{
										if (ledgerName.Substring(ledgerName.Length - 4, 4) == " A/C")
										{
											ledgerName = ledgerName.Substring(0, ledgerName.Length - 4);
										}
									}
								}
								if (ledgerName != ledgerDetList.Rows[i]["LedgerName"].ToString())
								{
									this.acc.updateledname(ledgerDetList.Rows[i]["LedgerId"].ToString(), ledgerName);
								}
							}
						}
						General.WriteLog("Login Success - " + this.txt_user.Text, true);
						base.Close();
					}
				}
			}
			catch (Exception ex)
			{
				General.UserId = 0;
				MessageBox.Show(ex.Message + "\nInvalid User");
			}
		}

		/// <summary>
		/// KeyPreview lets the form see keys first. End or Enter sends Tab to move forward, and
		/// Home moves focus back one control.
		/// </summary>
		private void Login_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.End || e.KeyData == Keys.Return)
			{
				SendKeys.Send("{TAB}");
			}
			if (e.KeyData == Keys.Home)
			{
				base.ProcessTabKey(false);
			}
		}

		/// <summary>
		/// Frees the designer components before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalreNor.Login));
			this.txt_user = new System.Windows.Forms.TextBox();
			this.txt_password = new System.Windows.Forms.TextBox();
			this.Submit = new System.Windows.Forms.Button();
			this.lbl_result = new System.Windows.Forms.Label();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.LogoPictureBox = new System.Windows.Forms.PictureBox();
			this.UsernameLabel = new System.Windows.Forms.Label();
			this.PasswordLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_er = new System.Windows.Forms.Label();
			this.dt_picker = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
			base.SuspendLayout();
			this.txt_user.Location = new System.Drawing.Point(194, 112);
			this.txt_user.Margin = new System.Windows.Forms.Padding(4);
			this.txt_user.Name = "txt_user";
			this.txt_user.Size = new System.Drawing.Size(203, 23);
			this.txt_user.TabIndex = 0;
			this.txt_user.Text = "Admn";
			this.txt_password.Location = new System.Drawing.Point(194, 156);
			this.txt_password.Margin = new System.Windows.Forms.Padding(4);
			this.txt_password.Name = "txt_password";
			this.txt_password.PasswordChar = '*';
			this.txt_password.Size = new System.Drawing.Size(200, 23);
			this.txt_password.TabIndex = 1;
			this.Submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
			this.Submit.Location = new System.Drawing.Point(203, 184);
			this.Submit.Margin = new System.Windows.Forms.Padding(4);
			this.Submit.Name = "Submit";
			this.Submit.Size = new System.Drawing.Size(82, 29);
			this.Submit.TabIndex = 2;
			this.Submit.Text = "&Login";
			this.Submit.UseVisualStyleBackColor = true;
			this.Submit.Click += new System.EventHandler(this.Submit_Click);
			this.lbl_result.AutoSize = true;
			this.lbl_result.Location = new System.Drawing.Point(391, 234);
			this.lbl_result.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_result.Name = "lbl_result";
			this.lbl_result.Size = new System.Drawing.Size(0, 17);
			this.lbl_result.TabIndex = 5;
			this.lbl_result.Visible = false;
			this.bt_cancel.DialogResult = DialogResult.Cancel;
			this.bt_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
			this.bt_cancel.Location = new System.Drawing.Point(293, 184);
			this.bt_cancel.Margin = new System.Windows.Forms.Padding(4);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(82, 29);
			this.bt_cancel.TabIndex = 3;
			this.bt_cancel.Text = "&Cancel";
			this.bt_cancel.UseVisualStyleBackColor = true;
			this.LogoPictureBox.Image = Resources.valteria;
			this.LogoPictureBox.Location = new System.Drawing.Point(1, 3);
			this.LogoPictureBox.Margin = new System.Windows.Forms.Padding(5);
			this.LogoPictureBox.Name = "LogoPictureBox";
			this.LogoPictureBox.Size = new System.Drawing.Size(173, 247);
			this.LogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.LogoPictureBox.TabIndex = 15;
			this.LogoPictureBox.TabStop = false;
			this.UsernameLabel.BackColor = Color.Transparent;
			this.UsernameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
			this.UsernameLabel.Location = new System.Drawing.Point(194, 95);
			this.UsernameLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.UsernameLabel.Name = "UsernameLabel";
			this.UsernameLabel.Size = new System.Drawing.Size(137, 16);
			this.UsernameLabel.TabIndex = 16;
			this.UsernameLabel.Text = "User Name";
			this.UsernameLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.PasswordLabel.BackColor = Color.Transparent;
			this.PasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
			this.PasswordLabel.Location = new System.Drawing.Point(194, 138);
			this.PasswordLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.Size = new System.Drawing.Size(137, 17);
			this.PasswordLabel.TabIndex = 17;
			this.PasswordLabel.Text = "Password";
			this.PasswordLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(194, 53);
			this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(181, 14);
			this.label2.TabIndex = 19;
			this.label2.Text = "Date for Financial Year";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			this.lbl_er.BackColor = Color.Transparent;
			this.lbl_er.ForeColor = Color.Red;
			this.lbl_er.Location = new System.Drawing.Point(175, 219);
			this.lbl_er.Name = "lbl_er";
			this.lbl_er.Size = new System.Drawing.Size(222, 22);
			this.lbl_er.TabIndex = 21;
			this.lbl_er.TextAlign = ContentAlignment.MiddleCenter;
			this.dt_picker.CustomFormat = "dd-MM-yyyy";
			this.dt_picker.Format = DateTimePickerFormat.Custom;
			this.dt_picker.Location = new System.Drawing.Point(194, 70);
			this.dt_picker.Name = "dt_picker";
			this.dt_picker.Size = new System.Drawing.Size(200, 23);
			this.dt_picker.TabIndex = 22;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 3);
			this.label1.ForeColor = Color.Maroon;
			this.label1.Location = new System.Drawing.Point(181, -3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 31);
			this.label1.TabIndex = 23;
			this.label1.Text = "NORTENIX-24";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
			this.label3.ForeColor = Color.Maroon;
			this.label3.Location = new System.Drawing.Point(181, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(216, 17);
			this.label3.TabIndex = 24;
			this.label3.Text = "(Accounting Made Simple)";
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Beige;
			this.BackgroundImage = Resources.lgleft;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.CancelButton = this.bt_cancel;
			base.ClientSize = new System.Drawing.Size(393, 231);
			base.ControlBox = false;
			base.Controls.Add(this.label1);
			base.Controls.Add(this.bt_cancel);
			base.Controls.Add(this.Submit);
			base.Controls.Add(this.dt_picker);
			base.Controls.Add(this.lbl_er);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txt_password);
			base.Controls.Add(this.PasswordLabel);
			base.Controls.Add(this.LogoPictureBox);
			base.Controls.Add(this.lbl_result);
			base.Controls.Add(this.txt_user);
			base.Controls.Add(this.UsernameLabel);
			base.Controls.Add(this.label3);
			base.Cursor = Cursors.Default;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
			base.FormBorderStyle = FormBorderStyle.Fixed3D;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Login";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.KeyDown += new KeyEventHandler(this.Login_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Supplies every database query this form makes.
		/// </summary>
		private AccountsGen acc = new AccountsGen();

		private IContainer components;

		private TextBox txt_user;

		private TextBox txt_password;

		private Button Submit;

		private Label lbl_result;

		private Button bt_cancel;

		internal PictureBox LogoPictureBox;

		internal Label UsernameLabel;

		internal Label PasswordLabel;

		internal Label label2;

		private Label lbl_er;

		private DateTimePicker dt_picker;

		private Label label1;

		private Label label3;
	}
}
