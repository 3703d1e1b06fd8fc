/*
 * Builds an hour-by-hour change-log report for the day picked in dateTimePicker3 from an OData
 * service, and shows it as HTML. The click handler first pages through sales lines into
 * dg_DataSetSalesOrder, which serves as a lookup from document and line number to item and
 * customer. It then queries the change log once for each of the 24 hour windows, reads each JSON
 * response by plain string splitting, and adds one row per change to dg_changelog. Those rows are
 * copied into a DataTable, sorted, and bound to dg_changelogfiltered, whose rows then drive an
 * HTML summary and table. The finished HTML goes to webBrowserChangelog for display and to
 * ri_Changelog as raw text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NAV2DAILY_Updater;
using System.Data.SqlClient;
using RestSharp;
namespace DailyReport_Updater
{
    public partial class Form1 : Form, INAV2DAILY_Updatable
    {
        /// <summary>
        /// Click handler that runs the whole report synchronously on the UI thread, one blocking
        /// request after another. Every grid it reads later is filled inside this method, in this
        /// order: sales lines, then change-log rows, then the sorted copy.
        /// </summary>
        private void bu_ChangelogMain_Click(object sender, EventArgs e)
        {
            // Both combo boxes must hold text, or the click does nothing. The order-type text is
            // also cut with Substring(0, 5) further down, so it needs at least five characters.
            if(co_ChangeLogChangeType.Text != "" && co_ChangeLogOrderType.Text != "")
            {
            // The change rows and the sorted view are emptied first, so each click rebuilds them
            // from scratch rather than appending to the last run.
            dg_changelog.Rows.Clear();
            dg_changelogfiltered.DataSource = null;
                string salesNextLink = "";

                // Column positions matter here: the lookups below read cell 0 as item, 1 as
                // customer, 2 as document number and 3 as line number.
                dg_DataSetSalesOrder.ColumnCount = 4;
                dg_DataSetSalesOrder.Columns[0].HeaderText = "Item No";
                dg_DataSetSalesOrder.Columns[1].HeaderText = "Customer";
                dg_DataSetSalesOrder.Columns[2].HeaderText = "Document No";
                dg_DataSetSalesOrder.Columns[3].HeaderText = "Line No";
                // bookeddate is the picked day in yyyy-MM-dd form, the date part of every hour
                // window sent in the filter.
                string bookeddate = ""; string datalines4 = "";
                bookeddate = dateTimePicker3.Value.ToString("yyyy-MM-dd");

                int startHour = 0; int endHour = 1;
                string windowStart = ""; string windowEnd = "";

                DateTime ToDate = dateTimePicker3.Value;
                // The following day is needed only as the end of the 23:00 window, which closes at
                // the next day's midnight.
                string bookeddate2 = ToDate.AddDays(1).ToString("yyyy-MM-dd");

                string salesdata = ""; string salesline = ""; int salespage = 0;
                // The first sales-line page asks only for order lines whose No starts with 'A',
                // and selects just the four fields stored in the lookup grid.
                var salesclient = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/IBBI_Sales_Line?$select=Document_No,Sell_to_Customer_No,No,Line_No&$filter=Document_Type%20eq%20%27Order%27%20and%20startswith(No,'A')");
                // Each pass fetches and parses one page. salesclient is set to null after the page
                // and is replaced only when a next link is found, so the loop stops on the first
                // page without one.
                while (salesclient != null)
                {
                    // A Timeout of -1 sets no time limit, so a slow server keeps the form waiting
                    // inside Execute.
                    salesclient.Timeout = -1;
                    var salesrequest = new RestRequest(Method.GET);
                    // Each request carries a Basic authorization header built from the text in
                    // MAIN_NAVAUTHO.
                    salesrequest.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text ?? "");
                    IRestResponse salesresponse = salesclient.Execute(salesrequest);
                    // Content is the raw JSON text. The code below never parses it as JSON; it
                    // cuts it apart by searching for key names.
                    salesdata = salesresponse.Content;

                    // The counter starts at 1 because element 0 of each Split is the text before
                    // the first occurrence of the key. Element n is then the text after the n-th
                    // record's key.
                    int salescnt = 1;
                    // These hold one record's values. Each field is found by its own Split, so the
                    // n-th occurrence of every key is taken to belong to the same record.
                    string salesitemno = ""; string salescustomer = ""; string salesdocno = ""; string saleslineno = "";
                    while (true)
                    {
                        // The item number ends at the next quote. When the counter runs past the
                        // last occurrence of the key, the index throws and the break ends this
                        // page. For example, three records split into four parts, so counts 1 to 3
                        // succeed and 4 breaks.
                        try { string[] salesparts = salesdata.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None); salesline = salesparts[salescnt].ToString(); string[] salesvalue = salesline.Split(new string[] { "\"" }, StringSplitOptions.None); salesitemno = salesvalue[0].ToString(); }
                        catch { break; }
                        // The customer value is cut at the first quote-comma that follows the key.
                        try { string[] salesparts = salesdata.Split(new string[] { "\"Sell_to_Customer_No\":\"" }, StringSplitOptions.None); salesline = salesparts[salescnt].ToString(); string[] salesvalue = salesline.Split(new string[] { "\"," }, StringSplitOptions.None); salescustomer = salesvalue[0].ToString(); }
                        catch { }
                        // The document number ends at the next quote, like the item number.
                        try { string[] salesparts = salesdata.Split(new string[] { "\"Document_No\":\"" }, StringSplitOptions.None); salesline = salesparts[salescnt].ToString(); string[] salesvalue = salesline.Split(new string[] { "\"" }, StringSplitOptions.None); salesdocno = salesvalue[0].ToString(); }
                        catch { }
                        // Line_No is a number with no quotes in the JSON, so the key has no
                        // opening quote and the value runs up to the next comma.
                        try { string[] salesparts = salesdata.Split(new string[] { "\"Line_No\":" }, StringSplitOptions.None); salesline = salesparts[salescnt].ToString(); string[] salesvalue = salesline.Split(new string[] { "," }, StringSplitOptions.None); saleslineno = salesvalue[0].ToString(); }
                        catch { }
                        // One lookup row per sales line, in item, customer, document, line order,
                        // to match the headers set above.
                        dg_DataSetSalesOrder.Rows.Add(new object[] { salesitemno, salescustomer, salesdocno, saleslineno });
                        salescnt++;
                    }
                    // The next-page URL is the text after odata.nextLink up to the closing quote.
                    // If it is missing, salesNextLink stays empty and the loop ends.
                    salesNextLink = ""; try { string[] salesparts = salesdata.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None); salesline = salesparts[1].ToString(); string[] salesvalue = salesline.Split(new string[] { "\"" }, StringSplitOptions.None); salesNextLink = salesvalue[0].ToString(); }
                    catch { salesNextLink = ""; }
                    // Page count trace: pages 1 to 3 each raise salespage to 1, 2 or 3, which is
                    // below 4, so their next links are followed. After page 4, salespage is 4, so
                    // a further link shows the ERROR box instead and the loop ends, which caps the
                    // lookup at four pages.
                    salesclient = null; salespage++;
                    if (salesNextLink != "")
                    {
                        if (salespage < 4) { salesclient = new RestClient(salesNextLink); }
                        else { MessageBox.Show("ERROR"); }
                    }
                }

                // startHour runs from 0 to 23 and endHour is always startHour + 1. Each pass covers
                // one hour.
                while (startHour < 24)
                {
                    // Hours 0 to 9 need a leading zero. At hour 9, for example, the window runs
                    // from T09:00:00 to T10:00:00, and the inner check adds no zero to the
                    // two-digit end hour.
                    if (startHour.ToString().Length == 1)
                    {
                        windowStart = bookeddate + "T0" + startHour.ToString() + ":00:00.0000000"; if (endHour.ToString().Length == 1)
                        { windowEnd = bookeddate + "T0" + endHour.ToString() + ":00:00.0000000"; }
                        else
                        { windowEnd = bookeddate + "T" + endHour.ToString() + ":00:00.0000000"; }
                    }
                    else if (startHour == 23)
                    {
                        // Hour 23 is its own case because its end hour, 24, is written as midnight
                        // on bookeddate2.
                        windowStart = bookeddate + "T" + startHour.ToString() + ":00:00.0000000"; windowEnd = bookeddate2 + "T00:00:00.0000000";
                    }
                    else
                    { windowStart = bookeddate + "T" + startHour.ToString() + ":00:00.0000000"; windowEnd = bookeddate + "T" + endHour.ToString() + ":00:00.0000000"; }



                    // This default filter, on table caption and an exact field caption, is used
                    // only when the order type is neither Sales Orders nor Purchase Orders. The
                    // first five characters of the order type feed startswith, so Sales Orders
                    // gives 'Sales' and Purchase Orders gives 'Purch'. Windows use gt start and le
                    // end, so a change exactly on the hour falls into the window that ends then.
                    var client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27&$orderby=Date_and_Time"); if (co_ChangeLogOrderType.Text == "Sales Orders")
                    {
                        // For sales orders the key must start with 'SO'. When the change type is
                        // ALL, the field-caption test is dropped. Text in textBox1 then adds a
                        // substringof test on User_ID, with single quotes doubled as OData string
                        // literals require.
                        if (co_ChangeLogChangeType.Text == "ALL" && textBox1.Text == "")
                        { client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27&$orderby=Date_and_Time"); }
                        else if (co_ChangeLogChangeType.Text == "ALL" && textBox1.Text != "")
                        { client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27%20and%20substringof('" + textBox1.Text.Replace("'", "''") + "', User_ID)&$orderby=Date_and_Time"); }
                        else
                        { client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27&$orderby=Date_and_Time"); }
                    }
                    else if (co_ChangeLogOrderType.Text == "Purchase Orders")
                    {
                        // Same three cases as for sales, except that the document key must start
                        // with 'PO'.
                        if (co_ChangeLogChangeType.Text == "ALL" && textBox1.Text == "")
                        { client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27&$orderby=Date_and_Time"); }
                        else if (co_ChangeLogChangeType.Text == "ALL" && textBox1.Text != "")
                        { client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27%20and%20substringof('" + textBox1.Text.Replace("'", "''") + "', User_ID)&$orderby=Date_and_Time"); }
                        else { client = new RestClient("https://erp.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + windowStart + "%27%20and%20Date_and_Time%20le%20DateTime%27" + windowEnd + "%27&$orderby=Date_and_Time"); }
                    }

                    var nextLink = "";
                    client.Timeout = -1;
                    // First page for this hour. Up to two further pages are fetched below through
                    // next links, each parsed by a copy of the same loop.
                    var request = new RestRequest(Method.GET);
                    request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text ?? "");
                    IRestResponse response = client.Execute(request);
                    var dataString = response.Content;

                    // The Split-by-key method from the sales loop is reused for change-log fields,
                    // with the same rule that the n-th piece of every key belongs to the n-th
                    // record.
                    string datalines5 = ""; string datalinesuser = "";
                    string datalinefield = "";
                    string datalineold = "";
                    string datalinenew = "";
                    string datalinepurchno = ""; string datalinepurchlno = ""; string datalinedatetime = ""; string datalinedatetime2 = "";
                    // The counter starts at 1 and only grows, so the loop exits only through one
                    // of the break statements, once a key lookup runs past the last record.
                    int datalinecnt = 1;
                    while (datalinecnt != 0)
                    {
                        // Fields are cleared on each record, so a field whose parse fails shows as
                        // empty and not as the previous record's value.
                        datalinesuser = ""; datalinefield = ""; datalineold = "";
                        datalinenew = ""; datalinepurchno = ""; datalinepurchlno = ""; string datalineitemno = ""; string datalinecus = ""; datalinedatetime = "";
                        // Document number, cut at quote-comma. Running out of records here ends
                        // the page.
                        try { string[] datalines3a = dataString.Split(new string[] { "\"Primary_Key_Field_2_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinepurchno = datalines5a[0].ToString(); }
                        catch { break; }
                        // Line number also breaks on failure, because a change row is not built
                        // without both key parts.
                        try { string[] datalines3a = dataString.Split(new string[] { "\"Primary_Key_Field_3_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinepurchlno = datalines5a[0].ToString(); }
                        catch { break; }
                        // User ID. If its lookup fails, the row is still added with an empty user.
                        try { string[] datalines3a = dataString.Split(new string[] { "\"User_ID\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinesuser = datalines5a[0].ToString(); }
                        catch { }
                        try { string[] datalines3a = dataString.Split(new string[] { "\"Date_and_Time\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None);
                            // The timestamp is parsed with Convert.ToDateTime and split into a
                            // yyyy-MM-dd date and a 24-hour HH:mm:ss time. That time later sorts
                            // as text within an order and field.
                            datalinedatetime = datalines5a[0]; DateTime Date_and_Time1 = Convert.ToDateTime(datalinedatetime); datalinedatetime = Date_and_Time1.ToString("yyyy-MM-dd"); datalinedatetime2 = Date_and_Time1.ToString("HH:mm:ss"); }
                        catch { }
                        try { string[] datalines3a = dataString.Split(new string[] { "\"Field_Caption\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinefield = datalines5a[0]; }
                        catch { }
                        // Old and new values end at the first quote, so the cut is made there and
                        // not at a quote-comma.
                        try { string[] datalines3a = dataString.Split(new string[] { "\"Old_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"" }, StringSplitOptions.None); datalineold = datalines5a[0]; }
                        catch { }
                        try { string[] datalines3a = dataString.Split(new string[] { "\"New_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"" }, StringSplitOptions.None); datalinenew = datalines5a[0]; }
                        catch { }

                        // Looks up the first sales row whose document and line numbers, after
                        // trimming, equal the change's keys. Stopping at RowCount - 1 leaves out
                        // the grid's last row. With no match, item and customer stay empty.
                        int salesRowCount = dg_DataSetSalesOrder.RowCount - 1; int salesRow = 0; datalineitemno = ""; datalinecus = "";
                        while (salesRow < salesRowCount) { if (dg_DataSetSalesOrder.Rows[salesRow].Cells[2].Value.ToString().Trim() == datalinepurchno && dg_DataSetSalesOrder.Rows[salesRow].Cells[3].Value.ToString().Trim() == datalinepurchlno) { datalineitemno = dg_DataSetSalesOrder.Rows[salesRow].Cells[0].Value.ToString(); datalinecus = dg_DataSetSalesOrder.Rows[salesRow].Cells[1].Value.ToString(); break; } salesRow++; }
                        // The item description comes from column 1 of the first dgv_DataSetITEMS
                        // row whose trimmed column 0 equals the item number found above, again
                        // stopping before the last row.
                        string itemdescription = ""; int cntitem = dgv_DataSetITEMS.RowCount - 1; int i = 0; itemdescription = "";
                        while (i < cntitem)
                        { if (dgv_DataSetITEMS.Rows[i].Cells[0].Value.ToString().Trim() == datalineitemno) { itemdescription = dgv_DataSetITEMS.Rows[i].Cells[1].Value.ToString(); break; } i++; }
                        // Eleven values in a fixed order: order, line, date, time, user, field,
                        // old, new, item, customer, description. The DataTable columns and the
                        // HTML cell indexes below depend on this order.
                        dg_changelog.Rows.Add(new object[] { datalinepurchno, datalinepurchlno, datalinedatetime, datalinedatetime2, datalinesuser, datalinefield, datalineold, datalinenew, datalineitemno, datalinecus, itemdescription });
                        datalinecnt++;
                    }
                    // The next-page link is the text after odata.nextLink up to the next quote.
                    // When it is absent, the Split has one element, the index throws and nextLink
                    // stays empty.
                    nextLink = ""; try { string[] datalines3 = dataString.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None); datalines4 = datalines3[1].ToString(); string[] nextlinkparts = datalines4.Split(new string[] { "\"" }, StringSplitOptions.None); nextLink = nextlinkparts[0].ToString(); }
                    catch { nextLink = ""; }
                    // Second page for the same hour window, parsed exactly like the first.
                    if (nextLink != "")
                    {
                        client = new RestClient(nextLink);
                        nextLink = "";
                        client.Timeout = -1;
                        request = new RestRequest(Method.GET);
                        request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text ?? "");
                        response = client.Execute(request);
                        dataString = response.Content;

                        datalines5 = ""; datalinesuser = ""; datalinefield = "";
                        datalineold = "";
                        datalinenew = ""; datalinepurchno = ""; datalinepurchlno = ""; datalinedatetime = ""; datalinedatetime2 = "";
                        // Counter reset so the new response is read from its first record.
                        datalinecnt = 1;
                        while (datalinecnt != 0)
                        {
                            datalinesuser = ""; datalinefield = ""; datalineold = "";
                            datalinenew = ""; datalinepurchno = ""; datalinepurchlno = ""; string datalineitemno = ""; string datalinecus = "";
                            datalinedatetime = "";
                            try { string[] datalines3a = dataString.Split(new string[] { "\"Primary_Key_Field_2_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinepurchno = datalines5a[0].ToString(); }
                            catch { break; }
                            try { string[] datalines3a = dataString.Split(new string[] { "\"Primary_Key_Field_3_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinepurchlno = datalines5a[0].ToString(); }
                            catch { break; }
                            try { string[] datalines3a = dataString.Split(new string[] { "\"User_ID\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinesuser = datalines5a[0].ToString(); }
                            catch { }
                            try { string[] datalines3a = dataString.Split(new string[] { "\"Date_and_Time\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None);
                                datalinedatetime = datalines5a[0]; DateTime Date_and_Time1 = Convert.ToDateTime(datalinedatetime); datalinedatetime = Date_and_Time1.ToString("yyyy-MM-dd"); datalinedatetime2 = Date_and_Time1.ToString("HH:mm:ss"); }
                            catch { }
                            try { string[] datalines3a = dataString.Split(new string[] { "\"Field_Caption\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinefield = datalines5a[0]; }
                            catch { }
                            try { string[] datalines3a = dataString.Split(new string[] { "\"Old_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"" }, StringSplitOptions.None); datalineold = datalines5a[0]; }
                            catch { }
                            try { string[] datalines3a = dataString.Split(new string[] { "\"New_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"" }, StringSplitOptions.None); datalinenew = datalines5a[0]; }
                            catch { }

                            // Same sales lookup as for the first page.
                            int salesRowCount = dg_DataSetSalesOrder.RowCount - 1; int salesRow = 0; datalineitemno = ""; datalinecus = "";
                            while (salesRow < salesRowCount)
                            { if (dg_DataSetSalesOrder.Rows[salesRow].Cells[2].Value.ToString().Trim() == datalinepurchno && dg_DataSetSalesOrder.Rows[salesRow].Cells[3].Value.ToString().Trim() == datalinepurchlno) { datalineitemno = dg_DataSetSalesOrder.Rows[salesRow].Cells[0].Value.ToString(); datalinecus = dg_DataSetSalesOrder.Rows[salesRow].Cells[1].Value.ToString(); break; } salesRow++; }

                            // Same item-description lookup as for the first page.
                            string itemdescription = ""; int cntitem = dgv_DataSetITEMS.RowCount - 1; int i = 0; itemdescription = "";
                            while (i < cntitem)
                            { if (dgv_DataSetITEMS.Rows[i].Cells[0].Value.ToString().Trim() == datalineitemno) { itemdescription = dgv_DataSetITEMS.Rows[i].Cells[1].Value.ToString(); break; } i++; }
                            // Same eleven-column row as for the first page.
                            dg_changelog.Rows.Add(new object[] { datalinepurchno, datalinepurchlno, datalinedatetime, datalinedatetime2, datalinesuser, datalinefield, datalineold, datalinenew, datalineitemno, datalinecus, itemdescription });

                            datalinecnt++;
                        }
                        // Checks whether a third page exists for this hour.
                        nextLink = ""; try { string[] datalines3 = dataString.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None); datalines4 = datalines3[1].ToString(); string[] nextlinkparts = datalines4.Split(new string[] { "\"" }, StringSplitOptions.None); nextLink = nextlinkparts[0].ToString(); }
                        catch { nextLink = ""; }
                        // Third page, parsed the same way.
                        if (nextLink != "")
                        {
                            client = new RestClient(nextLink);
                            nextLink = "";
                            client.Timeout = -1;
                            request = new RestRequest(Method.GET);
                            request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text ?? "");
                            response = client.Execute(request);
                            dataString = response.Content;

                            datalines5 = ""; datalinesuser = ""; datalinefield = "";
                            datalineold = "";
                            datalinenew = ""; datalinepurchno = ""; datalinepurchlno = ""; datalinedatetime = ""; datalinedatetime2 = "";
                            datalinecnt = 1;
                            while (datalinecnt != 0)
                            {
                                datalinesuser = ""; datalinefield = ""; datalineold = "";
                                datalinenew = ""; datalinepurchno = ""; datalinepurchlno = ""; string datalineitemno = ""; string datalinecus = ""; datalinedatetime = "";
                                try { string[] datalines3a = dataString.Split(new string[] { "\"Primary_Key_Field_2_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinepurchno = datalines5a[0].ToString(); }
                                catch { break; }
                                try { string[] datalines3a = dataString.Split(new string[] { "\"Primary_Key_Field_3_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinepurchlno = datalines5a[0].ToString(); }
                                catch { break; }
                                try { string[] datalines3a = dataString.Split(new string[] { "\"User_ID\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinesuser = datalines5a[0].ToString(); }
                                catch { }
                                try { string[] datalines3a = dataString.Split(new string[] { "\"Date_and_Time\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None);
                                    datalinedatetime = datalines5a[0]; DateTime Date_and_Time1 = Convert.ToDateTime(datalinedatetime); datalinedatetime = Date_and_Time1.ToString("yyyy-MM-dd"); datalinedatetime2 = Date_and_Time1.ToString("HH:mm:ss"); }
                                catch { }
                                try { string[] datalines3a = dataString.Split(new string[] { "\"Field_Caption\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"," }, StringSplitOptions.None); datalinefield = datalines5a[0]; }
                                catch { }
                                try { string[] datalines3a = dataString.Split(new string[] { "\"Old_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"" }, StringSplitOptions.None); datalineold = datalines5a[0]; }
                                catch { }
                                try { string[] datalines3a = dataString.Split(new string[] { "\"New_Value\":\"" }, StringSplitOptions.None); datalines5 = datalines3a[datalinecnt].ToString(); string[] datalines5a = datalines5.Split(new string[] { "\"" }, StringSplitOptions.None); datalinenew = datalines5a[0]; }
                                catch { }

                                int salesRowCount = dg_DataSetSalesOrder.RowCount - 1; int salesRow = 0; datalineitemno = ""; datalinecus = "";
                                while (salesRow < salesRowCount)
                                { if (dg_DataSetSalesOrder.Rows[salesRow].Cells[2].Value.ToString().Trim() == datalinepurchno && dg_DataSetSalesOrder.Rows[salesRow].Cells[3].Value.ToString().Trim() == datalinepurchlno) { datalineitemno = dg_DataSetSalesOrder.Rows[salesRow].Cells[0].Value.ToString(); datalinecus = dg_DataSetSalesOrder.Rows[salesRow].Cells[1].Value.ToString(); break; } salesRow++; }

                                string itemdescription = ""; int cntitem = dgv_DataSetITEMS.RowCount - 1; int i = 0; itemdescription = "";
                                while (i < cntitem)
                                { if (dgv_DataSetITEMS.Rows[i].Cells[0].Value.ToString().Trim() == datalineitemno) { itemdescription = dgv_DataSetITEMS.Rows[i].Cells[1].Value.ToString(); break; } i++; }
                                dg_changelog.Rows.Add(new object[] { datalinepurchno, datalinepurchlno, datalinedatetime, datalinedatetime2, datalinesuser, datalinefield, datalineold, datalinenew, datalineitemno, datalinecus, itemdescription });
                                datalinecnt++;
                            }
                            nextLink = ""; try { string[] datalines3 = dataString.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None); datalines4 = datalines3[1].ToString(); string[] nextlinkparts = datalines4.Split(new string[] { "\"" }, StringSplitOptions.None); nextLink = nextlinkparts[0].ToString(); }
                            catch { nextLink = ""; }
                            // A next link here means a fourth page exists for the hour. It is not
                            // fetched, so those records are missing from the report and only this
                            // message reports it.
                            if (nextLink != "")
                            {
                                MessageBox.Show("Contact Software Engineer. Max Lines Per Hour Reached");
                            }
                        }
                    }
                    // Both bounds move together, so each pass covers the next one-hour window.
                    startHour++; endHour++;
                }
                // All columns are strings and follow dg_changelog's cell order, because each value
                // is placed by cell.ColumnIndex.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("Order", typeof(string));
                dt.Columns.Add("Line", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Time", typeof(string));
                dt.Columns.Add("User", typeof(string));
                dt.Columns.Add("Field", typeof(string));
                dt.Columns.Add("Old", typeof(string));
                dt.Columns.Add("New", typeof(string));
                dt.Columns.Add("ItemNo", typeof(string));
                dt.Columns.Add("Customer", typeof(string));
                dt.Columns.Add("Description", typeof(string));
                // Copies every grid row into the table so it can be sorted through a DataView.
                foreach (DataGridViewRow row in dg_changelog.Rows)
                {
                    try
                    {
                        DataRow dataRow = dt.NewRow();
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            // A cell whose Value is null throws on ToString. The catch then drops
                            // that whole row, which is how an empty new-row entry is left out.
                            dataRow[cell.ColumnIndex] = cell.Value.ToString();
                        }
                        dt.Rows.Add(dataRow);
                    }
                    catch{ }
                }
                DataView view = dt.DefaultView;
                // Sorts as text by order number, then field caption, then time. Each order's
                // changes come out together, grouped by field and in time order.
                view.Sort = "Order,Field,Time";
                DataTable sortedDT = view.ToTable();
                // The sorted copy is bound to dg_changelogfiltered, and every later step reads
                // from that grid and not from the DataTable.
                dg_changelogfiltered.DataSource = sortedDT;
                // strvalue holds the order number of the previous row in the summary loop, so a
                // heading is written only when the order changes.
                string strvalue = "";
                string datalinecusmail = "";
                // datalinecusmail is the detailed HTML table, with a header row followed by one
                // row per change.
                datalinecusmail = "<table width='100%' style='border:Solid 2px Red;'>";
                datalinecusmail += "<tr>";
                datalinecusmail += "<td><font Color=Blue>Sales Order</font></td>";
                datalinecusmail += "<td><font Color=Blue>LineNo</font></td>";
                datalinecusmail += "<td><font Color=Blue>Date</font></td>";
                datalinecusmail += "<td><font Color=Blue>Time</font></td>";
                datalinecusmail += "<td><font Color=Blue>User</font></td>";
                datalinecusmail += "<td><font Color=Blue>Field</font></td>";
                datalinecusmail += "<td><font Color=Blue>Old</font></td>";
                datalinecusmail += "<td><font Color=Blue>New</font></td>";
                datalinecusmail += "<td><font Color=Blue>Item No</font></td>";
                datalinecusmail += "<td><font Color=Blue>Customer</font></td>";
                datalinecusmail += "<td><font Color=Blue>Description</font></td>";
                datalinecusmail += "</tr>";
                // datalinecusmail2 is the grouped summary, headed by the chosen change and order
                // types. Each value passes through HtmlEncode, so characters such as < or & in log
                // text show as text. The loop bound of RowCount - 1 skips the grid's last row.
                string datalinecusmail1 = ""; string datalinecusmail2 = "<br /><font size=\"3\"><b>" + System.Net.WebUtility.HtmlEncode(co_ChangeLogChangeType.Text) + " " + System.Net.WebUtility.HtmlEncode(co_ChangeLogOrderType.Text) + " Changes</b></font><br />"; int cnt = 0; int cnt2 = dg_changelogfiltered.RowCount - 1;
                while (cnt < cnt2)
                {
                    // If this row has the same order as the previous one, only a detail line is
                    // added: time, field, old value, new value in bold, user, and description in
                    // italics.
                    if (dg_changelogfiltered.Rows[cnt].Cells[0].Value.ToString() == strvalue)
                    {
                        datalinecusmail2 = datalinecusmail2 + "&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[3].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[5].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;Old Value:&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[6].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;New Value:&nbsp;&nbsp;&nbsp;&nbsp;<b>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[7].Value.ToString()) + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[4].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;<i>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[10].Value.ToString()) + " </i><br />\n";
                    }
                    else
                    {
                        // A new order starts a group: its heading shows the order number, the date
                        // and the customer in bold. The detail line for this change follows.
                        datalinecusmail2 = datalinecusmail2 + "<br /><b>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[0].Value.ToString()) + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[2].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;<b>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[9].Value.ToString()) + "</b><br />\n";
                        datalinecusmail2 = datalinecusmail2 + "&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[3].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[5].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;Old Value:&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[6].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;New Value:&nbsp;&nbsp;&nbsp;&nbsp;<b>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[7].Value.ToString()) + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[4].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;<i>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[10].Value.ToString()) + " </i><br />\n";
                        // Remembers the order just headed. Because the rows are sorted by order,
                        // each order gets a single heading.
                        strvalue = dg_changelogfiltered.Rows[cnt].Cells[0].Value.ToString();
                    }
                    // For Unit Price, the old and new values are shown as currency, for example
                    // 1234.5 becomes "$1,234.50". A value that is empty or not numeric, such as the
                    // old price of a new line, is shown as recorded.
                    if (dg_changelogfiltered.Rows[cnt].Cells[5].Value.ToString() == "Unit Price")
                    {
                        // Each table row uses cell indexes 0 to 10 in the order the rows were
                        // built above.
                        datalinecusmail += "<tr>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[0].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[1].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[2].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[3].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[4].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Green>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[5].Value.ToString()) + "</td>";
                        // TryParse follows the current culture, and "$#,###.00" omits a leading
                        // zero, so 0.5 shows as "$.50".
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(decimal.TryParse(dg_changelogfiltered.Rows[cnt].Cells[6].Value.ToString(), out decimal oldPrice) ? oldPrice.ToString("$#,###.00") : dg_changelogfiltered.Rows[cnt].Cells[6].Value.ToString()) + "</td>";
                        // The new value is bold green, formatted the same way as the old one.
                        datalinecusmail = datalinecusmail + "<td><font Color=Green><b>" + System.Net.WebUtility.HtmlEncode(decimal.TryParse(dg_changelogfiltered.Rows[cnt].Cells[7].Value.ToString(), out decimal newPrice) ? newPrice.ToString("$#,###.00") : dg_changelogfiltered.Rows[cnt].Cells[7].Value.ToString()) + "</b></font></td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[8].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[9].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[10].Value.ToString()) + "</td>";
                        datalinecusmail += "</tr>";
                    }
                    else
                    {
                        // Any other field shows its old and new values exactly as recorded.
                        datalinecusmail += "<tr>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[0].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[1].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[2].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[3].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[4].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Green>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[5].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[6].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td><font Color=Green><b>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[7].Value.ToString()) + "</b></font></td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[8].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[9].Value.ToString()) + "</td>";
                        datalinecusmail = datalinecusmail + "<td font Color=Red>" + System.Net.WebUtility.HtmlEncode(dg_changelogfiltered.Rows[cnt].Cells[10].Value.ToString()) + "</td>";
                        datalinecusmail += "</tr>";
                    }
                    cnt++;
                }
                // Closes the detailed table after the last row.
                datalinecusmail += "</table>";

                // Full page: a heading with the picked date (short day name, full month name, day
                // and year), then the grouped summary, the detailed table, a bar of link buttons
                // and stphrase2.
                datalinecusmail1 = "<HTML>\n<HEAD>\n<TITLE>Sample GIF</TITLE>\n</HEAD>\n<BODY><P>\n<h1><Font Color=Red>Change Log for " + dateTimePicker3.Value.ToString("ddd. MMMM dd, yyyy") + "</Font></h1></P>\n" + datalinecusmail2 +
                    datalinecusmail + "<div style=\"background-color:grey;color:white;padding:20px\"><tr>" +
                    "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button>" +
                    "<font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= " +
                    "'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td>" +
                    "<button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?" +
                    "tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td>" +
                    "<button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr>"
                    + stphrase2 + "</BODY>\n</HTML>";
                // Renders the HTML in the embedded browser.
                webBrowserChangelog.DocumentText = datalinecusmail1;
                // Also puts the same HTML markup into ri_Changelog as plain text.
                ri_Changelog.Text = datalinecusmail1;
            }
            
        }
    }
}
