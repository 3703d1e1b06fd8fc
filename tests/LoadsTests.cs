/*
 * Drives the loads tab end to end on the sample data. Each test opens tab_salesloads and presses
 * bu_LoadsCalcu through WithReport, then checks the HTML report text in ri_Loads, the four summary
 * and detail grids, and the radios and menu item that choose what is shown. The expected figures
 * are traced from each item's case weight and cases per pallet, so changing the sample workbooks
 * changes the expected totals. Extra orders are fed in as ERP arguments to test edge cases.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DailyReport_Updater.Tests
{
    public class LoadsTests
    {
        /// <summary>
        /// check runs only after the report has been calculated, so every assertion sees the
        /// finished report and grids; erpArguments is passed on unchanged to
        /// Program.WithSampleData.
        /// </summary>
        private static void WithReport(Action<Form1, Dialogs> check, params string[] erpArguments)
        {
            Program.WithSampleData(erpArguments, (form, dialogs) =>
            {
                form.Open("tab_salesloads");
                form.Press("bu_LoadsCalcu");
                check(form, dialogs);
            });
        }

        /// <summary>
        /// Kept in the same order as the radios in EachViewShowsOnlyItsOwnGridOrTheReport, which
        /// pairs radio i with Views[i].
        /// </summary>
        private static readonly string[] Views = { "webBrowserLoads", "dg_TodaySummary", "dg_TodayDetails", "dg_TomorrowSummary", "dg_TomorrowDetails" };

        /// <summary>A TOTAL row of the report: load, then cases, weight and pallets from CA, US and in all.</summary>
        private static string Total(string load, params string[] figures)
        {
            // Reproduces the exact markup, with the load cell closing b before u. A figure that
            // differs in value or in formatting, such as 2755 for 2,755, makes Assert.Contains
            // fail.
            return "<td><b><u>" + load + "</b></u></td>" + string.Concat(figures.Select(f => "<td><font Color=Black><b><u>" + f + "</u></b></font></td>"));
        }

        [Fact]
        public void LoadsReportTotalsEachLoadAndDay()
        {
            WithReport((form, dialogs) =>
            {
                // The download notice must be the only message box raised during calculation; any
                // extra dialog makes this fail.
                Assert.Equal(new[] { "Download complete" }, dialogs.Seen);
                string report = form.Get<RichTextBox>("ri_Loads").Text;

                // Gross weights 13, 16, 12, 15 and 10 lbs a case; 80, 60, 100 and 120 cases a
                // pallet, and A1004, missing from the units sheet, at 90. DC2 and DELTA are US.
                // L-100: 160 A1001 + 45 A1004 from CA, 60 A1002 from US.
                Assert.Contains(Total("L-100", "205", "60", "265", "2,755", "960", "3,715", "2.5", "1", "3.5"), report);
                // L-200: 60 A1005 from CA, 200 A1003 from US.
                Assert.Contains(Total("L-200", "60", "200", "260", "600", "2,400", "3,000", "0.5", "2", "2.5"), report);
                // Tomorrow, L-300: 80 A1001 from CA, 90 A1004 from US; L-400: 120 A1002 from CA.
                Assert.Contains(Total("L-300", "80", "90", "170", "1,040", "1,350", "2,390", "1", "1", "2"), report);
                // L-400 has no US lines, so its US figures print as 0 and its totals equal its CA
                // figures.
                Assert.Contains(Total("L-400", "120", "0", "120", "1,920", "0", "1,920", "2", "0", "2"), report);
                // Day totals add each load's figures: CA weight 2,755 + 600 = 3,355, US 960 +
                // 2,400 = 3,360, CA pallets 2.5 + 0.5 = 3, and tomorrow's CA weight 1,040 + 1,920
                // = 2,960.
                foreach (string figure in new[]
                {
                    "Today's Weight from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>3,355</font>",
                    "Today's Weight from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>3,360</font>",
                    "Today's Weight Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>6,715</u>",
                    "Today's Pallets from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>3</font>",
                    "Today's Pallets from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>3</font>",
                    "Today's Pallets Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>6</u>",
                    "Today's Cases from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>265</font>",
                    "Today's Cases from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>260</font>",
                    "Today's Cases Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>525</u>",
                    "Tomorrow's Weight from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>2,960</font>",
                    "Tomorrow's Weight from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>1,350</font>"
                })
                {
                    Assert.Contains(figure, report);
                }

                // Detail rows hold the order in column 0, the item in 10 and the cases in 16; the
                // expected sequence puts SO-2001's A1002 line ahead of its A1001 line.
                Assert.Equal(new[] { "SO-2001|A1002|60", "SO-2001|A1001|160", "SO-2002|A1004|45", "SO-2003|A1003|200", "SO-2003|A1005|60" },
                    form.Rows("dg_TodayDetails").Select(r => r[0] + "|" + r[10] + "|" + r[16]));
                // A1004 gets 90 cases a pallet in column 13 although the units sheet lacks it, and
                // 45 / 90 gives the 0.5 pallets in column 22.
                Assert.Equal(new[] { "90", "0.5" }, form.Rows("dg_TodayDetails").Where(r => r[10] == "A1004").Select(r => new[] { r[13], r[22] }).Single());
                // The summary has one row per order, with the load in column 13, so SO-2001 and
                // SO-2002 both fall under L-100.
                Assert.Equal(new[] { "SO-2001|L-100", "SO-2002|L-100", "SO-2003|L-200" }, form.Rows("dg_TodaySummary").Select(r => r[0] + "|" + r[13]));
                Assert.Equal(new[] { "SO-2004|A1004", "SO-2004|A1001", "SO-2005|A1002" }, form.Rows("dg_TomorrowDetails").Select(r => r[0] + "|" + r[10]));
                // Column 6 holds cases and column 12 pallets: SO-2004 has 80 + 90 = 170 cases and
                // 1 + 1 = 2 pallets, and SO-2005 has 120 / 60 = 2.
                Assert.Equal(new[] { "SO-2004|170|2", "SO-2005|120|2" }, form.Rows("dg_TomorrowSummary").Select(r => r[0] + "|" + r[6] + "|" + r[12]));
            });
        }

        [Fact]
        public void AnItemWithoutWeightOrQuantityAndAnOrderWithoutItemsKeepTheLoadTotalsRight()
        {
            // Template for an extra order header on load L-500. {0} and {1} are replaced below
            // with the order number and customer, while {today} stays in the text handed to
            // Home.SampleWith.
            const string order = "{\"No\": \"{0}\", \"External_Document_No\": \"PO-1\", \"IBNAT_Customer_Appointment_No\": \"AP-1\", \"IBNAT_Customer_Appointment_Date\": \"{today}T00:00:00\", \"IBNAT_Customer_Appointment_Time\": \"13:00:00\", \"Campaign_No\": \"\", \"Sell_to_Customer_Name\": \"{1}\", \"Ship_to_City\": \"HALIFAX\", "
                + "\"IBNAT_Appoint_Date\": \"{today}T00:00:00\", \"Shipping_Agent_Code95469\": \"SOUTHLINE\", \"Shipment_Date78900\": \"{today}T00:00:00\", \"IBNAT_Appoint_Time\": \"13:00:00\", \"IBNAT_Load_No\": \"L-500\", \"Completely_Shipped36869\": false}";
            // Template for a sales line at NFFSALESDC; an empty {2} gives a line with an empty
            // quantity.
            const string line = "{\"Document_No\": \"{0}\", \"Type\": \"Item\", \"No\": \"{1}\", \"Quantity\": \"{2}\", \"Location_Code\": \"NFFSALESDC\"}";
            // Home.SampleWith gets each new order and line joined by ",\n" after a text from the
            // sample, and its result becomes the erpArguments of WithReport.
            WithReport((form, dialogs) =>
            {
                Assert.Equal(new[] { "Download complete" }, dialogs.Seen);
                // A1009 is in neither sheet: 10 cases at 11 lbs and 90 cases a pallet. The A1001
                // line has no quantity, and SO-2007 has no "A" item.
                Assert.Contains(Total("L-500", "10", "0", "10", "110", "0", "110", "0.1", "0", "0.1"), form.Get<RichTextBox>("ri_Loads").Text);
                // Column 12 is the case weight and column 19 the line weight. A1009 weighs 10 × 11
                // = 110, and its 10 / 90 ≈ 0.11 pallets shows as 0.1; A1001 keeps its 13 lbs but
                // weighs 0 without a quantity.
                Assert.Equal(new[] { "A1001|13|0", "A1009|11|110" }, form.Rows("dg_TodayDetails").Where(r => r[0] == "SO-2006").Select(r => r[10] + "|" + r[12] + "|" + r[19]));
                // SO-2007, whose only line is B2001, still gets a summary row on L-500 with an
                // empty cases cell.
                Assert.Equal(new[] { "SO-2006|10", "SO-2007|" }, form.Rows("dg_TodaySummary").Where(r => r[13] == "L-500").Select(r => r[0] + "|" + r[6]));
            }, Home.SampleWith("\"L-200\", \"Completely_Shipped36869\": false}", ",\n" + order.Replace("{0}", "SO-2006").Replace("{1}", "SEASIDE MARKET") + ",\n" + order.Replace("{0}", "SO-2007").Replace("{1}", "BAYVIEW FOODS"),
                "\"Sell_to_Customer_No\": \"C-500\"}", ",\n" + line.Replace("{0}", "SO-2006").Replace("{1}", "A1009").Replace("{2}", "10") + ",\n" + line.Replace("{0}", "SO-2006").Replace("{1}", "A1001").Replace("{2}", "")
                    + ",\n" + line.Replace("{0}", "SO-2007").Replace("{1}", "B2001").Replace("{2}", "5")));
        }

        [Fact]
        public void EachViewShowsOnlyItsOwnGridOrTheReport()
        {
            WithReport((form, dialogs) =>
            {
                string[] radios = { "ra_LoadsReport", "ra_LoadsTodaySummary", "ra_LoadsTodayDetails", "ra_LoadsTomSummary", "ra_LoadsTomDetails" };
                // Walking the radios backwards ends on ra_LoadsReport, so each Choose moves away
                // from a different radio. Radio i must show Views[i] and nothing else in Views.
                for (int i = radios.Length - 1; i >= 0; i--)
                {
                    form.Choose(radios[i]);
                    Assert.Equal(new[] { Views[i] }, form.Visible(Views));
                }

                RichTextBox editor = form.Get<RichTextBox>("ri_Loads");
                Assert.False(editor.Visible);
                // toolStripMenuItem1 toggles editor mode: the first click shows ri_Loads and the
                // refresh button, and the second hides both.
                form.Get<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
                Assert.True(editor.Visible);
                Control.ControlCollection onTab = form.Get<TabPage>("tab_salesloads").Controls;
                // A lower child index is nearer the front of the z-order, so the editor needs a
                // smaller index than the browser on the same tab or it would be drawn behind it.
                Assert.True(onTab.GetChildIndex(editor) < onTab.GetChildIndex(form.Get<Control>("webBrowserLoads")), "ri_Loads lies behind webBrowserLoads");
                Assert.True(form.Get<Button>("bu_LoadsHTMLrefresh").Visible);
                form.Get<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
                Assert.False(editor.Visible);
                Assert.False(form.Get<Button>("bu_LoadsHTMLrefresh").Visible);
            });
        }
    }
}
