/*
 * Defines the main Windows Forms window of the daily report tool, which also acts as the host that
 * an NAV2DAILY_Update instance is built around. The constructor builds the controls, shows the
 * running assembly's version in a label and then hands the form itself to the updater, which reads
 * the name, assembly, icon, update feed address and owning form through the interface properties.
 * The many fields hold control references, fixed folder paths and running totals and text pieces
 * for the sales and loads reports. A small string extension returns a bounded prefix of a string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net.Mime;
using System.Net.Mail;
using System.Linq;
using RestSharp;
using System.Globalization;
using NAV2DAILY_Updater;

namespace DailyReport_Updater
{
    public partial class Form1 : Form, INAV2DAILY_Updatable
    {
        #region Controls

        /// <summary>
        /// Control fields are declared without initializers, so each stays null until something
        /// assigns it; code that touches a control before that point fails with a
        /// NullReferenceException.
        /// </summary>
        private DataGridView dg_SalesData;
        private CheckBox ch_TEST;
        private RichTextBox ri_SalesRedirects;
        private RichTextBox ri_SalesUSA;
        private RichTextBox ri_SalesFarms;
        private RichTextBox ri_SalesCorrections;
        private RichTextBox ri_SalesCancellations;
        private GroupBox gro_Sales;
        private Button bu_LoadsCalcu;
        private RadioButton ra_SalesCAN;
        private RadioButton ra_SalesRedirect;
        private RadioButton ra_SalesCorrections;
        private RadioButton ra_SalesFarms;
        private RadioButton ra_SalesUSA;
        private RadioButton ra_SalesCancellations;
        private Button bu_SalesCalcu;
        private Button bu_SalesEmail;
        private WebBrowser webBrowserSA;
        private WebBrowser webBrowserCA;
        private WebBrowser webBrowserDC;
        private WebBrowser webBrowserPH;
        private WebBrowser webBrowserAR;
        private WebBrowser webBrowserRE;
        private WebBrowser webBrowserLoads;
        private TabControl tab_Main;
        private TabPage tab_salesorders;
        private TabPage tab_salesloads;
        private Label la_SalesSeparator;
        private Label la_HEADER_BLACK;
        private DataGridView dg_changelog;
        private DataGridView dg_changelogfiltered;
        private Button bu_MainTarget;
        private TextBox te_SalesCalcu;
        private Label la_HEADER_GREY;
        private TextBox te_SalesEmail;
        private TabPage tab_changelog;
        private Button bu_HomeButtonImage;
        private Label la_SalesButtonHider;
        private Label la_SalesOrderlistMaintain;
        private Label la_SalesOutstanding;
        private Label la_Percent;
        private Label la_SalesDynamic;
        private Button bu_SalesHTMLrefresh;
        private ContextMenuStrip context_Menu;
        private ToolStripMenuItem context_MenuHTMLEditor;
        private GroupBox gro_Email;
        private Button bu_GroupboxEmail;
        private Button bu_GroupboxEmailSave;
        private Button bu_GroupboxEmailAdd;
        private TextBox te_SalesEmailInput;
        private ListBox li_SalesEmail;
        private Button bu_GroupboxEmailRemove;
        private RichTextBox ri_Changelog;
        private RichTextBox ri_AdminStartupLog;
        private GroupBox gro_Admin;
        private Label MAIN_PURCHASEHEADER;
        private Label MAIN_PRODUCTIONLINES;
        private Label MAIN_PRODUCTIONHEADER;
        private Label MAIN_SALESLINE;
        private Label MAIN_SALEHEADER;
        private Label MAIN_UOM;
        private Label MAIN_NAVAUTHO;
        private Label MAIN_ITEMS;
        private Label MAIN_PURCHASELINE;
        private DataGridView dgv_Creditials;
        private DataGridView dgv_CreditialEncrypt;
        private RichTextBox ri_SalesCAN;
        private Label _ITEMS;
        private Label _PURCL;
        private Label _PURCH;
        private Label _PRODL;
        private Label _PRODH;
        private Label _SALESL;
        private Label _SALESH;
        private Label _UOM;
        private Label _NAVAUTHORIZE;
        private DataGridView dgv_DataSetITEMS;
        private TabPage tab_datasets;
        private TabPage tab_admin;
        private DataGridView dgv_DataSetUOM;
        private DateTimePicker dateTimePicker1;
        private Label la_LoadDate;
        private Label la_LoadMonth;
        private Label label1ba;
        private DateTimePicker dateTimePicker2;
        private DataGridView dg_DataSetSalesOrder;
        private DateTimePicker dateTimePicker3;
        private ComboBox co_ChangeLogChangeType;
        private ComboBox co_ChangeLogOrderType;
        private WebBrowser webBrowserChangelog;
        private Button button1;
        private TextBox textBox1;
        private Button bu_ChangelogMain;
        private Label la_Percent2;
        private TextBox textBox4;
        private Button bu_LoadsEmail;
        private TextBox textBox2;
        private Label la_Percent3;
        private TextBox textBox5;
        private TextBox textBox3;
        private RichTextBox richTextBox6;
        private RichTextBox richTextBox5;
        private RichTextBox richTextBox4;
        private RichTextBox richTextBox3;
        private RichTextBox richTextBox2;
        private RichTextBox richTextBox1;
        private RichTextBox ri_Loads;
        private GroupBox groupBox1;
        private Label label2;
        private DataGridView dg_TomorrowDetails;
        private DataGridView dg_TomorrowSummary;
        private DataGridView dg_TodayDetails;
        private DataGridView dg_TodaySummary;
        private Label label3;
        private Button button3;
        private Label label4;
        private Label label5;
        private Label label6;
        private RadioButton ra_LoadsTodaySummary;
        private RadioButton ra_LoadsTomDetails;
        private RadioButton ra_LoadsReport;
        private RadioButton ra_LoadsTomSummary;
        private RadioButton ra_LoadsTodayDetails;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Button bu_LoadsHTMLrefresh;
        private TextBox textBox6;
        private GroupBox groupBox2;
        private Label label7;
        private Label label8;
        private Button button2;
        private Label label9;
        private Label label10;
        private Label label11;
        private RadioButton rad_ChangeLogDataSet;
        private RadioButton rad_ChangelogReport;
        private Label label12;
        private RadioButton radioButton1;
        private Label label1;
        private IContainer components = null;

        #endregion Controls

        #region Variables

        /// <summary>
        /// Built with useUserOverride set to false, so the machine user's regional settings cannot
        /// change the casing rules this TextInfo applies.
        /// </summary>
        private readonly TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;

        // Desktab Variables
        private NAV2DAILY_Update updater;
        /// <summary>
        /// Captured once, when the form instance is created, as a four-digit year, two-digit month
        /// and two-digit day joined by hyphens. It does not advance if the window stays open past
        /// midnight.
        /// </summary>
        string bookeddate = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// Resolved from the current user's desktop folder. The trailing backslash lets a file name
        /// be appended directly without adding a separator.
        /// </summary>
        string archivedXmlFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\XML to Upload\ArchivedXML\";
        /// <summary>
        /// SpecialFolder.Personal resolves to the user's Documents folder. It also ends in a
        /// backslash so file names can be concatenated onto it.
        /// </summary>
        string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Daily Email\";
        string onpremFolder = @"X:\Packing Documents\QC-One\";
        string hash = @"YOUR_HASH_KEY";

        // Bread Crumbs
        string rightofquote = "";
        string lefttofquote = "";

        // Sales HTML Globals
        string stphrase1 = "";
        string stphrase2 = "";
        string stphrase3 = "";
        string stphrase4 = "";
        string stphrase5 = "";
        string stphrase6 = "";
        string stphrase7 = "";
        string stphrase8 = "";
        string stphrase9 = "";
        string stphrase10 = "";
        /// <summary>
        /// Running totals, all starting at zero, come in two groups named today and tom. Each group
        /// has can, us and All variants for pallets, LBS and cases, giving eighteen decimals.
        /// Decimal keeps sums of weights and counts free of binary floating-point rounding.
        /// </summary>
        decimal todayAllcanpallets = 0;
        decimal todayAlluspallets = 0;
        decimal todayAllpallets = 0;
        decimal todayAllcanLBS = 0;
        decimal todayAllusLBS = 0;
        decimal todayAllLBS = 0;
        decimal todayAllcancases = 0;
        decimal todayAlluscases = 0;
        decimal todayAllcases = 0;
        decimal tomAllcanpallets = 0;
        decimal tomAlluspallets = 0;
        decimal tomAllpallets = 0;
        decimal tomAllcanLBS = 0;
        decimal tomAllusLBS = 0;
        decimal tomAllLBS = 0;
        decimal tomAllcancases = 0;
        decimal tomAlluscases = 0;
        decimal tomAllcases = 0;
        string mailBody3 = "";
        string EmailBody3 = "";
        string bookeddate2 = "";
        string Ebookeddate2 = "";
        #endregion Variables

        // Startup

        public Form1()
        {
            // Runs first because the next line writes to label1, which has no value until this
            // call has assigned it.
            InitializeComponent();

            label1.Text = ApplicationAssembly.GetName().Version.ToString();

            // Runs last so that the form, its icon and its controls are already set up when the
            // updater receives this instance through the INAV2DAILY_Updatable interface.
            updater = new NAV2DAILY_Update(this);
        }

        // Updater Integration    
        public string ApplicationName => "DailyReport_Updater";
        /// <summary>
        /// Returns the same text as ApplicationName, so both the name and the identifier reported
        /// to the updater are identical.
        /// </summary>
        public string ApplicationID => "DailyReport_Updater";
        /// <summary>
        /// GetExecutingAssembly returns the assembly that contains this code, which is also the one
        /// whose version the constructor displays.
        /// </summary>
        public Assembly ApplicationAssembly => Assembly.GetExecutingAssembly();
        public Icon ApplicationIcon => this.Icon;
        /// <summary>
        /// Each read builds a new Uri from a fixed absolute string, so callers never share one
        /// instance.
        /// </summary>
        public Uri UpdateXmlLocation => new Uri("https://updates.example/Repo/master/updateDAILY.xml");
        /// <summary>
        /// Lets the updater attach any windows or dialogs it shows to this form.
        /// </summary>
        public Form Context => this;

        #region todaysLoads

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        #endregion todaysLoads
    }

    // Extentions
    public static class StringExtension
    {
        /// <summary>
        /// Returns at most length characters from the start of str. Math.Min clamps the count, so
        /// "abcdef".Left(3) gives "abc" and "abc".Left(5) gives the whole "abc" instead of
        /// throwing. A negative length still makes Substring throw ArgumentOutOfRangeException. A
        /// null str throws NullReferenceException when str.Length is read.
        /// </summary>
        public static string Left(this string str, int length)
        {
            return str.Substring(0, Math.Min(length, str.Length));
        }
    }

}
