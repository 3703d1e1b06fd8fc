/*
 * Starts the program with different sets of workbooks prepared by Home.Prepare and checks what
 * start-up loads. The tests cover the credentials, the item and unit-of-measure grids, the startup
 * log, which tabs are shown, and whether the admin code word unlocks the hidden tabs. Each test
 * runs Program.Start inside Ui.Run and disposes the form before returning. The tab count shows the
 * result: three without admin rights, and five once the admin and datasets tabs are added back.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DailyReport_Updater.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithoutWorkbooksLogsTheMissingCredentialsAndHidesAdmin()
        {
            // No workbooks are prepared, so start-up finds no credentials file and logs the path
            // it looked for under a Daily Email folder.
            Home.Prepare();
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    string log = form.Get<RichTextBox>("ri_AdminStartupLog").Text;
                    Assert.Contains("Error finding the temporary creditials.", log);
                    Assert.Contains("Daily Email\\QC-One_Creditials_DB.xlsx", log);
                    Assert.DoesNotContain("Loaded creditials", log);
                    TabControl tabs = form.Get<TabControl>("tab_Main");
                    // tab_admin and tab_datasets still exist on the form but stay out of tab_Main
                    // until the code word is entered.
                    Assert.False(tabs.TabPages.Contains(form.Get<TabPage>("tab_admin")));
                    Assert.False(tabs.TabPages.Contains(form.Get<TabPage>("tab_datasets")));
                    Assert.Equal(3, tabs.TabCount);
                }
            });
        }

        [Fact]
        public void StartWithWorkbooksDecryptsTheCredentialsAndLoadsItemsAndUnits()
        {
            Home.Prepare(Home.AllWorkbooks);
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    // The label holds Base64 of UTF-8 text and is compared after decoding;
                    // _NAVAUTHORIZE must carry the same encoded value.
                    Assert.Equal("REPORTS:Sample-Pass-2026", Encoding.UTF8.GetString(Convert.FromBase64String(form.Get<Label>("MAIN_NAVAUTHO").Text)));
                    Assert.Equal(form.Get<Label>("MAIN_NAVAUTHO").Text, form.Get<Label>("_NAVAUTHORIZE").Text);
                    // Each MAIN_ label holds one endpoint name, and _ITEMS repeats MAIN_ITEMS.
                    Assert.Equal("IBBI_Item_Unit_of_Measure", form.Get<Label>("MAIN_UOM").Text);
                    Assert.Equal("salesorder", form.Get<Label>("MAIN_SALEHEADER").Text);
                    Assert.Equal("IBBI_Sales_Line", form.Get<Label>("MAIN_SALESLINE").Text);
                    Assert.Equal("Production_Order", form.Get<Label>("MAIN_PRODUCTIONHEADER").Text);
                    Assert.Equal("Prod_Order_Line", form.Get<Label>("MAIN_PRODUCTIONLINES").Text);
                    Assert.Equal("purchaseorder", form.Get<Label>("MAIN_PURCHASEHEADER").Text);
                    Assert.Equal("IBBI_Purchase_Line", form.Get<Label>("MAIN_PURCHASELINE").Text);
                    Assert.Equal("Item_Card", form.Get<Label>("MAIN_ITEMS").Text);
                    Assert.Equal("Item_Card", form.Get<Label>("_ITEMS").Text);

                    // The credentials grid has ten name/value rows, with NAVAUTHORIZE first and
                    // COMPANY third.
                    var pairs = form.Rows("dgv_CreditialEncrypt");
                    Assert.Equal(10, pairs.Count);
                    Assert.Equal(new[] { "COMPANY", "SAMPLE PRODUCE CO" }, pairs[2]);
                    Assert.Equal("NAVAUTHORIZE", pairs[0][0]);

                    var items = form.Rows("dgv_DataSetITEMS");
                    // Six items load with twelve columns each. The units sheet has five rows and
                    // no A1004, which is why the loads report uses 90 cases a pallet for that
                    // item.
                    Assert.Equal(new[] { "A1001", "A1002", "A1003", "A1004", "A1005", "B2001" }, items.Select(r => r[0]));
                    Assert.Equal("Beefsteak Tomatoes 15Lbs", items[1][1]);
                    Assert.Equal(12, form.Get<DataGridView>("dgv_DataSetITEMS").ColumnCount);
                    var units = form.Rows("dgv_DataSetUOM");
                    Assert.Equal(new[] { "A1001|80", "A1002|60", "A1003|100", "A1005|120", "B2001|200" }, units.Select(r => r[0] + "|" + r[1]));

                    string log = form.Get<RichTextBox>("ri_AdminStartupLog").Text;
                    Assert.Contains("Loaded creditials.", log);
                    Assert.Contains("UOM db is Loadedd.", log);
                    // The sales address box is enabled only when the units workbook loaded, as the
                    // next test shows.
                    Assert.True(form.Get<TextBox>("te_SalesEmail").Enabled);
                }
            });
        }

        [Fact]
        public void StartWithoutTheUnitsWorkbookGivesAnEditableUnitsGridAndDisablesTheAddressBox()
        {
            // Only the credentials and items workbooks are prepared, so the units grid is built
            // empty with two editable columns.
            Home.Prepare("QC-One_Creditials_DB.xlsx", "QC-One_Items_DB.xlsx");
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    DataGridView units = form.Get<DataGridView>("dgv_DataSetUOM");
                    Assert.Equal(2, units.ColumnCount);
                    Assert.Equal("No", units.Columns[0].HeaderText);
                    Assert.Equal("Cases Per", units.Columns[1].HeaderText);
                    Assert.False(units.ReadOnly);
                    Assert.Empty(form.Rows("dgv_DataSetUOM"));
                    Assert.False(form.Get<TextBox>("te_SalesEmail").Enabled);
                    Assert.Contains("Error finding the temporary UOM database", form.Get<RichTextBox>("ri_AdminStartupLog").Text);
                    Assert.Equal(6, form.Rows("dgv_DataSetITEMS").Count);
                }
            });
        }

        [Fact]
        public void AdminUnlockShowsTheCodeBoxAndTheCodeWordAddsAdminAndDatasets()
        {
            Home.Prepare();
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    TextBox code = form.Get<TextBox>("textBox6");
                    TabControl tabs = form.Get<TabControl>("tab_Main");
                    Assert.False(code.Visible);
                    // The code box stays hidden until bu_MainTarget is pressed.
                    form.Press("bu_MainTarget");
                    Assert.True(code.Visible);

                    // Neither a prefix nor a longer word unlocks, so the text must match the whole
                    // code word; the tabs appear as soon as Text is set, with no button press.
                    code.Text = "4pac";
                    code.Text = "4packs";
                    Assert.Equal(3, tabs.TabCount);

                    code.Text = "4pack";
                    Assert.True(tabs.TabPages.Contains(form.Get<TabPage>("tab_admin")));
                    Assert.True(tabs.TabPages.Contains(form.Get<TabPage>("tab_datasets")));
                }
            });
        }

        [Fact]
        public void TheCodeWordIsTheSitesAdminCodeSetting()
        {
            Home.Prepare();
            Ui.Run(() =>
            {
                // Home.Setting returns the earlier value, which finally writes back so later tests
                // see the default code word again.
                string before = Home.Setting("adminCode", "Crate7");
                try
                {
                    using (Form1 form = Program.Start())
                    {
                        TextBox code = form.Get<TextBox>("textBox6");
                        form.Press("bu_MainTarget");
                        // Once adminCode is set, the default word no longer unlocks, and lowercase
                        // crate7 unlocking against Crate7 shows the comparison ignores case.
                        code.Text = "4pack";
                        Assert.Equal(3, form.Get<TabControl>("tab_Main").TabCount);
                        code.Text = "crate7";
                        Assert.Equal(5, form.Get<TabControl>("tab_Main").TabCount);
                    }
                }
                finally
                {
                    Home.Setting("adminCode", before);
                }
            });
        }
    }
}
