using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DailyReport_Updater.Tests
{
    public class ChangeLogTests
    {
        /// <summary>Starts the program with the sample data and runs the change log as chosen.</summary>
        private static void Run(string changeType, string orderType, string user, Action<Form1, Dialogs> check, params string[] erpArguments)
        {
            Program.WithSampleData(erpArguments, (form, dialogs) =>
            {
                form.Open("tab_changelog");
                form.Get<ComboBox>("co_ChangeLogChangeType").Text = changeType;
                form.Get<ComboBox>("co_ChangeLogOrderType").Text = orderType;
                // Pumps messages so whatever the combo box changes set off is done before the user
                // filter is typed.
                Application.DoEvents();
                if (user != null)
                {
                    // Part of an ID is enough: "SMITH" keeps JSMITH's changes and drops MLEE's.
                    form.Get<TextBox>("textBox1").Text = user;
                }
                form.Press("bu_ChangelogMain");
                check(form, dialogs);
            });
        }

        /// <summary>
        /// The grid sorts by order, then field, then time, so SO-2003's 08:50 change comes before
        /// its 08:55 one.
        /// </summary>
        private static readonly string[] DayQuantityChanges =
        {
            "SO-2001|10000|08:15:00|JSMITH|Quantity|100|160|A1001|C-100|Mini Cucumbers 12x1Lb",
            "SO-2001|20000|11:30:00|MLEE|Quantity|70|60|A1002|C-100|Beefsteak Tomatoes 15Lbs",
            "SO-2002|10000|08:20:00|MLEE|Quantity|50|45|A1004|C-200|Long English Cucumbers 12ct",
            "SO-2003|10000|08:50:00|JSMITH|Quantity|180|200|A1003|C-300|Red Bell Peppers 5Kg",
            "SO-2003|20000|08:55:00|MLEE|Quantity|40|60|A1005|C-300|Organic Cocktail Tomatoes 12x340g"
        };

        /// <summary>The sorted grid's rows: order, line, time, user, field, old, new, item, customer, description.</summary>
        private static IEnumerable<string> Changes(Form1 form)
        {
            return form.Rows("dg_changelogfiltered").Select(r =>
            {
                // Column 2 holds the change date; every sample change is dated today, so it is
                // checked here and left out of the joined text.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), r[2]);
                return string.Join("|", r.Take(2).Concat(r.Skip(3)));
            });
        }

        [Fact]
        public void SalesQuantityChangesOfTheDayAreListedInOrderFieldAndTimeOrder()
        {
            Run("Quantity", "Sales Orders", null, (form, dialogs) =>
            {
                Assert.Equal(DayQuantityChanges, Changes(form));
                Assert.Equal(8, form.Rows("dg_DataSetSalesOrder").Count);
                Assert.Empty(dialogs.Seen);

                string report = form.Get<RichTextBox>("ri_Changelog").Text;
                Assert.Contains("<b>Quantity Sales Orders Changes</b>", report);
                Assert.Contains("<br /><b>SO-2003</b>&nbsp;&nbsp;&nbsp;&nbsp;" + DateTime.Today.ToString("yyyy-MM-dd") + "&nbsp;&nbsp;&nbsp;&nbsp;<b>C-300</b>", report);
                Assert.Contains("&nbsp;&nbsp;08:55:00&nbsp;&nbsp;&nbsp;&nbsp;Quantity&nbsp;&nbsp;&nbsp;&nbsp;Old Value:&nbsp;&nbsp;&nbsp;&nbsp;40&nbsp;&nbsp;&nbsp;&nbsp;New Value:&nbsp;&nbsp;&nbsp;&nbsp;<b>60</b>&nbsp;&nbsp;&nbsp;&nbsp;MLEE", report);
                // Splitting on the green field cell and taking one off the piece count gives its
                // occurrences: one per change row, five in all.
                Assert.Equal(5, report.Split(new[] { "<td font Color=Green>Quantity</td>" }, StringSplitOptions.None).Length - 1);

                form.Choose("rad_ChangeLogDataSet");
                Assert.Equal(new[] { "dg_changelogfiltered" }, form.Visible("dg_changelogfiltered", "webBrowserChangelog"));
                form.Choose("rad_ChangelogReport");
                Assert.Equal(new[] { "webBrowserChangelog" }, form.Visible("dg_changelogfiltered", "webBrowserChangelog"));
            });
        }

        [Fact]
        public void AllChangesOfPartOfAUserIdAndUnitPricesAsCurrency()
        {
            Run("ALL", "Sales Orders", "SMITH", (form, dialogs) =>
            {
                // Field sorts before time, so SO-2003's Location Code at 13:10 comes before its
                // Quantity at 08:50.
                Assert.Equal(new[]
                {
                    "SO-2001|10000|08:15:00|JSMITH|Quantity|100|160|A1001|C-100|Mini Cucumbers 12x1Lb",
                    "SO-2001|10000|08:40:00|JSMITH|Unit Price|24.5|26.75|A1001|C-100|Mini Cucumbers 12x1Lb",
                    "SO-2002|10000|10:05:00|JSMITH|Unit Price||18|A1004|C-200|Long English Cucumbers 12ct",
                    "SO-2003|20000|13:10:00|JSMITH|Location Code|NFFSALESDC|NFFDC2|A1005|C-300|Organic Cocktail Tomatoes 12x340g",
                    "SO-2003|10000|08:50:00|JSMITH|Quantity|180|200|A1003|C-300|Red Bell Peppers 5Kg"
                }, Changes(form));
                string report = form.Get<RichTextBox>("ri_Changelog").Text;
                // Prices show as currency with two decimals: 24.5 becomes $24.50 and 18 becomes
                // $18.00.
                Assert.Contains("<td font Color=Green>Unit Price</td><td font Color=Red>$24.50</td><td><font Color=Green><b>$26.75</b></font></td>", report);
                // The first price of a new line has no old value.
                Assert.Contains("<td font Color=Green>Unit Price</td><td font Color=Red></td><td><font Color=Green><b>$18.00</b></font></td>", report);
                Assert.Contains("<b>ALL Sales Orders Changes</b>", report);
            }, Home.SampleWith("\"Date_and_Time\": \"{today}T08:40:00\"}", ",\n    {\"User_ID\": \"JSMITH\", \"Table_No\": 37, \"Table_Caption\": \"Sales Line\", \"Field_Caption\": \"Unit Price\", \"Old_Value\": \"\", \"New_Value\": \"18\", \"Primary_Key_Field_2_Value\": \"SO-2002\", \"Primary_Key_Field_3_Value\": \"10000\", \"Date_and_Time\": \"{today}T10:05:00\"}"));
        }

        [Fact]
        public void ChangesOnASecondPageOfAnHourAreRead()
        {
            Run("Quantity", "Sales Orders", null, (form, dialogs) =>
            {
                Assert.Equal(DayQuantityChanges, Changes(form));
                Assert.Empty(dialogs.Seen);
            }, "--page-size", "3");
        }

        [Fact]
        public void AnEmptyChoiceLeavesTheReportAsItWas()
        {
            Home.Prepare(Home.AllWorkbooks);
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    form.Open("tab_changelog");
                    RichTextBox report = form.Get<RichTextBox>("ri_Changelog");
                    // Earlier content in the report and the grid would show any clearing by either
                    // press.
                    report.Text = "the earlier report";
                    form.Get<DataGridView>("dg_changelog").Rows.Add("SO-1", "10000");
                    form.Get<ComboBox>("co_ChangeLogOrderType").Text = "Sales Orders";
                    // This press has an order type but no change type; the next one has a change
                    // type but no order type.
                    form.Press("bu_ChangelogMain");
                    form.Get<ComboBox>("co_ChangeLogOrderType").Text = "";
                    form.Get<ComboBox>("co_ChangeLogChangeType").Text = "Quantity";
                    form.Press("bu_ChangelogMain");

                    Assert.Equal("the earlier report", report.Text);
                    Assert.Equal("SO-1", form.Rows("dg_changelog").Single()[0]);
                    // No columns on the sales-order grid means neither press loaded data.
                    Assert.Equal(0, form.Get<DataGridView>("dg_DataSetSalesOrder").ColumnCount);
                }
            });
        }
    }
}
