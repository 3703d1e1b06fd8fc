/*
 * Checks the sales orders tab on the sample data. After WithReport calculates the report, the
 * tests read the dg_SalesData grid, the six HTML notices in the ri_Sales text boxes, and the
 * visibility of their browsers and editors. Notices and Browsers are parallel arrays: index i of
 * each is the same category, and radio i in the category test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DailyReport_Updater.Tests
{
    public class SalesTests
    {
        private static readonly string[] Notices = { "ri_SalesCAN", "ri_SalesUSA", "ri_SalesFarms", "ri_SalesRedirects", "ri_SalesCorrections", "ri_SalesCancellations" };
        private static readonly string[] Browsers = { "webBrowserSA", "webBrowserDC", "webBrowserPH", "webBrowserRE", "webBrowserAR", "webBrowserCA" };

        /// <summary>Starts the program with the sample data and runs the sales report.</summary>
        private static void WithReport(Action<Form1, Dialogs> check)
        {
            // An empty argument array runs on the unmodified sample data.
            Program.WithSampleData(new string[0], (form, dialogs) =>
            {
                form.Open("tab_salesorders");
                form.Press("bu_SalesCalcu");
                check(form, dialogs);
            });
        }

        [Fact]
        public void SalesReportPutsEachOpenOrderIntoItsNotice()
        {
            WithReport((form, dialogs) =>
            {
                Assert.Equal(new[] { "Download complete" }, dialogs.Seen);

                // There is one grid row per sales line, with the order number in column 0. For
                // SO-1001 the share in column 14 is 40 / 150 = 26.7% and 30 / 150 = 20.0%, while
                // B2001, not an "A" item, gets 0 and 000.0%.
                List<string[]> lines = form.Rows("dg_SalesData");
                // The exact list shows SO-1009 and SO-1010 have no rows at all; Distinct keeps the
                // position of each order's first line.
                Assert.Equal(new[] { "SO-1008", "SO-1004", "SO-1005", "SO-1001", "SO-1002", "SO-1003", "SO-1006", "SO-1007" }, lines.Select(l => l[0]).Distinct());
                // Columns 12 to 14: the order's outstanding and ordered quantities over its "A"
                // items (40 + 30 of 100 + 50), and each line's share of the ordered total.
                Assert.Equal(new[]
                {
                    "A1001|100|40|70|150|026.7%",
                    "A1002|50|30|70|150|020.0%",
                    "B2001|5|5|0|0|000.0%"
                }, lines.Where(l => l[0] == "SO-1001").Select(l => string.Join("|", l[6], l[7], l[8], l[12], l[13], l[14])));
                // Column 10 holds the description of the order's first line.
                Assert.Equal("Mini Cucumbers 12x1Lb", lines.First(l => l[0] == "SO-1001")[10]);
                // An order without an appointment date shows its shipment date.
                Assert.Equal(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), lines.First(l => l[0] == "SO-1008")[3]);

                // Maps each order to the single notice that must mention it, or to null where no
                // notice may. The loop compares this with the exact set of notices whose text
                // contains the order number.
                var notices = new Dictionary<string, string>
                {
                    ["SO-1001"] = "ri_SalesCAN", ["SO-1003"] = "ri_SalesCAN", ["SO-1007"] = "ri_SalesUSA", ["SO-1008"] = "ri_SalesFarms",
                    ["SO-1004"] = "ri_SalesRedirects", ["SO-1006"] = "ri_SalesCorrections", ["SO-1005"] = "ri_SalesCancellations",
                    ["SO-1002"] = null, ["SO-1009"] = null, ["SO-1010"] = null
                };
                foreach (var order in notices)
                {
                    Assert.Equal(order.Value == null ? new string[0] : new[] { order.Value }, Notices.Where(n => form.Get<RichTextBox>(n).Text.Contains(order.Key)));
                }

                string salesDc = form.Get<RichTextBox>("ri_SalesCAN").Text;
                // Tracking status follows tracked against ordered quantity. 40 of 40 cs reads
                // Fully Tracked, 10 of 30 lbs reads Partially Tracked, and a line with nothing
                // tracked reads Not Item Tracked.
                Assert.Contains("<b>40</b>cs item tracked of the <b>40</b>cs ordered\n&nbsp;<Font Color=Green><b>***Fully Tracked***", salesDc);
                Assert.Contains("<b>10</b>lbs item tracked of the <b>30</b>lbs ordered\n&nbsp;<Font Color=Orange><b>***Partially Tracked***", salesDc);
                Assert.Contains("25</b>cs&nbsp;&nbsp;&nbsp;&nbsp;\n<i>Organic Cocktail Tomatoes 12x340g</i>&nbsp;ordered<br />\n\n&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b><Font Color=Red>***Not Item Tracked***", salesDc);
                Assert.Contains("<td Color=Black>L-501</td>", salesDc);
                Assert.Contains("<td><font Color=Red>Not Tracked</font></td>\n<td><font Color=Red>5</font></td>", salesDc);
                // Orders of the account named here must not reach any notice.
                Assert.DoesNotContain("Zz Test Account", string.Concat(Notices.Select(n => form.Get<RichTextBox>(n).Text)));
                // The unit follows the item: A1002 is shown in lbs and the farm notice's line in
                // cases, each followed by its location code.
                Assert.Contains("A1002&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(40lbs)</b>&nbsp;&nbsp;&nbsp;&nbsp;DC2", form.Get<RichTextBox>("ri_SalesUSA").Text);
                Assert.Contains("<b>(18cs)</b>&nbsp;&nbsp;&nbsp;&nbsp;PH1", form.Get<RichTextBox>("ri_SalesFarms").Text);
            });
        }

        [Fact]
        public void EachCategoryShowsOnlyItsNoticeAndItsEditorInEditorMode()
        {
            WithReport((form, dialogs) =>
            {
                string[] radios = { "ra_SalesCAN", "ra_SalesUSA", "ra_SalesFarms", "ra_SalesRedirect", "ra_SalesCorrections", "ra_SalesCancellations" };
                // Before editor mode, each radio shows only its own browser and none of the
                // notices; the backward walk leaves ra_SalesCAN selected.
                for (int i = radios.Length - 1; i >= 0; i--)
                {
                    form.Choose(radios[i]);
                    Assert.Equal(new[] { Browsers[i] }, form.Visible(Browsers));
                    Assert.Empty(form.Visible(Notices));
                }

                // Editor mode reveals the notice of the category already chosen, which is CAN
                // after the backward walk.
                form.Get<ToolStripMenuItem>("context_MenuHTMLEditor").PerformClick();
                Assert.Equal(new[] { "ri_SalesCAN" }, form.Visible(Notices));
                Assert.True(form.Get<Button>("bu_SalesHTMLrefresh").Visible);
                // From here on each category shows its browser together with its own notice; the
                // loop starts at 1 because CAN was checked just above.
                for (int i = 1; i < radios.Length; i++)
                {
                    form.Choose(radios[i]);
                    Assert.Equal(new[] { Browsers[i] }, form.Visible(Browsers));
                    Assert.Equal(new[] { Notices[i] }, form.Visible(Notices));
                }
                Control.ControlCollection onTab = form.Get<TabPage>("tab_salesorders").Controls;
                for (int i = 0; i < radios.Length; i++)
                {
                    // A lower child index is in front, so each notice must precede its browser in
                    // the tab's controls to be seen over it.
                    Assert.True(onTab.GetChildIndex(form.Get<Control>(Notices[i])) < onTab.GetChildIndex(form.Get<Control>(Browsers[i])), Notices[i] + " lies behind " + Browsers[i]);
                }


                // radioButton1 switches to the raw grid and hides every browser.
                form.Choose("radioButton1");
                Assert.True(form.Get<DataGridView>("dg_SalesData").Visible);
                Assert.Empty(form.Visible(Browsers));
            });
        }
    }
}
