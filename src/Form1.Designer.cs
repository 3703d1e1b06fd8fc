namespace DailyReport_Updater
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.ch_TEST = new System.Windows.Forms.CheckBox();
            this.bu_MainTarget = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.la_HEADER_BLACK = new System.Windows.Forms.Label();
            this.tab_Main = new System.Windows.Forms.TabControl();
            this.tab_salesorders = new System.Windows.Forms.TabPage();
            this.tab_salesloads = new System.Windows.Forms.TabPage();
            this.tab_changelog = new System.Windows.Forms.TabPage();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.tab_datasets = new System.Windows.Forms.TabPage();
            this.ra_SalesCAN = new System.Windows.Forms.RadioButton();
            this.ra_SalesUSA = new System.Windows.Forms.RadioButton();
            this.ra_SalesFarms = new System.Windows.Forms.RadioButton();
            this.ra_SalesRedirect = new System.Windows.Forms.RadioButton();
            this.ra_SalesCorrections = new System.Windows.Forms.RadioButton();
            this.ra_SalesCancellations = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.bu_SalesCalcu = new System.Windows.Forms.Button();
            this.bu_SalesEmail = new System.Windows.Forms.Button();
            this.te_SalesEmail = new System.Windows.Forms.TextBox();
            this.la_Percent = new System.Windows.Forms.Label();
            this.webBrowserSA = new System.Windows.Forms.WebBrowser();
            this.webBrowserDC = new System.Windows.Forms.WebBrowser();
            this.webBrowserPH = new System.Windows.Forms.WebBrowser();
            this.webBrowserRE = new System.Windows.Forms.WebBrowser();
            this.webBrowserAR = new System.Windows.Forms.WebBrowser();
            this.webBrowserCA = new System.Windows.Forms.WebBrowser();
            this.ri_SalesCAN = new System.Windows.Forms.RichTextBox();
            this.ri_SalesUSA = new System.Windows.Forms.RichTextBox();
            this.ri_SalesFarms = new System.Windows.Forms.RichTextBox();
            this.ri_SalesRedirects = new System.Windows.Forms.RichTextBox();
            this.ri_SalesCorrections = new System.Windows.Forms.RichTextBox();
            this.ri_SalesCancellations = new System.Windows.Forms.RichTextBox();
            this.dg_SalesData = new System.Windows.Forms.DataGridView();
            this.bu_SalesHTMLrefresh = new System.Windows.Forms.Button();
            this.gro_Email = new System.Windows.Forms.GroupBox();
            this.li_SalesEmail = new System.Windows.Forms.ListBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.la_LoadMonth = new System.Windows.Forms.Label();
            this.la_LoadDate = new System.Windows.Forms.Label();
            this.bu_LoadsCalcu = new System.Windows.Forms.Button();
            this.la_Percent2 = new System.Windows.Forms.Label();
            this.ra_LoadsReport = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTodaySummary = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTodayDetails = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTomSummary = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTomDetails = new System.Windows.Forms.RadioButton();
            this.bu_LoadsHTMLrefresh = new System.Windows.Forms.Button();
            this.webBrowserLoads = new System.Windows.Forms.WebBrowser();
            this.dg_TodaySummary = new System.Windows.Forms.DataGridView();
            this.dg_TodayDetails = new System.Windows.Forms.DataGridView();
            this.dg_TomorrowSummary = new System.Windows.Forms.DataGridView();
            this.dg_TomorrowDetails = new System.Windows.Forms.DataGridView();
            this.ri_Loads = new System.Windows.Forms.RichTextBox();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.co_ChangeLogChangeType = new System.Windows.Forms.ComboBox();
            this.co_ChangeLogOrderType = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bu_ChangelogMain = new System.Windows.Forms.Button();
            this.rad_ChangelogReport = new System.Windows.Forms.RadioButton();
            this.rad_ChangeLogDataSet = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.webBrowserChangelog = new System.Windows.Forms.WebBrowser();
            this.dg_changelogfiltered = new System.Windows.Forms.DataGridView();
            this.ri_Changelog = new System.Windows.Forms.RichTextBox();
            this.ri_AdminStartupLog = new System.Windows.Forms.RichTextBox();
            this.MAIN_NAVAUTHO = new System.Windows.Forms.Label();
            this._NAVAUTHORIZE = new System.Windows.Forms.Label();
            this.MAIN_UOM = new System.Windows.Forms.Label();
            this._UOM = new System.Windows.Forms.Label();
            this.MAIN_SALEHEADER = new System.Windows.Forms.Label();
            this._SALESH = new System.Windows.Forms.Label();
            this.MAIN_SALESLINE = new System.Windows.Forms.Label();
            this._SALESL = new System.Windows.Forms.Label();
            this.MAIN_PRODUCTIONHEADER = new System.Windows.Forms.Label();
            this._PRODH = new System.Windows.Forms.Label();
            this.MAIN_PRODUCTIONLINES = new System.Windows.Forms.Label();
            this._PRODL = new System.Windows.Forms.Label();
            this.MAIN_PURCHASEHEADER = new System.Windows.Forms.Label();
            this._PURCH = new System.Windows.Forms.Label();
            this.MAIN_PURCHASELINE = new System.Windows.Forms.Label();
            this._PURCL = new System.Windows.Forms.Label();
            this.MAIN_ITEMS = new System.Windows.Forms.Label();
            this._ITEMS = new System.Windows.Forms.Label();
            this.dgv_Creditials = new System.Windows.Forms.DataGridView();
            this.dgv_CreditialEncrypt = new System.Windows.Forms.DataGridView();
            this.dgv_DataSetITEMS = new System.Windows.Forms.DataGridView();
            this.dgv_DataSetUOM = new System.Windows.Forms.DataGridView();
            this.dg_DataSetSalesOrder = new System.Windows.Forms.DataGridView();
            this.dg_changelog = new System.Windows.Forms.DataGridView();
            this.context_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_MenuHTMLEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.context_Menu.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_Main.SuspendLayout();
            this.tab_salesorders.SuspendLayout();
            this.tab_salesloads.SuspendLayout();
            this.tab_changelog.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.tab_datasets.SuspendLayout();
            this.gro_Email.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_SalesData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodaySummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodayDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelogfiltered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Creditials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CreditialEncrypt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetITEMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DataSetSalesOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelog)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(1080, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 15);
            this.label1.TabIndex = 0;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // ch_TEST
            // 
            this.ch_TEST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ch_TEST.AutoSize = true;
            this.ch_TEST.BackColor = System.Drawing.Color.Black;
            this.ch_TEST.ForeColor = System.Drawing.Color.White;
            this.ch_TEST.Location = new System.Drawing.Point(1000, 14);
            this.ch_TEST.Name = "ch_TEST";
            this.ch_TEST.Size = new System.Drawing.Size(60, 19);
            this.ch_TEST.TabIndex = 1;
            this.ch_TEST.Text = "TEST";
            this.ch_TEST.UseVisualStyleBackColor = false;
            this.ch_TEST.CheckedChanged += new System.EventHandler(this.ch_TEST_CheckedChanged);
            // 
            // bu_MainTarget
            // 
            this.bu_MainTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bu_MainTarget.BackColor = System.Drawing.Color.DimGray;
            this.bu_MainTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bu_MainTarget.Location = new System.Drawing.Point(1226, 12);
            this.bu_MainTarget.Name = "bu_MainTarget";
            this.bu_MainTarget.Size = new System.Drawing.Size(22, 22);
            this.bu_MainTarget.TabIndex = 2;
            this.bu_MainTarget.UseVisualStyleBackColor = false;
            this.bu_MainTarget.Click += new System.EventHandler(this.bu_MainTarget_Click);
            // 
            // textBox6
            // 
            this.textBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox6.Location = new System.Drawing.Point(1128, 46);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(120, 20);
            this.textBox6.TabIndex = 3;
            this.textBox6.Visible = false;
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            // 
            // la_HEADER_BLACK
            // 
            this.la_HEADER_BLACK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.la_HEADER_BLACK.BackColor = System.Drawing.Color.Black;
            this.la_HEADER_BLACK.Font = new System.Drawing.Font("Segoe UI Light", 18F);
            this.la_HEADER_BLACK.ForeColor = System.Drawing.Color.White;
            this.la_HEADER_BLACK.Location = new System.Drawing.Point(0, 0);
            this.la_HEADER_BLACK.Name = "la_HEADER_BLACK";
            this.la_HEADER_BLACK.Size = new System.Drawing.Size(1264, 44);
            this.la_HEADER_BLACK.TabIndex = 4;
            this.la_HEADER_BLACK.Text = "Daily Report";
            this.la_HEADER_BLACK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.la_HEADER_BLACK.Click += new System.EventHandler(this.la_HEADER_BLACK_Click);
            // 
            // tab_Main
            // 
            this.tab_Main.Controls.Add(this.tab_salesorders);
            this.tab_Main.Controls.Add(this.tab_salesloads);
            this.tab_Main.Controls.Add(this.tab_changelog);
            this.tab_Main.Controls.Add(this.tab_admin);
            this.tab_Main.Controls.Add(this.tab_datasets);
            this.tab_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_Main.Location = new System.Drawing.Point(4, 70);
            this.tab_Main.Name = "tab_Main";
            this.tab_Main.SelectedIndex = 0;
            this.tab_Main.Size = new System.Drawing.Size(1256, 666);
            this.tab_Main.TabIndex = 5;
            // 
            // tab_salesorders
            // 
            this.tab_salesorders.Controls.Add(this.ra_SalesCAN);
            this.tab_salesorders.Controls.Add(this.ra_SalesUSA);
            this.tab_salesorders.Controls.Add(this.ra_SalesFarms);
            this.tab_salesorders.Controls.Add(this.ra_SalesRedirect);
            this.tab_salesorders.Controls.Add(this.ra_SalesCorrections);
            this.tab_salesorders.Controls.Add(this.ra_SalesCancellations);
            this.tab_salesorders.Controls.Add(this.radioButton1);
            this.tab_salesorders.Controls.Add(this.dateTimePicker2);
            this.tab_salesorders.Controls.Add(this.bu_SalesCalcu);
            this.tab_salesorders.Controls.Add(this.bu_SalesEmail);
            this.tab_salesorders.Controls.Add(this.te_SalesEmail);
            this.tab_salesorders.Controls.Add(this.la_Percent);
            this.tab_salesorders.Controls.Add(this.ri_SalesCAN);
            this.tab_salesorders.Controls.Add(this.ri_SalesUSA);
            this.tab_salesorders.Controls.Add(this.ri_SalesFarms);
            this.tab_salesorders.Controls.Add(this.ri_SalesRedirects);
            this.tab_salesorders.Controls.Add(this.ri_SalesCorrections);
            this.tab_salesorders.Controls.Add(this.ri_SalesCancellations);
            this.tab_salesorders.Controls.Add(this.webBrowserSA);
            this.tab_salesorders.Controls.Add(this.webBrowserDC);
            this.tab_salesorders.Controls.Add(this.webBrowserPH);
            this.tab_salesorders.Controls.Add(this.webBrowserRE);
            this.tab_salesorders.Controls.Add(this.webBrowserAR);
            this.tab_salesorders.Controls.Add(this.webBrowserCA);
            this.tab_salesorders.Controls.Add(this.dg_SalesData);
            this.tab_salesorders.Controls.Add(this.bu_SalesHTMLrefresh);
            this.tab_salesorders.Controls.Add(this.gro_Email);
            this.tab_salesorders.ContextMenuStrip = this.context_Menu;
            this.tab_salesorders.Location = new System.Drawing.Point(4, 22);
            this.tab_salesorders.Name = "tab_salesorders";
            this.tab_salesorders.Padding = new System.Windows.Forms.Padding(3);
            this.tab_salesorders.Size = new System.Drawing.Size(1248, 640);
            this.tab_salesorders.Text = "Sales Orders";
            this.tab_salesorders.UseVisualStyleBackColor = true;
            // 
            // tab_salesloads
            // 
            this.tab_salesloads.Controls.Add(this.dateTimePicker1);
            this.tab_salesloads.Controls.Add(this.la_LoadMonth);
            this.tab_salesloads.Controls.Add(this.la_LoadDate);
            this.tab_salesloads.Controls.Add(this.bu_LoadsCalcu);
            this.tab_salesloads.Controls.Add(this.la_Percent2);
            this.tab_salesloads.Controls.Add(this.ra_LoadsReport);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTodaySummary);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTodayDetails);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTomSummary);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTomDetails);
            this.tab_salesloads.Controls.Add(this.bu_LoadsHTMLrefresh);
            this.tab_salesloads.Controls.Add(this.ri_Loads);
            this.tab_salesloads.Controls.Add(this.webBrowserLoads);
            this.tab_salesloads.Controls.Add(this.dg_TodaySummary);
            this.tab_salesloads.Controls.Add(this.dg_TodayDetails);
            this.tab_salesloads.Controls.Add(this.dg_TomorrowSummary);
            this.tab_salesloads.Controls.Add(this.dg_TomorrowDetails);
            this.tab_salesloads.ContextMenuStrip = this.contextMenuStrip1;
            this.tab_salesloads.Location = new System.Drawing.Point(4, 22);
            this.tab_salesloads.Name = "tab_salesloads";
            this.tab_salesloads.Padding = new System.Windows.Forms.Padding(3);
            this.tab_salesloads.Size = new System.Drawing.Size(1248, 640);
            this.tab_salesloads.Text = "Loads";
            this.tab_salesloads.UseVisualStyleBackColor = true;
            // 
            // tab_changelog
            // 
            this.tab_changelog.Controls.Add(this.dateTimePicker3);
            this.tab_changelog.Controls.Add(this.co_ChangeLogChangeType);
            this.tab_changelog.Controls.Add(this.co_ChangeLogOrderType);
            this.tab_changelog.Controls.Add(this.textBox1);
            this.tab_changelog.Controls.Add(this.bu_ChangelogMain);
            this.tab_changelog.Controls.Add(this.rad_ChangelogReport);
            this.tab_changelog.Controls.Add(this.rad_ChangeLogDataSet);
            this.tab_changelog.Controls.Add(this.button1);
            this.tab_changelog.Controls.Add(this.webBrowserChangelog);
            this.tab_changelog.Controls.Add(this.dg_changelogfiltered);
            this.tab_changelog.Controls.Add(this.ri_Changelog);
            this.tab_changelog.Location = new System.Drawing.Point(4, 22);
            this.tab_changelog.Name = "tab_changelog";
            this.tab_changelog.Padding = new System.Windows.Forms.Padding(3);
            this.tab_changelog.Size = new System.Drawing.Size(1248, 640);
            this.tab_changelog.Text = "Change Log";
            this.tab_changelog.UseVisualStyleBackColor = true;
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.ri_AdminStartupLog);
            this.tab_admin.Controls.Add(this.MAIN_NAVAUTHO);
            this.tab_admin.Controls.Add(this._NAVAUTHORIZE);
            this.tab_admin.Controls.Add(this.MAIN_UOM);
            this.tab_admin.Controls.Add(this._UOM);
            this.tab_admin.Controls.Add(this.MAIN_SALEHEADER);
            this.tab_admin.Controls.Add(this._SALESH);
            this.tab_admin.Controls.Add(this.MAIN_SALESLINE);
            this.tab_admin.Controls.Add(this._SALESL);
            this.tab_admin.Controls.Add(this.MAIN_PRODUCTIONHEADER);
            this.tab_admin.Controls.Add(this._PRODH);
            this.tab_admin.Controls.Add(this.MAIN_PRODUCTIONLINES);
            this.tab_admin.Controls.Add(this._PRODL);
            this.tab_admin.Controls.Add(this.MAIN_PURCHASEHEADER);
            this.tab_admin.Controls.Add(this._PURCH);
            this.tab_admin.Controls.Add(this.MAIN_PURCHASELINE);
            this.tab_admin.Controls.Add(this._PURCL);
            this.tab_admin.Controls.Add(this.MAIN_ITEMS);
            this.tab_admin.Controls.Add(this._ITEMS);
            this.tab_admin.Controls.Add(this.dgv_Creditials);
            this.tab_admin.Controls.Add(this.dgv_CreditialEncrypt);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(1248, 640);
            this.tab_admin.Text = "Admin";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // tab_datasets
            // 
            this.tab_datasets.Controls.Add(this.dgv_DataSetITEMS);
            this.tab_datasets.Controls.Add(this.dgv_DataSetUOM);
            this.tab_datasets.Controls.Add(this.dg_DataSetSalesOrder);
            this.tab_datasets.Controls.Add(this.dg_changelog);
            this.tab_datasets.Location = new System.Drawing.Point(4, 22);
            this.tab_datasets.Name = "tab_datasets";
            this.tab_datasets.Padding = new System.Windows.Forms.Padding(3);
            this.tab_datasets.Size = new System.Drawing.Size(1248, 640);
            this.tab_datasets.Text = "Datasets";
            this.tab_datasets.UseVisualStyleBackColor = true;
            // 
            // ra_SalesCAN
            // 
            this.ra_SalesCAN.AutoSize = true;
            this.ra_SalesCAN.Checked = true;
            this.ra_SalesCAN.Location = new System.Drawing.Point(8, 10);
            this.ra_SalesCAN.Name = "ra_SalesCAN";
            this.ra_SalesCAN.Size = new System.Drawing.Size(90, 19);
            this.ra_SalesCAN.TabIndex = 0;
            this.ra_SalesCAN.TabStop = true;
            this.ra_SalesCAN.Text = "Sales-DC";
            this.ra_SalesCAN.UseVisualStyleBackColor = true;
            this.ra_SalesCAN.CheckedChanged += new System.EventHandler(this.ra_SalesCAN_CheckedChanged);
            // 
            // ra_SalesUSA
            // 
            this.ra_SalesUSA.AutoSize = true;
            this.ra_SalesUSA.Location = new System.Drawing.Point(104, 10);
            this.ra_SalesUSA.Name = "ra_SalesUSA";
            this.ra_SalesUSA.Size = new System.Drawing.Size(80, 19);
            this.ra_SalesUSA.TabIndex = 1;
            this.ra_SalesUSA.TabStop = true;
            this.ra_SalesUSA.Text = "USA-DCs";
            this.ra_SalesUSA.UseVisualStyleBackColor = true;
            this.ra_SalesUSA.CheckedChanged += new System.EventHandler(this.radioButtonDC_CheckedChanged);
            // 
            // ra_SalesFarms
            // 
            this.ra_SalesFarms.AutoSize = true;
            this.ra_SalesFarms.Location = new System.Drawing.Point(190, 10);
            this.ra_SalesFarms.Name = "ra_SalesFarms";
            this.ra_SalesFarms.Size = new System.Drawing.Size(70, 19);
            this.ra_SalesFarms.TabIndex = 2;
            this.ra_SalesFarms.TabStop = true;
            this.ra_SalesFarms.Text = "Farms";
            this.ra_SalesFarms.UseVisualStyleBackColor = true;
            this.ra_SalesFarms.CheckedChanged += new System.EventHandler(this.radioButtonPH_CheckedChanged);
            // 
            // ra_SalesRedirect
            // 
            this.ra_SalesRedirect.AutoSize = true;
            this.ra_SalesRedirect.Location = new System.Drawing.Point(266, 10);
            this.ra_SalesRedirect.Name = "ra_SalesRedirect";
            this.ra_SalesRedirect.Size = new System.Drawing.Size(85, 19);
            this.ra_SalesRedirect.TabIndex = 3;
            this.ra_SalesRedirect.TabStop = true;
            this.ra_SalesRedirect.Text = "Redirects";
            this.ra_SalesRedirect.UseVisualStyleBackColor = true;
            this.ra_SalesRedirect.CheckedChanged += new System.EventHandler(this.ra_SalesRedirect_CheckedChanged);
            // 
            // ra_SalesCorrections
            // 
            this.ra_SalesCorrections.AutoSize = true;
            this.ra_SalesCorrections.Location = new System.Drawing.Point(357, 10);
            this.ra_SalesCorrections.Name = "ra_SalesCorrections";
            this.ra_SalesCorrections.Size = new System.Drawing.Size(95, 19);
            this.ra_SalesCorrections.TabIndex = 4;
            this.ra_SalesCorrections.TabStop = true;
            this.ra_SalesCorrections.Text = "Corrections";
            this.ra_SalesCorrections.UseVisualStyleBackColor = true;
            this.ra_SalesCorrections.CheckedChanged += new System.EventHandler(this.ra_SalesCorrections_CheckedChanged);
            // 
            // ra_SalesCancellations
            // 
            this.ra_SalesCancellations.AutoSize = true;
            this.ra_SalesCancellations.Location = new System.Drawing.Point(458, 10);
            this.ra_SalesCancellations.Name = "ra_SalesCancellations";
            this.ra_SalesCancellations.Size = new System.Drawing.Size(105, 19);
            this.ra_SalesCancellations.TabIndex = 5;
            this.ra_SalesCancellations.TabStop = true;
            this.ra_SalesCancellations.Text = "Cancellations";
            this.ra_SalesCancellations.UseVisualStyleBackColor = true;
            this.ra_SalesCancellations.CheckedChanged += new System.EventHandler(this.ra_SalesCancellations_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(569, 10);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 19);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Data";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(645, 8);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker2.TabIndex = 7;
            // 
            // bu_SalesCalcu
            // 
            this.bu_SalesCalcu.Location = new System.Drawing.Point(765, 6);
            this.bu_SalesCalcu.Name = "bu_SalesCalcu";
            this.bu_SalesCalcu.Size = new System.Drawing.Size(90, 25);
            this.bu_SalesCalcu.TabIndex = 8;
            this.bu_SalesCalcu.Text = "Calculate";
            this.bu_SalesCalcu.UseVisualStyleBackColor = true;
            this.bu_SalesCalcu.Click += new System.EventHandler(this.bu_SalesCalcu_Click);
            // 
            // bu_SalesEmail
            // 
            this.bu_SalesEmail.Location = new System.Drawing.Point(861, 6);
            this.bu_SalesEmail.Name = "bu_SalesEmail";
            this.bu_SalesEmail.Size = new System.Drawing.Size(90, 25);
            this.bu_SalesEmail.TabIndex = 9;
            this.bu_SalesEmail.Text = "Email";
            this.bu_SalesEmail.UseVisualStyleBackColor = true;
            this.bu_SalesEmail.Click += new System.EventHandler(this.bu_SalesEmail_Click);
            // 
            // te_SalesEmail
            // 
            this.te_SalesEmail.Location = new System.Drawing.Point(961, 8);
            this.te_SalesEmail.Name = "te_SalesEmail";
            this.te_SalesEmail.Size = new System.Drawing.Size(140, 20);
            this.te_SalesEmail.TabIndex = 10;
            // 
            // la_Percent
            // 
            this.la_Percent.AutoSize = true;
            this.la_Percent.Location = new System.Drawing.Point(1111, 11);
            this.la_Percent.Name = "la_Percent";
            this.la_Percent.Size = new System.Drawing.Size(50, 13);
            this.la_Percent.TabIndex = 11;
            this.la_Percent.Visible = false;
            // 
            // webBrowserSA
            // 
            this.webBrowserSA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserSA.Location = new System.Drawing.Point(8, 40);
            this.webBrowserSA.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserSA.Name = "webBrowserSA";
            this.webBrowserSA.Size = new System.Drawing.Size(1000, 592);
            this.webBrowserSA.TabIndex = 12;
            // 
            // webBrowserDC
            // 
            this.webBrowserDC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserDC.Location = new System.Drawing.Point(8, 40);
            this.webBrowserDC.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserDC.Name = "webBrowserDC";
            this.webBrowserDC.Size = new System.Drawing.Size(1000, 592);
            this.webBrowserDC.TabIndex = 13;
            this.webBrowserDC.Visible = false;
            // 
            // webBrowserPH
            // 
            this.webBrowserPH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserPH.Location = new System.Drawing.Point(8, 40);
            this.webBrowserPH.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserPH.Name = "webBrowserPH";
            this.webBrowserPH.Size = new System.Drawing.Size(1000, 592);
            this.webBrowserPH.TabIndex = 14;
            this.webBrowserPH.Visible = false;
            // 
            // webBrowserRE
            // 
            this.webBrowserRE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserRE.Location = new System.Drawing.Point(8, 40);
            this.webBrowserRE.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserRE.Name = "webBrowserRE";
            this.webBrowserRE.Size = new System.Drawing.Size(1000, 592);
            this.webBrowserRE.TabIndex = 15;
            this.webBrowserRE.Visible = false;
            // 
            // webBrowserAR
            // 
            this.webBrowserAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserAR.Location = new System.Drawing.Point(8, 40);
            this.webBrowserAR.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserAR.Name = "webBrowserAR";
            this.webBrowserAR.Size = new System.Drawing.Size(1000, 592);
            this.webBrowserAR.TabIndex = 16;
            this.webBrowserAR.Visible = false;
            // 
            // webBrowserCA
            // 
            this.webBrowserCA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserCA.Location = new System.Drawing.Point(8, 40);
            this.webBrowserCA.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserCA.Name = "webBrowserCA";
            this.webBrowserCA.Size = new System.Drawing.Size(1000, 592);
            this.webBrowserCA.TabIndex = 17;
            this.webBrowserCA.Visible = false;
            // 
            // ri_SalesCAN
            // 
            this.ri_SalesCAN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_SalesCAN.Location = new System.Drawing.Point(8, 340);
            this.ri_SalesCAN.Name = "ri_SalesCAN";
            this.ri_SalesCAN.Size = new System.Drawing.Size(1000, 292);
            this.ri_SalesCAN.TabIndex = 18;
            this.ri_SalesCAN.Text = "";
            this.ri_SalesCAN.Visible = false;
            // 
            // ri_SalesUSA
            // 
            this.ri_SalesUSA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_SalesUSA.Location = new System.Drawing.Point(8, 340);
            this.ri_SalesUSA.Name = "ri_SalesUSA";
            this.ri_SalesUSA.Size = new System.Drawing.Size(1000, 292);
            this.ri_SalesUSA.TabIndex = 19;
            this.ri_SalesUSA.Text = "";
            this.ri_SalesUSA.Visible = false;
            // 
            // ri_SalesFarms
            // 
            this.ri_SalesFarms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_SalesFarms.Location = new System.Drawing.Point(8, 340);
            this.ri_SalesFarms.Name = "ri_SalesFarms";
            this.ri_SalesFarms.Size = new System.Drawing.Size(1000, 292);
            this.ri_SalesFarms.TabIndex = 20;
            this.ri_SalesFarms.Text = "";
            this.ri_SalesFarms.Visible = false;
            // 
            // ri_SalesRedirects
            // 
            this.ri_SalesRedirects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_SalesRedirects.Location = new System.Drawing.Point(8, 340);
            this.ri_SalesRedirects.Name = "ri_SalesRedirects";
            this.ri_SalesRedirects.Size = new System.Drawing.Size(1000, 292);
            this.ri_SalesRedirects.TabIndex = 21;
            this.ri_SalesRedirects.Text = "";
            this.ri_SalesRedirects.Visible = false;
            // 
            // ri_SalesCorrections
            // 
            this.ri_SalesCorrections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_SalesCorrections.Location = new System.Drawing.Point(8, 340);
            this.ri_SalesCorrections.Name = "ri_SalesCorrections";
            this.ri_SalesCorrections.Size = new System.Drawing.Size(1000, 292);
            this.ri_SalesCorrections.TabIndex = 22;
            this.ri_SalesCorrections.Text = "";
            this.ri_SalesCorrections.Visible = false;
            // 
            // ri_SalesCancellations
            // 
            this.ri_SalesCancellations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_SalesCancellations.Location = new System.Drawing.Point(8, 340);
            this.ri_SalesCancellations.Name = "ri_SalesCancellations";
            this.ri_SalesCancellations.Size = new System.Drawing.Size(1000, 292);
            this.ri_SalesCancellations.TabIndex = 23;
            this.ri_SalesCancellations.Text = "";
            this.ri_SalesCancellations.Visible = false;
            // 
            // dg_SalesData
            // 
            this.dg_SalesData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_SalesData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_SalesData.Location = new System.Drawing.Point(8, 40);
            this.dg_SalesData.Name = "dg_SalesData";
            this.dg_SalesData.Size = new System.Drawing.Size(1000, 592);
            this.dg_SalesData.TabIndex = 24;
            this.dg_SalesData.Visible = false;
            // 
            // bu_SalesHTMLrefresh
            // 
            this.bu_SalesHTMLrefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bu_SalesHTMLrefresh.Location = new System.Drawing.Point(1016, 320);
            this.bu_SalesHTMLrefresh.Name = "bu_SalesHTMLrefresh";
            this.bu_SalesHTMLrefresh.Size = new System.Drawing.Size(100, 28);
            this.bu_SalesHTMLrefresh.TabIndex = 25;
            this.bu_SalesHTMLrefresh.Text = "Refresh";
            this.bu_SalesHTMLrefresh.UseVisualStyleBackColor = true;
            this.bu_SalesHTMLrefresh.Visible = false;
            this.bu_SalesHTMLrefresh.Click += new System.EventHandler(this.bu_SalesHTMLrefresh_Click);
            // 
            // gro_Email
            // 
            this.gro_Email.Controls.Add(this.li_SalesEmail);
            this.gro_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gro_Email.Location = new System.Drawing.Point(1016, 40);
            this.gro_Email.Name = "gro_Email";
            this.gro_Email.Size = new System.Drawing.Size(224, 270);
            this.gro_Email.TabIndex = 26;
            this.gro_Email.TabStop = false;
            this.gro_Email.Text = "Email";
            this.gro_Email.Visible = false;
            // 
            // li_SalesEmail
            // 
            this.li_SalesEmail.FormattingEnabled = true;
            this.li_SalesEmail.Location = new System.Drawing.Point(8, 20);
            this.li_SalesEmail.Name = "li_SalesEmail";
            this.li_SalesEmail.Size = new System.Drawing.Size(208, 238);
            this.li_SalesEmail.TabIndex = 0;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(8, 8);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // la_LoadMonth
            // 
            this.la_LoadMonth.AutoSize = true;
            this.la_LoadMonth.Location = new System.Drawing.Point(130, 11);
            this.la_LoadMonth.Name = "la_LoadMonth";
            this.la_LoadMonth.Size = new System.Drawing.Size(60, 13);
            this.la_LoadMonth.TabIndex = 1;
            // 
            // la_LoadDate
            // 
            this.la_LoadDate.AutoSize = true;
            this.la_LoadDate.Location = new System.Drawing.Point(200, 11);
            this.la_LoadDate.Name = "la_LoadDate";
            this.la_LoadDate.Size = new System.Drawing.Size(60, 13);
            this.la_LoadDate.TabIndex = 2;
            // 
            // bu_LoadsCalcu
            // 
            this.bu_LoadsCalcu.Location = new System.Drawing.Point(290, 6);
            this.bu_LoadsCalcu.Name = "bu_LoadsCalcu";
            this.bu_LoadsCalcu.Size = new System.Drawing.Size(90, 25);
            this.bu_LoadsCalcu.TabIndex = 3;
            this.bu_LoadsCalcu.Text = "Calculate";
            this.bu_LoadsCalcu.UseVisualStyleBackColor = true;
            this.bu_LoadsCalcu.Click += new System.EventHandler(this.bu_LoadsCalcu_Click);
            // 
            // la_Percent2
            // 
            this.la_Percent2.AutoSize = true;
            this.la_Percent2.Location = new System.Drawing.Point(390, 11);
            this.la_Percent2.Name = "la_Percent2";
            this.la_Percent2.Size = new System.Drawing.Size(50, 13);
            this.la_Percent2.TabIndex = 4;
            this.la_Percent2.Visible = false;
            // 
            // ra_LoadsReport
            // 
            this.ra_LoadsReport.AutoSize = true;
            this.ra_LoadsReport.Checked = true;
            this.ra_LoadsReport.Location = new System.Drawing.Point(8, 40);
            this.ra_LoadsReport.Name = "ra_LoadsReport";
            this.ra_LoadsReport.Size = new System.Drawing.Size(70, 19);
            this.ra_LoadsReport.TabIndex = 5;
            this.ra_LoadsReport.TabStop = true;
            this.ra_LoadsReport.Text = "Report";
            this.ra_LoadsReport.UseVisualStyleBackColor = true;
            this.ra_LoadsReport.CheckedChanged += new System.EventHandler(this.ra_LoadsReport_CheckedChanged);
            // 
            // ra_LoadsTodaySummary
            // 
            this.ra_LoadsTodaySummary.AutoSize = true;
            this.ra_LoadsTodaySummary.Location = new System.Drawing.Point(84, 40);
            this.ra_LoadsTodaySummary.Name = "ra_LoadsTodaySummary";
            this.ra_LoadsTodaySummary.Size = new System.Drawing.Size(115, 19);
            this.ra_LoadsTodaySummary.TabIndex = 6;
            this.ra_LoadsTodaySummary.TabStop = true;
            this.ra_LoadsTodaySummary.Text = "Today Summary";
            this.ra_LoadsTodaySummary.UseVisualStyleBackColor = true;
            this.ra_LoadsTodaySummary.CheckedChanged += new System.EventHandler(this.ra_LoadsTodaySummary_CheckedChanged);
            // 
            // ra_LoadsTodayDetails
            // 
            this.ra_LoadsTodayDetails.AutoSize = true;
            this.ra_LoadsTodayDetails.Location = new System.Drawing.Point(205, 40);
            this.ra_LoadsTodayDetails.Name = "ra_LoadsTodayDetails";
            this.ra_LoadsTodayDetails.Size = new System.Drawing.Size(110, 19);
            this.ra_LoadsTodayDetails.TabIndex = 7;
            this.ra_LoadsTodayDetails.TabStop = true;
            this.ra_LoadsTodayDetails.Text = "Today Details";
            this.ra_LoadsTodayDetails.UseVisualStyleBackColor = true;
            this.ra_LoadsTodayDetails.CheckedChanged += new System.EventHandler(this.ra_LoadsTodayDetails_CheckedChanged);
            // 
            // ra_LoadsTomSummary
            // 
            this.ra_LoadsTomSummary.AutoSize = true;
            this.ra_LoadsTomSummary.Location = new System.Drawing.Point(321, 40);
            this.ra_LoadsTomSummary.Name = "ra_LoadsTomSummary";
            this.ra_LoadsTomSummary.Size = new System.Drawing.Size(135, 19);
            this.ra_LoadsTomSummary.TabIndex = 8;
            this.ra_LoadsTomSummary.TabStop = true;
            this.ra_LoadsTomSummary.Text = "Tomorrow Summary";
            this.ra_LoadsTomSummary.UseVisualStyleBackColor = true;
            this.ra_LoadsTomSummary.CheckedChanged += new System.EventHandler(this.ra_LoadsTomSummary_CheckedChanged);
            // 
            // ra_LoadsTomDetails
            // 
            this.ra_LoadsTomDetails.AutoSize = true;
            this.ra_LoadsTomDetails.Location = new System.Drawing.Point(462, 40);
            this.ra_LoadsTomDetails.Name = "ra_LoadsTomDetails";
            this.ra_LoadsTomDetails.Size = new System.Drawing.Size(130, 19);
            this.ra_LoadsTomDetails.TabIndex = 9;
            this.ra_LoadsTomDetails.TabStop = true;
            this.ra_LoadsTomDetails.Text = "Tomorrow Details";
            this.ra_LoadsTomDetails.UseVisualStyleBackColor = true;
            this.ra_LoadsTomDetails.CheckedChanged += new System.EventHandler(this.ra_LoadsTomDetails_CheckedChanged);
            // 
            // bu_LoadsHTMLrefresh
            // 
            this.bu_LoadsHTMLrefresh.Location = new System.Drawing.Point(618, 36);
            this.bu_LoadsHTMLrefresh.Name = "bu_LoadsHTMLrefresh";
            this.bu_LoadsHTMLrefresh.Size = new System.Drawing.Size(100, 25);
            this.bu_LoadsHTMLrefresh.TabIndex = 10;
            this.bu_LoadsHTMLrefresh.Text = "Refresh";
            this.bu_LoadsHTMLrefresh.UseVisualStyleBackColor = true;
            this.bu_LoadsHTMLrefresh.Visible = false;
            this.bu_LoadsHTMLrefresh.Click += new System.EventHandler(this.bu_LoadsHTMLrefresh_Click);
            // 
            // webBrowserLoads
            // 
            this.webBrowserLoads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserLoads.Location = new System.Drawing.Point(8, 70);
            this.webBrowserLoads.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserLoads.Name = "webBrowserLoads";
            this.webBrowserLoads.Size = new System.Drawing.Size(1230, 562);
            this.webBrowserLoads.TabIndex = 11;
            // 
            // dg_TodaySummary
            // 
            this.dg_TodaySummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TodaySummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_TodaySummary.Location = new System.Drawing.Point(8, 70);
            this.dg_TodaySummary.Name = "dg_TodaySummary";
            this.dg_TodaySummary.Size = new System.Drawing.Size(1230, 562);
            this.dg_TodaySummary.TabIndex = 12;
            this.dg_TodaySummary.Visible = false;
            // 
            // dg_TodayDetails
            // 
            this.dg_TodayDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TodayDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_TodayDetails.Location = new System.Drawing.Point(8, 70);
            this.dg_TodayDetails.Name = "dg_TodayDetails";
            this.dg_TodayDetails.Size = new System.Drawing.Size(1230, 562);
            this.dg_TodayDetails.TabIndex = 13;
            this.dg_TodayDetails.Visible = false;
            // 
            // dg_TomorrowSummary
            // 
            this.dg_TomorrowSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TomorrowSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_TomorrowSummary.Location = new System.Drawing.Point(8, 70);
            this.dg_TomorrowSummary.Name = "dg_TomorrowSummary";
            this.dg_TomorrowSummary.Size = new System.Drawing.Size(1230, 562);
            this.dg_TomorrowSummary.TabIndex = 14;
            this.dg_TomorrowSummary.Visible = false;
            // 
            // dg_TomorrowDetails
            // 
            this.dg_TomorrowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TomorrowDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_TomorrowDetails.Location = new System.Drawing.Point(8, 70);
            this.dg_TomorrowDetails.Name = "dg_TomorrowDetails";
            this.dg_TomorrowDetails.Size = new System.Drawing.Size(1230, 562);
            this.dg_TomorrowDetails.TabIndex = 15;
            this.dg_TomorrowDetails.Visible = false;
            // 
            // ri_Loads
            // 
            this.ri_Loads.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_Loads.Location = new System.Drawing.Point(8, 350);
            this.ri_Loads.Name = "ri_Loads";
            this.ri_Loads.Size = new System.Drawing.Size(1230, 282);
            this.ri_Loads.TabIndex = 16;
            this.ri_Loads.Text = "";
            this.ri_Loads.Visible = false;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Location = new System.Drawing.Point(8, 8);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker3.TabIndex = 0;
            // 
            // co_ChangeLogChangeType
            // 
            this.co_ChangeLogChangeType.FormattingEnabled = true;
            this.co_ChangeLogChangeType.Items.AddRange(new object[] {
            "ALL",
            "Quantity",
            "Unit Price"});
            this.co_ChangeLogChangeType.Location = new System.Drawing.Point(128, 8);
            this.co_ChangeLogChangeType.Name = "co_ChangeLogChangeType";
            this.co_ChangeLogChangeType.Size = new System.Drawing.Size(140, 21);
            this.co_ChangeLogChangeType.TabIndex = 1;
            this.co_ChangeLogChangeType.SelectedIndexChanged += new System.EventHandler(this.co_ChangeLogChangeType_SelectedIndexChanged);
            // 
            // co_ChangeLogOrderType
            // 
            this.co_ChangeLogOrderType.FormattingEnabled = true;
            this.co_ChangeLogOrderType.Items.AddRange(new object[] {
            "Sales Orders",
            "Purchase Orders"});
            this.co_ChangeLogOrderType.Location = new System.Drawing.Point(276, 8);
            this.co_ChangeLogOrderType.Name = "co_ChangeLogOrderType";
            this.co_ChangeLogOrderType.Size = new System.Drawing.Size(140, 21);
            this.co_ChangeLogOrderType.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(424, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 20);
            this.textBox1.TabIndex = 3;
            this.textBox1.Visible = false;
            // 
            // bu_ChangelogMain
            // 
            this.bu_ChangelogMain.Location = new System.Drawing.Point(552, 6);
            this.bu_ChangelogMain.Name = "bu_ChangelogMain";
            this.bu_ChangelogMain.Size = new System.Drawing.Size(80, 25);
            this.bu_ChangelogMain.TabIndex = 4;
            this.bu_ChangelogMain.Text = "Run";
            this.bu_ChangelogMain.UseVisualStyleBackColor = true;
            this.bu_ChangelogMain.Click += new System.EventHandler(this.bu_ChangelogMain_Click);
            // 
            // rad_ChangelogReport
            // 
            this.rad_ChangelogReport.AutoSize = true;
            this.rad_ChangelogReport.Checked = true;
            this.rad_ChangelogReport.Location = new System.Drawing.Point(648, 10);
            this.rad_ChangelogReport.Name = "rad_ChangelogReport";
            this.rad_ChangelogReport.Size = new System.Drawing.Size(70, 19);
            this.rad_ChangelogReport.TabIndex = 5;
            this.rad_ChangelogReport.TabStop = true;
            this.rad_ChangelogReport.Text = "Report";
            this.rad_ChangelogReport.UseVisualStyleBackColor = true;
            this.rad_ChangelogReport.CheckedChanged += new System.EventHandler(this.rad_ChangelogReport_CheckedChanged);
            // 
            // rad_ChangeLogDataSet
            // 
            this.rad_ChangeLogDataSet.AutoSize = true;
            this.rad_ChangeLogDataSet.Location = new System.Drawing.Point(724, 10);
            this.rad_ChangeLogDataSet.Name = "rad_ChangeLogDataSet";
            this.rad_ChangeLogDataSet.Size = new System.Drawing.Size(60, 19);
            this.rad_ChangeLogDataSet.TabIndex = 6;
            this.rad_ChangeLogDataSet.Text = "Data";
            this.rad_ChangeLogDataSet.UseVisualStyleBackColor = true;
            this.rad_ChangeLogDataSet.CheckedChanged += new System.EventHandler(this.rad_ChangeLogDataSet_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(800, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.TabIndex = 7;
            this.button1.Text = "Email";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // webBrowserChangelog
            // 
            this.webBrowserChangelog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.webBrowserChangelog.Location = new System.Drawing.Point(8, 40);
            this.webBrowserChangelog.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserChangelog.Name = "webBrowserChangelog";
            this.webBrowserChangelog.Size = new System.Drawing.Size(820, 592);
            this.webBrowserChangelog.TabIndex = 8;
            this.webBrowserChangelog.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserChangelog_DocumentCompleted);
            // 
            // dg_changelogfiltered
            // 
            this.dg_changelogfiltered.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dg_changelogfiltered.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_changelogfiltered.Location = new System.Drawing.Point(8, 40);
            this.dg_changelogfiltered.Name = "dg_changelogfiltered";
            this.dg_changelogfiltered.Size = new System.Drawing.Size(820, 592);
            this.dg_changelogfiltered.TabIndex = 9;
            this.dg_changelogfiltered.Visible = false;
            // 
            // ri_Changelog
            // 
            this.ri_Changelog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ri_Changelog.Location = new System.Drawing.Point(836, 40);
            this.ri_Changelog.Name = "ri_Changelog";
            this.ri_Changelog.Size = new System.Drawing.Size(404, 592);
            this.ri_Changelog.TabIndex = 10;
            this.ri_Changelog.Text = "";
            // 
            // ri_AdminStartupLog
            // 
            this.ri_AdminStartupLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.ri_AdminStartupLog.Location = new System.Drawing.Point(8, 8);
            this.ri_AdminStartupLog.Name = "ri_AdminStartupLog";
            this.ri_AdminStartupLog.Size = new System.Drawing.Size(600, 624);
            this.ri_AdminStartupLog.TabIndex = 0;
            this.ri_AdminStartupLog.Text = "";
            // 
            // MAIN_NAVAUTHO
            // 
            this.MAIN_NAVAUTHO.AutoSize = true;
            this.MAIN_NAVAUTHO.Location = new System.Drawing.Point(620, 8);
            this.MAIN_NAVAUTHO.Name = "MAIN_NAVAUTHO";
            this.MAIN_NAVAUTHO.Size = new System.Drawing.Size(40, 13);
            this.MAIN_NAVAUTHO.TabIndex = 1;
            // 
            // _NAVAUTHORIZE
            // 
            this._NAVAUTHORIZE.AutoSize = true;
            this._NAVAUTHORIZE.Location = new System.Drawing.Point(930, 8);
            this._NAVAUTHORIZE.Name = "_NAVAUTHORIZE";
            this._NAVAUTHORIZE.Size = new System.Drawing.Size(40, 13);
            this._NAVAUTHORIZE.TabIndex = 2;
            // 
            // MAIN_UOM
            // 
            this.MAIN_UOM.AutoSize = true;
            this.MAIN_UOM.Location = new System.Drawing.Point(620, 30);
            this.MAIN_UOM.Name = "MAIN_UOM";
            this.MAIN_UOM.Size = new System.Drawing.Size(40, 13);
            this.MAIN_UOM.TabIndex = 3;
            // 
            // _UOM
            // 
            this._UOM.AutoSize = true;
            this._UOM.Location = new System.Drawing.Point(930, 30);
            this._UOM.Name = "_UOM";
            this._UOM.Size = new System.Drawing.Size(40, 13);
            this._UOM.TabIndex = 4;
            // 
            // MAIN_SALEHEADER
            // 
            this.MAIN_SALEHEADER.AutoSize = true;
            this.MAIN_SALEHEADER.Location = new System.Drawing.Point(620, 52);
            this.MAIN_SALEHEADER.Name = "MAIN_SALEHEADER";
            this.MAIN_SALEHEADER.Size = new System.Drawing.Size(40, 13);
            this.MAIN_SALEHEADER.TabIndex = 5;
            // 
            // _SALESH
            // 
            this._SALESH.AutoSize = true;
            this._SALESH.Location = new System.Drawing.Point(930, 52);
            this._SALESH.Name = "_SALESH";
            this._SALESH.Size = new System.Drawing.Size(40, 13);
            this._SALESH.TabIndex = 6;
            // 
            // MAIN_SALESLINE
            // 
            this.MAIN_SALESLINE.AutoSize = true;
            this.MAIN_SALESLINE.Location = new System.Drawing.Point(620, 74);
            this.MAIN_SALESLINE.Name = "MAIN_SALESLINE";
            this.MAIN_SALESLINE.Size = new System.Drawing.Size(40, 13);
            this.MAIN_SALESLINE.TabIndex = 7;
            // 
            // _SALESL
            // 
            this._SALESL.AutoSize = true;
            this._SALESL.Location = new System.Drawing.Point(930, 74);
            this._SALESL.Name = "_SALESL";
            this._SALESL.Size = new System.Drawing.Size(40, 13);
            this._SALESL.TabIndex = 8;
            // 
            // MAIN_PRODUCTIONHEADER
            // 
            this.MAIN_PRODUCTIONHEADER.AutoSize = true;
            this.MAIN_PRODUCTIONHEADER.Location = new System.Drawing.Point(620, 96);
            this.MAIN_PRODUCTIONHEADER.Name = "MAIN_PRODUCTIONHEADER";
            this.MAIN_PRODUCTIONHEADER.Size = new System.Drawing.Size(40, 13);
            this.MAIN_PRODUCTIONHEADER.TabIndex = 9;
            // 
            // _PRODH
            // 
            this._PRODH.AutoSize = true;
            this._PRODH.Location = new System.Drawing.Point(930, 96);
            this._PRODH.Name = "_PRODH";
            this._PRODH.Size = new System.Drawing.Size(40, 13);
            this._PRODH.TabIndex = 10;
            // 
            // MAIN_PRODUCTIONLINES
            // 
            this.MAIN_PRODUCTIONLINES.AutoSize = true;
            this.MAIN_PRODUCTIONLINES.Location = new System.Drawing.Point(620, 118);
            this.MAIN_PRODUCTIONLINES.Name = "MAIN_PRODUCTIONLINES";
            this.MAIN_PRODUCTIONLINES.Size = new System.Drawing.Size(40, 13);
            this.MAIN_PRODUCTIONLINES.TabIndex = 11;
            // 
            // _PRODL
            // 
            this._PRODL.AutoSize = true;
            this._PRODL.Location = new System.Drawing.Point(930, 118);
            this._PRODL.Name = "_PRODL";
            this._PRODL.Size = new System.Drawing.Size(40, 13);
            this._PRODL.TabIndex = 12;
            // 
            // MAIN_PURCHASEHEADER
            // 
            this.MAIN_PURCHASEHEADER.AutoSize = true;
            this.MAIN_PURCHASEHEADER.Location = new System.Drawing.Point(620, 140);
            this.MAIN_PURCHASEHEADER.Name = "MAIN_PURCHASEHEADER";
            this.MAIN_PURCHASEHEADER.Size = new System.Drawing.Size(40, 13);
            this.MAIN_PURCHASEHEADER.TabIndex = 13;
            // 
            // _PURCH
            // 
            this._PURCH.AutoSize = true;
            this._PURCH.Location = new System.Drawing.Point(930, 140);
            this._PURCH.Name = "_PURCH";
            this._PURCH.Size = new System.Drawing.Size(40, 13);
            this._PURCH.TabIndex = 14;
            // 
            // MAIN_PURCHASELINE
            // 
            this.MAIN_PURCHASELINE.AutoSize = true;
            this.MAIN_PURCHASELINE.Location = new System.Drawing.Point(620, 162);
            this.MAIN_PURCHASELINE.Name = "MAIN_PURCHASELINE";
            this.MAIN_PURCHASELINE.Size = new System.Drawing.Size(40, 13);
            this.MAIN_PURCHASELINE.TabIndex = 15;
            // 
            // _PURCL
            // 
            this._PURCL.AutoSize = true;
            this._PURCL.Location = new System.Drawing.Point(930, 162);
            this._PURCL.Name = "_PURCL";
            this._PURCL.Size = new System.Drawing.Size(40, 13);
            this._PURCL.TabIndex = 16;
            // 
            // MAIN_ITEMS
            // 
            this.MAIN_ITEMS.AutoSize = true;
            this.MAIN_ITEMS.Location = new System.Drawing.Point(620, 184);
            this.MAIN_ITEMS.Name = "MAIN_ITEMS";
            this.MAIN_ITEMS.Size = new System.Drawing.Size(40, 13);
            this.MAIN_ITEMS.TabIndex = 17;
            // 
            // _ITEMS
            // 
            this._ITEMS.AutoSize = true;
            this._ITEMS.Location = new System.Drawing.Point(930, 184);
            this._ITEMS.Name = "_ITEMS";
            this._ITEMS.Size = new System.Drawing.Size(40, 13);
            this._ITEMS.TabIndex = 18;
            // 
            // dgv_Creditials
            // 
            this.dgv_Creditials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Creditials.Location = new System.Drawing.Point(620, 210);
            this.dgv_Creditials.Name = "dgv_Creditials";
            this.dgv_Creditials.Size = new System.Drawing.Size(300, 422);
            this.dgv_Creditials.TabIndex = 19;
            // 
            // dgv_CreditialEncrypt
            // 
            this.dgv_CreditialEncrypt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_CreditialEncrypt.Location = new System.Drawing.Point(930, 210);
            this.dgv_CreditialEncrypt.Name = "dgv_CreditialEncrypt";
            this.dgv_CreditialEncrypt.Size = new System.Drawing.Size(310, 422);
            this.dgv_CreditialEncrypt.TabIndex = 20;
            // 
            // dgv_DataSetITEMS
            // 
            this.dgv_DataSetITEMS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DataSetITEMS.Location = new System.Drawing.Point(8, 8);
            this.dgv_DataSetITEMS.Name = "dgv_DataSetITEMS";
            this.dgv_DataSetITEMS.Size = new System.Drawing.Size(610, 306);
            this.dgv_DataSetITEMS.TabIndex = 0;
            // 
            // dgv_DataSetUOM
            // 
            this.dgv_DataSetUOM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DataSetUOM.Location = new System.Drawing.Point(626, 8);
            this.dgv_DataSetUOM.Name = "dgv_DataSetUOM";
            this.dgv_DataSetUOM.Size = new System.Drawing.Size(610, 306);
            this.dgv_DataSetUOM.TabIndex = 1;
            // 
            // dg_DataSetSalesOrder
            // 
            this.dg_DataSetSalesOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_DataSetSalesOrder.Location = new System.Drawing.Point(8, 322);
            this.dg_DataSetSalesOrder.Name = "dg_DataSetSalesOrder";
            this.dg_DataSetSalesOrder.Size = new System.Drawing.Size(610, 306);
            this.dg_DataSetSalesOrder.TabIndex = 2;
            // 
            // dg_changelog
            // 
            this.dg_changelog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_changelog.Location = new System.Drawing.Point(626, 322);
            this.dg_changelog.Name = "dg_changelog";
            this.dg_changelog.Size = new System.Drawing.Size(610, 306);
            this.dg_changelog.TabIndex = 3;
            this.dg_changelog.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_changelog_CellContentClick);
            // 
            // context_Menu
            // 
            this.context_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_MenuHTMLEditor});
            this.context_Menu.Name = "context_Menu";
            this.context_Menu.Size = new System.Drawing.Size(140, 26);
            // 
            // context_MenuHTMLEditor
            // 
            this.context_MenuHTMLEditor.Name = "context_MenuHTMLEditor";
            this.context_MenuHTMLEditor.Size = new System.Drawing.Size(139, 22);
            this.context_MenuHTMLEditor.Text = "HTML Editor";
            this.context_MenuHTMLEditor.Click += new System.EventHandler(this.context_MenuHTMLEditor_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.toolStripMenuItem1.Text = "HTML Editor";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1264, 740);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ch_TEST);
            this.Controls.Add(this.bu_MainTarget);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.la_HEADER_BLACK);
            this.Controls.Add(this.tab_Main);
            this.Name = "Form1";
            this.Location = new System.Drawing.Point(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Daily Report";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.context_Menu.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_Main.ResumeLayout(false);
            this.tab_salesorders.ResumeLayout(false);
            this.tab_salesorders.PerformLayout();
            this.tab_salesloads.ResumeLayout(false);
            this.tab_salesloads.PerformLayout();
            this.tab_changelog.ResumeLayout(false);
            this.tab_changelog.PerformLayout();
            this.tab_admin.ResumeLayout(false);
            this.tab_admin.PerformLayout();
            this.tab_datasets.ResumeLayout(false);
            this.tab_datasets.PerformLayout();
            this.gro_Email.ResumeLayout(false);
            this.gro_Email.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_SalesData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodaySummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodayDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelogfiltered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Creditials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CreditialEncrypt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetITEMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DataSetSalesOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
