namespace ZalreNor
{
    partial class Master
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Master));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.logoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.recpaytool = new System.Windows.Forms.ToolStripMenuItem();
            this.jOurnalEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.Master_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolins = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolledg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Daybook = new System.Windows.Forms.ToolStripMenuItem();
            this.cashbookmnu = new System.Windows.Forms.ToolStripMenuItem();
            this.bankbookmnu = new System.Windows.Forms.ToolStripMenuItem();
            this.journalbookmnu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ledgerPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.monthlyStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quarterlyStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.incomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.trialBalanceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.incExpMiniStatementToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.financialStatementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.institutionLedgerListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.transferLedgerSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.transferDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.accountSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.dataBaseBackUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.yearlyClosingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.manualUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.Beige;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.recpaytool,
            this.Master_menu,
            this.reportToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowsMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1051, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginToolStripMenuItem,
            this.toolStripSeparator18,
            this.logoutToolStripMenuItem,
            this.toolStripSeparator19,
            this.toolStripMenuItem3,
            this.toolStripSeparator30,
            this.exitToolStripMenuItem,
            this.toolStripSeparator20,
            this.toolStripSeparator21});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.setupToolStripMenuItem.Text = "&Setup";
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loginToolStripMenuItem.Image = global::ZalreNor.Properties.Resources._4177_login;
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.loginToolStripMenuItem.Text = "LogIn";
            this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(165, 6);
            // 
            // logoutToolStripMenuItem
            // 
            this.logoutToolStripMenuItem.Image = global::ZalreNor.Properties.Resources._4136_logout;
            this.logoutToolStripMenuItem.Name = "logoutToolStripMenuItem";
            this.logoutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.logoutToolStripMenuItem.Text = "LogOut";
            this.logoutToolStripMenuItem.Click += new System.EventHandler(this.logoutToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(165, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::ZalreNor.Properties.Resources.chg;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem3.Text = "Change Password";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(165, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::ZalreNor.Properties.Resources._13664_exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(165, 6);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(165, 6);
            // 
            // recpaytool
            // 
            this.recpaytool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jOurnalEntryToolStripMenuItem,
            this.toolStripSeparator10});
            this.recpaytool.Enabled = false;
            this.recpaytool.Name = "recpaytool";
            this.recpaytool.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
            this.recpaytool.Size = new System.Drawing.Size(54, 20);
            this.recpaytool.Text = "Entries";
            // 
            // jOurnalEntryToolStripMenuItem
            // 
            this.jOurnalEntryToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.distributor_report;
            this.jOurnalEntryToolStripMenuItem.Name = "jOurnalEntryToolStripMenuItem";
            this.jOurnalEntryToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.jOurnalEntryToolStripMenuItem.Text = "Journal Entry";
            this.jOurnalEntryToolStripMenuItem.Click += new System.EventHandler(this.jOurnalEntryToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
            // 
            // Master_menu
            // 
            this.Master_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolins,
            this.toolStripSeparator4,
            this.toolledg,
            this.toolStripSeparator15});
            this.Master_menu.Enabled = false;
            this.Master_menu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.Master_menu.Name = "Master_menu";
            this.Master_menu.Size = new System.Drawing.Size(55, 20);
            this.Master_menu.Text = "&Master";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // toolins
            // 
            this.toolins.Image = global::ZalreNor.Properties.Resources.shop_icon;
            this.toolins.Name = "toolins";
            this.toolins.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.toolins.Size = new System.Drawing.Size(168, 22);
            this.toolins.Text = "Institution";
            this.toolins.Click += new System.EventHandler(this.toolins_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(165, 6);
            // 
            // toolledg
            // 
            this.toolledg.Image = global::ZalreNor.Properties.Resources.checklist_icon1;
            this.toolledg.Name = "toolledg";
            this.toolledg.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
            this.toolledg.Size = new System.Drawing.Size(168, 22);
            this.toolledg.Text = "Ledger";
            this.toolledg.Click += new System.EventHandler(this.toolledg_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(165, 6);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Daybook,
            this.cashbookmnu,
            this.bankbookmnu,
            this.journalbookmnu,
            this.toolStripSeparator13,
            this.ledgerPrintToolStripMenuItem,
            this.toolStripMenuItem2,
            this.monthlyStatementToolStripMenuItem,
            this.quarterlyStatementToolStripMenuItem,
            this.toolStripSeparator6,
            this.incomeToolStripMenuItem,
            this.toolStripSeparator1,
            this.trialBalanceMenu,
            this.incExpMiniStatementToolStripMenuItem1,
            this.financialStatementMenu,
            this.toolStripSeparator7,
            this.institutionLedgerListToolStripMenuItem});
            this.reportToolStripMenuItem.Enabled = false;
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.reportToolStripMenuItem.Text = "&Report";
            // 
            // Daybook
            // 
            this.Daybook.Image = global::ZalreNor.Properties.Resources._17936_notes_paper_notepad;
            this.Daybook.Name = "Daybook";
            this.Daybook.Size = new System.Drawing.Size(224, 22);
            this.Daybook.Text = "Day Book";
            this.Daybook.Click += new System.EventHandler(this.Daybook_Click);
            // 
            // cashbookmnu
            // 
            this.cashbookmnu.Image = global::ZalreNor.Properties.Resources.payment;
            this.cashbookmnu.Name = "cashbookmnu";
            this.cashbookmnu.Size = new System.Drawing.Size(224, 22);
            this.cashbookmnu.Text = "Cash Book";
            this.cashbookmnu.Click += new System.EventHandler(this.cashbook_Click);
            // 
            // bankbookmnu
            // 
            this.bankbookmnu.Image = global::ZalreNor.Properties.Resources.billboardpng;
            this.bankbookmnu.Name = "bankbookmnu";
            this.bankbookmnu.Size = new System.Drawing.Size(224, 22);
            this.bankbookmnu.Text = "Bank Book";
            this.bankbookmnu.Click += new System.EventHandler(this.bankbook_Click);
            // 
            // journalbookmnu
            // 
            this.journalbookmnu.Image = global::ZalreNor.Properties.Resources.product_sales_report_icon;
            this.journalbookmnu.Name = "journalbookmnu";
            this.journalbookmnu.Size = new System.Drawing.Size(224, 22);
            this.journalbookmnu.Text = "Journal Book";
            this.journalbookmnu.Click += new System.EventHandler(this.journalbook_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(221, 6);
            // 
            // ledgerPrintToolStripMenuItem
            // 
            this.ledgerPrintToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.product_sales_report_icon;
            this.ledgerPrintToolStripMenuItem.Name = "ledgerPrintToolStripMenuItem";
            this.ledgerPrintToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.ledgerPrintToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ledgerPrintToolStripMenuItem.Text = "Ledger Report";
            this.ledgerPrintToolStripMenuItem.Click += new System.EventHandler(this.ledgerPrintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(221, 6);
            // 
            // monthlyStatementToolStripMenuItem
            // 
            this.monthlyStatementToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.calendar_day11;
            this.monthlyStatementToolStripMenuItem.Name = "monthlyStatementToolStripMenuItem";
            this.monthlyStatementToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.monthlyStatementToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.monthlyStatementToolStripMenuItem.Text = "Monthly Statement";
            this.monthlyStatementToolStripMenuItem.Click += new System.EventHandler(this.monthlyStatementToolStripMenuItem_Click);
            // 
            // quarterlyStatementToolStripMenuItem
            // 
            this.quarterlyStatementToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.distributor_report;
            this.quarterlyStatementToolStripMenuItem.Name = "quarterlyStatementToolStripMenuItem";
            this.quarterlyStatementToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.quarterlyStatementToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.quarterlyStatementToolStripMenuItem.Text = "Quarterly Statement";
            this.quarterlyStatementToolStripMenuItem.Click += new System.EventHandler(this.quarterlyStatementToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // incomeToolStripMenuItem
            // 
            this.incomeToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.checklist_icon1;
            this.incomeToolStripMenuItem.Name = "incomeToolStripMenuItem";
            this.incomeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.incomeToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.incomeToolStripMenuItem.Text = "Receipt && Payment";
            this.incomeToolStripMenuItem.Click += new System.EventHandler(this.incomeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // trialBalanceMenu
            // 
            this.trialBalanceMenu.Image = global::ZalreNor.Properties.Resources.order_history;
            this.trialBalanceMenu.Name = "trialBalanceMenu";
            this.trialBalanceMenu.Size = new System.Drawing.Size(224, 22);
            this.trialBalanceMenu.Text = "Trial Balance";
            this.trialBalanceMenu.Click += new System.EventHandler(this.trialBalanceMenu_Click);
            // 
            // incExpMiniStatementToolStripMenuItem1
            // 
            this.incExpMiniStatementToolStripMenuItem1.Image = global::ZalreNor.Properties.Resources.glossary1;
            this.incExpMiniStatementToolStripMenuItem1.Name = "incExpMiniStatementToolStripMenuItem1";
            this.incExpMiniStatementToolStripMenuItem1.Size = new System.Drawing.Size(224, 22);
            this.incExpMiniStatementToolStripMenuItem1.Text = "Income && Expense";
            this.incExpMiniStatementToolStripMenuItem1.Click += new System.EventHandler(this.incExpMiniStatementToolStripMenuItem1_Click);
            // 
            // financialStatementMenu
            // 
            this.financialStatementMenu.Image = global::ZalreNor.Properties.Resources._17936_notes_paper_notepad;
            this.financialStatementMenu.Name = "financialStatementMenu";
            this.financialStatementMenu.Size = new System.Drawing.Size(224, 22);
            this.financialStatementMenu.Text = "Financial Position";
            this.financialStatementMenu.Click += new System.EventHandler(this.financialStatementMenu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(221, 6);
            // 
            // institutionLedgerListToolStripMenuItem
            // 
            this.institutionLedgerListToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.distributor_report;
            this.institutionLedgerListToolStripMenuItem.Name = "institutionLedgerListToolStripMenuItem";
            this.institutionLedgerListToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.institutionLedgerListToolStripMenuItem.Text = "Ledger List (Institution Wise)";
            this.institutionLedgerListToolStripMenuItem.Click += new System.EventHandler(this.ListInstLedger_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OptionsMenuItem2,
            this.toolStripSeparator17,
            this.transferLedgerSetupToolStripMenuItem,
            this.toolStripSeparator14,
            this.transferDataToolStripMenuItem,
            this.toolStripSeparator11,
            this.accountSetupToolStripMenuItem,
            this.toolStripSeparator33,
            this.dataBaseBackUpToolStripMenuItem,
            this.toolStripSeparator32,
            this.yearlyClosingToolStripMenuItem,
            this.toolStripSeparator16,
            this.manualUpdateToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // OptionsMenuItem2
            // 
            this.OptionsMenuItem2.Image = global::ZalreNor.Properties.Resources.settings;
            this.OptionsMenuItem2.Name = "OptionsMenuItem2";
            this.OptionsMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.OptionsMenuItem2.Size = new System.Drawing.Size(250, 22);
            this.OptionsMenuItem2.Text = "&Settings";
            this.OptionsMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(247, 6);
            // 
            // transferLedgerSetupToolStripMenuItem
            // 
            this.transferLedgerSetupToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.wheel;
            this.transferLedgerSetupToolStripMenuItem.Name = "transferLedgerSetupToolStripMenuItem";
            this.transferLedgerSetupToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)));
            this.transferLedgerSetupToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.transferLedgerSetupToolStripMenuItem.Text = "Transfer Ledger Setup";
            this.transferLedgerSetupToolStripMenuItem.Click += new System.EventHandler(this.transferLedgerSetupToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(247, 6);
            // 
            // transferDataToolStripMenuItem
            // 
            this.transferDataToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.content_reorder;
            this.transferDataToolStripMenuItem.Name = "transferDataToolStripMenuItem";
            this.transferDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.transferDataToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.transferDataToolStripMenuItem.Text = "Transfer Data";
            this.transferDataToolStripMenuItem.Click += new System.EventHandler(this.transferDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(247, 6);
            // 
            // accountSetupToolStripMenuItem
            // 
            this.accountSetupToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.Setting_icon;
            this.accountSetupToolStripMenuItem.Name = "accountSetupToolStripMenuItem";
            this.accountSetupToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.accountSetupToolStripMenuItem.Text = "Ledger Setup";
            this.accountSetupToolStripMenuItem.Click += new System.EventHandler(this.accountSetupToolStripMenuItem_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(247, 6);
            // 
            // dataBaseBackUpToolStripMenuItem
            // 
            this.dataBaseBackUpToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.database_up_16;
            this.dataBaseBackUpToolStripMenuItem.Name = "dataBaseBackUpToolStripMenuItem";
            this.dataBaseBackUpToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.dataBaseBackUpToolStripMenuItem.Text = "DataBase BackUp";
            this.dataBaseBackUpToolStripMenuItem.Click += new System.EventHandler(this.dataBaseBackUpToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(247, 6);
            // 
            // yearlyClosingToolStripMenuItem
            // 
            this.yearlyClosingToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.Time_Plus_1year_icon;
            this.yearlyClosingToolStripMenuItem.Name = "yearlyClosingToolStripMenuItem";
            this.yearlyClosingToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.yearlyClosingToolStripMenuItem.Text = "Yearly Closing";
            this.yearlyClosingToolStripMenuItem.Click += new System.EventHandler(this.yearlyClosingToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(247, 6);
            // 
            // manualUpdateToolStripMenuItem
            // 
            this.manualUpdateToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.Earth;
            this.manualUpdateToolStripMenuItem.Name = "manualUpdateToolStripMenuItem";
            this.manualUpdateToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.manualUpdateToolStripMenuItem.Text = "Manual Update";
            this.manualUpdateToolStripMenuItem.Click += new System.EventHandler(this.manualUpdateToolStripMenuItem_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarToolStripMenuItem,
            this.toolStripSeparator9,
            this.cascadeToolStripMenuItem,
            this.toolStripSeparator22,
            this.tileVerticalToolStripMenuItem,
            this.toolStripSeparator23,
            this.tileHorizontalToolStripMenuItem,
            this.toolStripSeparator24,
            this.closeAllToolStripMenuItem,
            this.toolStripSeparator25,
            this.arrangeIconsToolStripMenuItem,
            this.toolStripSeparator26});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(68, 20);
            this.windowsMenu.Text = "&Windows";
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.statusBarToolStripMenuItem.Text = "&Status Bar";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(147, 6);
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.cascadeToolStripMenuItem.Text = "&Cascade";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(147, 6);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.tileVerticalToolStripMenuItem.Text = "Tile &Vertical";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(147, 6);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.tileHorizontalToolStripMenuItem.Text = "Tile &Horizontal";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(147, 6);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.closeAllToolStripMenuItem.Text = "C&lose All";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(147, 6);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            this.arrangeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.arrangeIconsToolStripMenuItem.Text = "&Arrange Icons";
            this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(147, 6);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator28,
            this.indexToolStripMenuItem,
            this.toolStripSeparator27,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem,
            this.toolStripSeparator29});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(44, 20);
            this.helpMenu.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.help1;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.contentsToolStripMenuItem.Text = "&Manual";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(173, 6);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("indexToolStripMenuItem.Image")));
            this.indexToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.indexToolStripMenuItem.Text = "&Journal Entry Guide";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(173, 6);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(173, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::ZalreNor.Properties.Resources.NOTE17;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.aboutToolStripMenuItem.Text = "&About ... ...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(173, 6);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 411);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1051, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel.Text = "Status";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // Master
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 433);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Master";
            this.Text = "Accounts";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Master_FormClosing);
            this.Load += new System.EventHandler(this.Master_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
