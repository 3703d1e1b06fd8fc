/*
 * Builds a two-day loads report when the loads button is clicked, for the picked date and the day
 * after. Each pass queries an OData service for that day's sales orders, then runs one more query
 * per order for its A-item lines. Each line's cases, weight and pallets are split into CAN and US
 * shares by location code. Weight and pallets come from two grids the form must already hold, with
 * defaults when an item is not found. Each pass fills a detail grid with one row per line, a
 * summary grid with one row per order, and an HTML table with a TOTAL row wherever the load number
 * changes. The finished page, with a chart and day totals, goes to a browser control, and its
 * source goes to a text control.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using NAV2DAILY_Updater;
using System.Resources;
using System.Drawing;
using System.Threading;
using System.Net;
using RestSharp;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using System.Linq;

namespace DailyReport_Updater
{
    public partial class Form1
    {
        /// <summary>
        /// Does the whole job in one synchronous run on the UI thread: both order queries, every
        /// line query and the page build hold up the form until they finish, which is why the
        /// progress label is repainted by hand. The button is disabled first so it can't start a
        /// second run in the middle of this one, and it is enabled again only as the handler's last
        /// step.
        /// </summary>
        private void bu_LoadsCalcu_Click(object sender, EventArgs e)
        {

            bu_LoadsCalcu.Enabled = false;

            // Clearing all four grids before anything is added means a repeat run replaces the
            // earlier rows rather than adding after them; every row added later comes from this
            // run alone.
            dg_TodayDetails.Rows.Clear();
            dg_TodaySummary.Rows.Clear();

            dg_TomorrowDetails.Rows.Clear();
            dg_TomorrowSummary.Rows.Clear();

            // The label is shown for the length of the run and carries the progress text; it is
            // hidden again at the very end.
            la_Percent2.Visible = true;

            // These whole-day totals are form fields, not locals, so they keep their values after
            // the handler returns. The loop only ever adds to them, at each load break, so without
            // this reset a second click would pile the new figures on top of the previous run's.
            todayAllcanpallets = 0;
            todayAlluspallets = 0;
            todayAllpallets = 0;


            todayAllcanLBS = 0;
            todayAllusLBS = 0;
            todayAllLBS = 0;


            todayAllcancases = 0;
            todayAlluscases = 0;
            todayAllcases = 0;

            dg_TodayDetails.Rows.Clear();
            dg_TodaySummary.Rows.Clear();
            dg_TomorrowDetails.Rows.Clear();
            dg_TomorrowSummary.Rows.Clear();


            // The text control is emptied now and only gets the finished page source at the end,
            // so it stays blank while the run is going.
            ri_Loads.Clear();


            // The picker value is turned into a day-only string, then parsed and formatted again.
            // The parsed DateTime is kept because the second pass adds one day to it. In both
            // cases the time of day held by the picker is dropped, and the string goes into the
            // OData filter as midnight of that day.
            bookeddate = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            DateTime maxbookedtimedate = System.DateTime.Parse(bookeddate);
            string maxbookeddate = maxbookedtimedate.ToString("yyyy-MM-dd");

            // Per-order sums for the first pass. Each line of the current order adds to them, and
            // they are zeroed at the bottom of the order loop. Cases, weight and pallets are each
            // kept three ways: CAN share, US share and total. For any line exactly one share
            // grows, and the total grows by the same amount.
            decimal
                todaycancases = 0,
                todaycanLBS = 0,
                todaycanpallets = 0,
                todayuscases = 0,
                todayusLBS = 0,
                todayuspallets = 0,
                todayallcases = 0,
                todayallLBS = 0,
                todayallpallets = 0;



            // Display text of the per-order sums, rebuilt after every line. Once an order's last
            // line is done, these hold that whole order's figures for its summary grid row and
            // HTML row.
            string todaycancasesResult = "", todaycanLBSResult = "", todaycanpalletsResult = "";
            string todayuscasesResult = "", todayusLBSResult = "", todayuspalletsResult = "";
            string todayallcasesResult = "", todayallLBSResult = "", todayallpalletsResult = "";
            // The second pass's per-order sums and their text are declared here without values.
            // All of them are assigned just before that pass begins, and C# refuses any read or +=
            // on them before that.
            decimal
                tomcancases,
                tomcanLBS,
                tomcanpallets,
                tomuscases,
                tomusLBS,
                tomuspallets,
                tomallcases,
                tomallLBS,
                tomallpallets;



            string tomcancasesResult, tomcanLBSResult, tomcanpalletsResult;
            string tomuscasesResult, tomusLBSResult, tomuspalletsResult;
            string tomallcasesResult, tomallLBSResult, tomallpalletsResult;

            // Load subtotals. Each order's sums are added here after its summary row is written.
            // When the next record carries a different load number, the subtotals are written as a
            // TOTAL row, added to the day fields and zeroed. They must span orders, which is why
            // they are declared outside the order loop; the tom set does the same for the second
            // pass.
            decimal
                costcaseMath = 0, tourcaseMath = 0, ttlcaseMath = 0,
                costLBSMath = 0, tourLBSMath = 0, ttlLBSMath = 0,
                costpalletsMath = 0, tourpalletsMath = 0, ttlpalletsMath = 0;

            decimal
                tomcostcaseMath = 0, tomtourcaseMath = 0, tomttlcaseMath = 0,
                tomcostLBSMath = 0, tomtourLBSMath = 0, tomttlLBSMath = 0,
                tomcostpalletsMath = 0, tomtourpalletsMath = 0, tomttlpalletsMath = 0;

            // The first pass's HTML table is built up as a single string. The header row goes in
            // now. The loop then adds one row per order, and a TOTAL row plus a spacer row per
            // load. The table is only placed into the page at the very end.
            string todayLoadsHTML = "";

            todayLoadsHTML = "<table width='100%' style='border:Solid 2px Red;'>";

            todayLoadsHTML += "<tr>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Sales Order</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Customer</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>City</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Agent</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Red><b><u>Cases CA</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Blue><b><u>Cases US</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Cases ALL</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Red><b><u>Gross CA</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Blue><b><u>Gross US</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Gross ALL</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Red><b><u>Pallets CA</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Blue><b><u>Pallets US</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Pallets ALL</u></b></font></td>";
            todayLoadsHTML += "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            todayLoadsHTML += "</tr>";




            // Per-line display text for one detail row. The tour values get the line's US share,
            // the cost values its CAN share, and the ttl values its total, all assigned after the
            // location test. For a given line only one of each tour/cost pair is non-zero.
            string tourcases = "0";
            string tourpounds = "0";
            string tourpallets = "0";

            string costcases = "0";
            string costpounds = "0";
            string cospallets = "0";

            string ttlpounds = "0";
            string ttlpallets = "0";

            string documentnoResult = "";
            dg_TodayDetails.Rows.Clear();

            // Asks for the sales orders whose IBNAT_Appoint_Date equals midnight of the chosen
            // day, with only the listed fields. The $orderby on IBNAT_Load_No, then No, matters.
            // The loop decides a load is finished when the next record's load number differs, so
            // the orders of one load must arrive next to each other, or that load would get
            // several TOTAL rows.
            var client = new RestClient("https://nav-server.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/salesorder?$select=No,External_Document_No,IBNAT_Customer_Appointment_No,IBNAT_Customer_Appointment_Date,IBNAT_Customer_Appointment_Time,Campaign_No,Sell_to_Customer_Name,Ship_to_City,IBNAT_Appoint_Date,Shipping_Agent_Code95469,Shipment_Date78900,IBNAT_Appoint_Time,IBNAT_Load_No&$filter=IBNAT_Appoint_Date%20eq%20DateTime%27" + maxbookeddate + "T00:00:00.0000000%27&$orderby=IBNAT_Load_No,No");

            client.Timeout = -1;
            var request = new RestRequest(Method.GET);
            // The header value is "Basic " followed by the control's text exactly as typed, with
            // no encoding done here. The control therefore has to hold the credential string
            // already in the encoded form the server expects.
            request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");
            // Execute runs synchronously, so the form is frozen until the reply arrives. Only
            // Content is read from the response. Whatever text comes back goes through the same
            // splitting, and text without the exact "No" key produces no orders.
            IRestResponse response = client.Execute(request);
            var s_orderResult = response.Content;

            string detailResult = "";
            string campaign_noResult = "";
            string customerResult = "";
            string cityResult = "";
            string appointDateResult = "";
            string agentResult = "";
            string shipmentDateResult = "";
            string appointTimeResult = "";
            string loadNoResult = "";
            string nextLoadNoResult = "";

            // Counts records for the progress percentage. The search text includes the quote
            // before No, so keys that only end in _No, such as Campaign_No or IBNAT_Load_No, are
            // not counted. Each match is replaced by "~" and the tildes are counted, plus one; any
            // "~" already in the data counts too. With 4 orders instanceCount is 5, so the label
            // reads 20.0% on the first order and 80.0% on the last.
            string resultTest = s_orderResult;
            resultTest = resultTest.Replace("\"No\":\"", "~");
            int instanceCount = resultTest.Count(x => x == '~') + 1;

            Int32 orderIndex = 1;

            // orderIndex starts at 1 and only grows, so this condition never ends the loop by
            // itself. The loop ends through the break in the first catch below, once the split on
            // "No" has no element at orderIndex.
            while (orderIndex != 0)
            {
                detailResult = "";
                campaign_noResult = "";
                customerResult = "";
                cityResult = "";
                appointDateResult = "";
                agentResult = "";
                shipmentDateResult = "";
                appointTimeResult = "";
                loadNoResult = "";
                nextLoadNoResult = "";

                // Takes the last digit of the current second. The label is rewritten only while
                // that digit is even, so it updates for orders handled in even seconds and not at
                // all during odd ones, rather than on every order.
                string second3 = System.DateTime.Now.ToString("ss").Substring(1, 1);

                if (second3 == "0" || second3 == "2" || second3 == "4" || second3 == "6" || second3 == "8")
                {
                    // Refresh paints the label at once. The handler is holding the UI thread, so
                    // without this call the new text would not show until the run ended.
                    la_Percent2.Text = "Pulling ... " + (Convert.ToDecimal(orderIndex) / Convert.ToDecimal(instanceCount)).ToString("0.0%"); la_Percent2.Refresh();
                }


                try
                {
                    // The response is never parsed as JSON. It is split on the "No" key, so
                    // element 0 is the text before the first record, which is why orderIndex starts
                    // at 1. Once orderIndex passes the last record the indexer throws, and the catch
                    // below ends the order loop. With no records at all the first pass breaks at
                    // once, leaving just the header row in the table.
                    string[] documentnoArr = s_orderResult.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None);
                    detailResult = documentnoArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    documentnoResult = valueArr[0].ToString();
                }
                catch
                {
                    break;
                }

                try
                {
                    // Each field is taken from the orderIndex-th occurrence of its own key, not
                    // from inside record orderIndex. The fields only line up while every record
                    // carries every key exactly once. If one record lacks a key, every later order
                    // gets the value from the record after it.
                    string[] campaign_noArr = s_orderResult.Split(new string[] { "\"Campaign_No\":\"" }, StringSplitOptions.None);
                    detailResult = campaign_noArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    campaign_noResult = valueArr[0].ToString();
                }
                catch
                {


                }

                try
                {
                    // The split text ends with the value's opening quote, so a record whose
                    // customer name is JSON null, or any unquoted value, is not counted as having
                    // this key. It shifts the later records in the same way a missing key does.
                    string[] customerArr = s_orderResult.Split(new string[] { "\"Sell_to_Customer_Name\":\"" }, StringSplitOptions.None);
                    detailResult = customerArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    customerResult = valueArr[0].ToString();
                }
                catch
                {


                }

                try
                {
                    string[] cityArr = s_orderResult.Split(new string[] { "\"Ship_to_City\":\"" }, StringSplitOptions.None);
                    detailResult = cityArr[orderIndex].ToString();
                    // City, and appointment time further down, end at the first quote mark. Most
                    // other fields end at the first quote followed by a comma. Either way the
                    // value is whatever text lies between the key and that mark.
                    string[] valueArr = detailResult.Split(new string[] { "\"" }, StringSplitOptions.None);
                    cityResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] appointDateArr = s_orderResult.Split(new string[] { "\"IBNAT_Appoint_Date\":\"" }, StringSplitOptions.None);
                    detailResult = appointDateArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    appointDateResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] shipmentDateArr = s_orderResult.Split(new string[] { "\"Shipment_Date78900\":\"" }, StringSplitOptions.None);
                    detailResult = shipmentDateArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    shipmentDateResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    // The agent code goes into both the order row and the load's TOTAL row, where
                    // the agent of the load's last order is the one shown.
                    string[] Shipping_Agent_CodeArr = s_orderResult.Split(new string[] { "\"Shipping_Agent_Code95469\":\"" }, StringSplitOptions.None);
                    detailResult = Shipping_Agent_CodeArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    agentResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] appointTimeArr = s_orderResult.Split(new string[] { "\"IBNAT_Appoint_Time\":\"" }, StringSplitOptions.None);
                    detailResult = appointTimeArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"" }, StringSplitOptions.None);
                    appointTimeResult = valueArr[0].ToString();
                }
                catch
                {


                }

                try
                {
                    string[] Load_NoArr = s_orderResult.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None);
                    detailResult = Load_NoArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    loadNoResult = valueArr[0].ToString();
                }
                catch
                {


                }

                // This looks ahead to the next record's load number, so the code can tell whether
                // this order ends its load. On the last record index orderIndex + 1 is out of
                // range, the catch leaves nextLoadNoResult empty, and the load total row is
                // written. It is not written if the last load number is itself empty, because ""
                // equals "".
                try
                {
                    string[] Load_NoArr = s_orderResult.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None);
                    detailResult = Load_NoArr[orderIndex + 1].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    nextLoadNoResult = valueArr[0].ToString();
                }
                catch
                {


                }


                // Fetches this order's lines with a separate request. The filter keeps only lines
                // of this order number, of Type Item, and with item numbers starting with A; lines
                // of any other kind never reach the totals. Sorting by Location_Code, then No,
                // groups each site's detail rows together. The order number is put into the filter
                // text just as it was read from the first response.
                var client4 = new RestClient("https://nav-server.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/IBBI_Sales_Line?$select=Document_No,Type,No,Quantity,Location_Code&$filter=Document_No%20eq%20%27" + documentnoResult + "%27%20and%20Type%20eq%20%27Item%27%20and%20startswith(No,'A')&$orderby=Location_Code,No");
                client4.Timeout = -1;
                var request4 = new RestRequest(Method.GET);
                request4.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");
                IRestResponse response4 = client4.Execute(request4);
                var linesResult = response4.Content;
                string lineResult = "";
                string Location_CodeResult = "";
                string itemNoResult = "";
                string QuantityResult = "";
                // Walks the lines the same way the order loop walks orders: element 0 is the text
                // before the first line, and the loop ends only through a break.
                for (Int32 lineIndex = 1; lineIndex != 0; lineIndex++)
                {


                    lineResult = "";


                    try
                    {
                        // In the line response the item number is the value under the plain "No"
                        // key. Document_No does not match, because the search text starts with a
                        // quote.
                        string[] documentnoArr = linesResult.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None);
                        lineResult = documentnoArr[lineIndex].ToString();
                        string[] valueArr = lineResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                        itemNoResult = valueArr[0].ToString();
                    }
                    catch
                    {
                        break;
                    }

                    // An empty item number ends the whole line loop, so any lines after it in the
                    // same order are not counted.
                    if (itemNoResult == "")
                    {
                        break;
                    }

                    try
                    {
                        string[] Location_CodeArr = linesResult.Split(new string[] { "\"Location_Code\":\"" }, StringSplitOptions.None);
                        lineResult = Location_CodeArr[lineIndex].ToString();
                        string[] valueArr = lineResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                        Location_CodeResult = valueArr[0].ToString();
                    }
                    catch
                    {


                    }

                    try
                    {
                        string[] QuantityArr = linesResult.Split(new string[] { "\"Quantity\":\"" }, StringSplitOptions.None);
                        lineResult = QuantityArr[lineIndex].ToString();
                        string[] valueArr = lineResult.Split(new string[] { "\"" }, StringSplitOptions.None);
                        QuantityResult = valueArr[0].ToString();
                    }
                    catch
                    {


                    }

                    // Looks through the item grid for the first row whose trimmed first cell
                    // equals the item number; later duplicates are ignored. The scan stops before
                    // the grid's last row, and an empty grid gives a limit of -1, so nothing is
                    // scanned. Cell 1 gives the description shown in the detail row, and cell 3
                    // the pounds per unit used for weight.
                    int items_Data_rows = dgv_DataSetITEMS.RowCount - 1;
                    int items_Data_rows1 = 0;

                    string Data_Items_Description = "";
                    string Data_Items_NetWeight = "";
                    string Data_Items_PoundsPerUnit = "";

                    while (items_Data_rows1 < items_Data_rows)
                    {
                        if (dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[0].Value.ToString().Trim() == itemNoResult)
                        {
                            Data_Items_Description = dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[1].Value.ToString();
                            Data_Items_NetWeight = dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[2].Value.ToString();
                            Data_Items_PoundsPerUnit = dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[3].Value.ToString();


                            break;
                        }
                        items_Data_rows1++;
                    }

                    // The same scan over the unit grid, whose second cell later becomes the
                    // divisor for pallets. Unlike the item scan, this one compares the first cell
                    // without trimming, so it must equal the item number exactly.
                    int items_Data_uomrows = dgv_DataSetUOM.RowCount - 1;
                    int items_Data_uomrows1 = 0;

                    string Data_Items_UOM_PerCase = "";

                    while (items_Data_uomrows1 < items_Data_uomrows)
                    {
                        if (dgv_DataSetUOM.Rows[items_Data_uomrows1].Cells[0].Value.ToString() == itemNoResult)
                        {
                            Data_Items_UOM_PerCase = dgv_DataSetUOM.Rows[items_Data_uomrows1].Cells[1].Value.ToString();

                            break;
                        }
                        items_Data_uomrows1++;
                    }

                    // An item missing from the unit grid leaves the value empty, and the default
                    // of 90 cases per pallet applies to its pallet count.
                    try
                    {
                        if (Data_Items_UOM_PerCase == "")
                        {
                            Data_Items_UOM_PerCase = "90";
                        }
                    }

                    catch
                    {

                        Data_Items_UOM_PerCase = "90";
                    }

                    // An item missing from the item grid weighs the default 11 lbs a unit.
                    if (Data_Items_PoundsPerUnit == "")
                    {
                        Data_Items_PoundsPerUnit = "11";
                    }

                    // Only one of the CAN and US amounts is set below, chosen by the location, so
                    // the other one stays at zero for this line.
                    decimal canAmount = 0;
                    decimal usAmount = 0;
                    // A missing or non-numeric quantity counts as 0 cases.
                    decimal.TryParse(QuantityResult, out decimal ourAmount);

                    decimal canLBSAmount = 0;
                    decimal usLBSAmount = 0;
                    decimal ourLBSAmount = 0;
                    try
                    {
                        // Weight is quantity times the pounds-per-unit value from the item grid,
                        // for example 50 × 11 = 550. If that value is not a number, the catch
                        // leaves the weight at 0.
                        ourLBSAmount = Convert.ToDecimal(QuantityResult) * Convert.ToDecimal(Data_Items_PoundsPerUnit);
                    }
                    catch
                    { }
                    decimal canLoadAmount = 0;
                    decimal usLoadAmount = 0;
                    decimal ourLoadAmount = 0;
                    try
                    {
                        // Pallets are quantity divided by the per-pallet value, so 45 / 90 = 0.5.
                        // A value of 0 throws a divide-by-zero error and a non-number throws a
                        // format error. Both are caught, and the line then counts as 0 pallets.
                        ourLoadAmount = Convert.ToDecimal(QuantityResult) / Convert.ToDecimal(Data_Items_UOM_PerCase);
                    }
                    catch { }

                    // String.Contains is case-sensitive and matches anywhere in the code, so any
                    // location code containing DC2 or DELTA counts as US. Every other code,
                    // including an empty one, counts as CAN. This is the only place the CAN/US
                    // split is decided; every later share comes from it.
                    if (Location_CodeResult.Contains("DC2") || Location_CodeResult.Contains("DELTA"))
                    {
                        usAmount = Convert.ToDecimal(ourAmount);

                        usLBSAmount = Convert.ToDecimal(ourLBSAmount);

                        usLoadAmount = Convert.ToDecimal(ourLoadAmount);
                    }
                    else
                    {
                        canAmount = Convert.ToDecimal(ourAmount);

                        canLBSAmount = Convert.ToDecimal(ourLBSAmount);

                        canLoadAmount = Convert.ToDecimal(ourLoadAmount);
                    }

                    // Adds this line to the order's running sums. The total grows by the full
                    // amount whether the line is CAN or US, so for every figure the total equals
                    // CAN plus US.
                    todayallcases += Convert.ToDecimal(ourAmount);
                    todaycancases += canAmount;
                    todayuscases += usAmount;
                    todaycanLBS += canLBSAmount;
                    todayusLBS += usLBSAmount;
                    todayallLBS += ourLBSAmount;
                    todaycanpallets += canLoadAmount;
                    todayuspallets += usLoadAmount;
                    todayallpallets += ourLoadAmount;

                    // These line strings are reset here and overwritten a few lines later, so each
                    // has a fresh value before the detail row reads it.
                    tourcases = "0";
                    tourpounds = "0";
                    tourpallets = "0";

                    costcases = "0";
                    costpounds = "0";
                    cospallets = "0";

                    ttlpounds = "0";
                    ttlpallets = "0";

                    // The two item values are rounded to one place for the detail row only; weight
                    // and pallets were already computed from the unrounded text. Math.Round on a
                    // decimal rounds halves to even, so 11.25 shows as 11.2 and 11.35 as 11.4.
                    Data_Items_UOM_PerCase = Math.Round(Convert.ToDecimal(Data_Items_UOM_PerCase), 1).ToString();
                    Data_Items_PoundsPerUnit = Math.Round(Convert.ToDecimal(Data_Items_PoundsPerUnit), 1).ToString();

                    // The order's running sums are formatted after every line, so once the line
                    // loop ends these strings hold the whole order. "#,##0.#" gives at most one
                    // decimal place plus group separators: 1234.56 becomes 1,234.6, and 0 becomes
                    // 0, using the current culture's separators.
                    todaycanpalletsResult = todaycanpallets.ToString("#,##0.#");
                    todayuspalletsResult = todayuspallets.ToString("#,##0.#");
                    todayallpalletsResult = todayallpallets.ToString("#,##0.#");

                    todaycanLBSResult = todaycanLBS.ToString("#,##0.#");
                    todayusLBSResult = todayusLBS.ToString("#,##0.#");
                    todayallLBSResult = todayallLBS.ToString("#,##0.#");

                    todaycancasesResult = todaycancases.ToString("#,##0.#");
                    todayuscasesResult = todayuscases.ToString("#,##0.#");
                    todayallcasesResult = todayallcases.ToString("#,##0.#");

                    tourcases = usAmount.ToString("#,##0.#");
                    tourpounds = usLBSAmount.ToString("#,##0.#");
                    tourpallets = usLoadAmount.ToString("#,##0.#");
                    costcases = canAmount.ToString("#,##0.#");
                    costpounds = canLBSAmount.ToString("#,##0.#");
                    cospallets = canLoadAmount.ToString("#,##0.#");
                    ttlpounds = ourLBSAmount.ToString("#,##0.#");
                    ttlpallets = ourLoadAmount.ToString("#,##0.#");

                    try
                    {
                        // Keeps the first ten characters, the date part of the returned value. It
                        // runs on every line, which does no harm because cutting a ten-character
                        // string to ten leaves it unchanged. A value shorter than ten throws, is
                        // caught and stays as it was, so an empty date stays empty.
                        appointDateResult = appointDateResult.Substring(0, 10);
                    }

                    catch
                    {
                    }

                    try
                    {
                        shipmentDateResult = shipmentDateResult.Substring(0, 10);
                    }

                    catch
                    {
                    }

                    try
                    {
                        // Keeps the first five characters of the appointment time, cut the same
                        // way; a shorter value is left whole.
                        appointTimeResult = appointTimeResult.Substring(0, 5);
                    }

                    catch
                    {


                    }
                    // One detail row per order line. The values are positional, so their order
                    // must match the columns defined on the grid. The order's own fields repeat on
                    // every line of that order.
                    dg_TodayDetails.Rows.Add(documentnoResult, campaign_noResult, customerResult, cityResult, Location_CodeResult, appointDateResult, agentResult, shipmentDateResult, appointTimeResult, loadNoResult, itemNoResult, Data_Items_Description, Data_Items_PoundsPerUnit, Data_Items_UOM_PerCase, costcases, tourcases, QuantityResult, costpounds, tourpounds, ttlpounds, cospallets, tourpallets, ttlpallets);

                }

                // The order row is written after its line loop, from the sums just built.
                // Customer, city, agent and load are HTML-encoded so that characters such as & or
                // < in them show as text rather than markup. The figures are formatted decimals
                // and go in as they are.
                todayLoadsHTML += "<tr>";
                todayLoadsHTML = todayLoadsHTML + "<td>" + WebUtility.HtmlEncode(documentnoResult) + "</td>";
                todayLoadsHTML = todayLoadsHTML + "<td>" + WebUtility.HtmlEncode(customerResult) + "</td>";
                todayLoadsHTML = todayLoadsHTML + "<td>" + WebUtility.HtmlEncode(cityResult) + "</td>";
                todayLoadsHTML = todayLoadsHTML + "<td>" + WebUtility.HtmlEncode(agentResult) + "</td>";
                todayLoadsHTML = todayLoadsHTML + "<td>" + WebUtility.HtmlEncode(loadNoResult) + "</td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Red>" + todaycancasesResult + "</font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Blue>" + todayuscasesResult + "</font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b>" + todayallcasesResult + "</b></font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Red>" + todaycanLBSResult + "</font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Blue>" + todayusLBSResult + "</font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b>" + todayallLBSResult + "</b></font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Red>" + todaycanpalletsResult + "</font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Blue>" + todayuspalletsResult + "</font></td>";
                todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b>" + todayallpalletsResult + "</b></font></td>";


                // The summary grid gets the same figures as the HTML row, plus the campaign
                // number. The columns are again positional, with the load number last.
                dg_TodaySummary.Rows.Add(documentnoResult, campaign_noResult, customerResult, cityResult, todaycancasesResult, todayuscasesResult, todayallcasesResult, todaycanLBSResult, todayusLBSResult, todayallLBSResult, todaycanpalletsResult, todayuspalletsResult, todayallpalletsResult, loadNoResult);


                todayLoadsHTML += "</tr>";

                try
                {
                    // Load subtotals add up the order totals before they are rounded for display,
                    // so orders of 0.44 pallets each make a load of 0.88, shown as "0.9".
                    costcaseMath += todaycancases;
                }
                catch { }

                // A decimal sum can fail here only by overflow, and the catch then leaves that
                // subtotal as it was.
                try
                {
                    tourcaseMath += todayuscases;
                }
                catch { }

                try
                {
                    ttlcaseMath += todayallcases;
                }
                catch { }

                try
                {
                    costLBSMath += todaycanLBS;
                }
                catch { }

                try
                {
                    tourLBSMath += todayusLBS;
                }
                catch { }

                try
                {
                    ttlLBSMath += todayallLBS;
                }
                catch { }

                try
                {
                    costpalletsMath += todaycanpallets;
                }
                catch { }

                try
                {
                    tourpalletsMath += todayuspallets;
                }
                catch { }

                try
                {
                    ttlpalletsMath += todayallpallets;
                }
                catch { }

                // The then-branch is empty: when the next record has the same load number, the
                // subtotals just keep growing. When the numbers differ, the load is closed with a
                // TOTAL row and a spacer row.
                if (loadNoResult == nextLoadNoResult)
                {

                }
                else
                {

                    todayLoadsHTML += "<tr>";

                    todayLoadsHTML += "<td><b><u>TOTAL</u></b></td>";
                    todayLoadsHTML += "<td></td>";
                    todayLoadsHTML += "<td></td>";
                    // The TOTAL row shows the agent of the load's last order, because agentResult
                    // still holds this record's value.
                    todayLoadsHTML = todayLoadsHTML + "<td>" + WebUtility.HtmlEncode(agentResult) + "</td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><b><u>" + WebUtility.HtmlEncode(loadNoResult) + "</b></u></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + costcaseMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + tourcaseMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + ttlcaseMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + costLBSMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + tourLBSMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + ttlLBSMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + costpalletsMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + tourpalletsMath.ToString("#,##0.#") + "</u></b></font></td>";
                    todayLoadsHTML = todayLoadsHTML + "<td><font Color=Black><b><u>" + ttlpalletsMath.ToString("#,##0.#") + "</u></b></font></td>";

                    todayLoadsHTML += "</tr>";

                    // A spacer row with an underscore in the first and last of its 14 cells
                    // separates one load from the next.
                    todayLoadsHTML += "<tr>";

                    todayLoadsHTML += "<td>_</td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td> </td>";
                    todayLoadsHTML += "<td>_</td>";


                    todayLoadsHTML += "</tr>";

                    // The closed load's subtotals are added to the whole-day fields before they
                    // are cleared.
                    todayAllcancases += costcaseMath;
                    todayAlluscases += tourcaseMath;
                    todayAllcases += ttlcaseMath;

                    todayAllcanLBS += costLBSMath;
                    todayAllusLBS += tourLBSMath;
                    todayAllLBS += ttlLBSMath;

                    todayAllcanpallets += costpalletsMath;
                    todayAlluspallets += tourpalletsMath;
                    todayAllpallets += ttlpalletsMath;

                    // The subtotals are zeroed only after they have been added to the day fields.
                    // The next load therefore starts from zero, while the day keeps the closed
                    // load's figures.
                    costcaseMath = 0;
                    tourcaseMath = 0;
                    ttlcaseMath = 0;

                    costLBSMath = 0;
                    tourLBSMath = 0;
                    ttlLBSMath = 0;

                    costpalletsMath = 0;
                    tourpalletsMath = 0;
                    ttlpalletsMath = 0;

                }

                // The per-order sums and their texts are cleared here, after the summary row and
                // subtotals have used them, so the next order starts from zero, and one without
                // lines does not show this order's figures.
                todaycancases = 0;
                todaycanLBS = 0;
                todaycanpallets = 0;
                todayuscases = 0;
                todayusLBS = 0;
                todayuspallets = 0;
                todayallcases = 0;
                todayallLBS = 0;
                todayallpallets = 0;
                todaycancasesResult = ""; todaycanLBSResult = ""; todaycanpalletsResult = "";
                todayuscasesResult = ""; todayusLBSResult = ""; todayuspalletsResult = "";
                todayallcasesResult = ""; todayallLBSResult = ""; todayallpalletsResult = "";

                // Moves to the next order. The next pass splits the same response text again and
                // takes the next occurrence of each key.
                orderIndex++;
            }

            // Closes the first table and sets the label to show the first pass is done. The second
            // pass then repeats the same steps for the next day, into the tomorrow grids, the
            // tomorrow table and the tom fields.
            todayLoadsHTML += "</table>";
            la_Percent2.Text = "1 of 2"; la_Percent2.Refresh();


            // The next day's totals are form fields too, zeroed for the same reason as the first
            // pass's: they are only ever added to.
            tomAllcanpallets = 0;
            tomAlluspallets = 0;
            tomAllpallets = 0;

            tomAllcanLBS = 0;
            tomAllusLBS = 0;
            tomAllLBS = 0;

            tomAllcancases = 0;
            tomAlluscases = 0;
            tomAllcases = 0;

            // AddDays carries over month and year ends. The result is formatted like the first
            // date and is used for the second filter, the page heading and the chart labels.
            string tombookeddate = maxbookedtimedate.AddDays(1).ToString("yyyy-MM-dd");


            // Gives the second pass's declared sums and text their starting values, which they
            // must have before the first += or read.
            tomcancases = 0;
            tomcanLBS = 0;
            tomcanpallets = 0;
            tomuscases = 0;
            tomusLBS = 0;
            tomuspallets = 0;
            tomallcases = 0;
            tomallLBS = 0;
            tomallpallets = 0;

            tomcancasesResult = "";
            tomcanLBSResult = "";
            tomcanpalletsResult = "";
            tomuscasesResult = "";
            tomusLBSResult = "";
            tomuspalletsResult = "";
            tomallcasesResult = "";
            tomallLBSResult = "";
            tomallpalletsResult = "";

            string tomorrowLoadsHTML = "";

            tomorrowLoadsHTML = "<table width='100%' style='border:Solid 2px Red;'>";

            tomorrowLoadsHTML += "<tr>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Sales Order</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Customer</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>City</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Agent</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Red><b><u>Cases CA</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Blue><b><u>Cases US</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Cases ALL</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Red><b><u>Gross CA</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Blue><b><u>Gross US</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Gross ALL</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Red><b><u>Pallets CA</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Blue><b><u>Pallets US</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Pallets ALL</u></b></font></td>";
            tomorrowLoadsHTML += "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            tomorrowLoadsHTML += "</tr>";


            tourcases = "0";
            tourpounds = "0";
            tourpallets = "0";

            costcases = "0";
            costpounds = "0";
            cospallets = "0";

            ttlpounds = "0";
            ttlpallets = "0";

            // The order number is cleared so nothing from the first pass carries into the second;
            // the order fields are cleared below as well.
            documentnoResult = "";

            // The same order query for the next day. Its reply overwrites s_orderResult, which the
            // first pass no longer needs. Ordering by load number matters here just as it did in
            // the first pass.
            var client5 = new RestClient("https://nav-server.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/salesorder?$select=No,External_Document_No,IBNAT_Customer_Appointment_No,IBNAT_Customer_Appointment_Date,IBNAT_Customer_Appointment_Time,Campaign_No,Sell_to_Customer_Name,Ship_to_City,IBNAT_Appoint_Date,Shipping_Agent_Code95469,Shipment_Date78900,IBNAT_Appoint_Time,IBNAT_Load_No&$filter=IBNAT_Appoint_Date%20eq%20DateTime%27" + tombookeddate + "T00:00:00.0000000%27&$orderby=IBNAT_Load_No,No");
            client5.Timeout = -1;
            var request5 = new RestRequest(Method.GET);
            request5.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");
            IRestResponse response5 = client5.Execute(request5);
            s_orderResult = response5.Content;

            detailResult = "";
            campaign_noResult = "";
            customerResult = "";
            cityResult = "";
            appointDateResult = "";
            agentResult = "";
            shipmentDateResult = "";
            appointTimeResult = "";
            loadNoResult = "";
            nextLoadNoResult = "";

            // The record count for the progress label is worked out again from the new reply, in
            // the same way.
            resultTest = s_orderResult;
            resultTest = resultTest.Replace("\"No\":\"", "~");
            instanceCount = resultTest.Count(x => x == '~') + 1;

            orderIndex = 1;

            while (orderIndex != 0)
            {
                // Progress works as in the first pass. Here it comes before the fields are
                // cleared, which changes nothing, since it reads only orderIndex and
                // instanceCount.
                string second = System.DateTime.Now.ToString("ss").Substring(1, 1);

                if (second == "0" || second == "2" || second == "4" || second == "6" || second == "8")
                {
                    la_Percent2.Text = "Pulling ... " + (Convert.ToDecimal(orderIndex) / Convert.ToDecimal(instanceCount)).ToString("0.0%"); la_Percent2.Refresh();
                }

                detailResult = "";
                campaign_noResult = "";
                customerResult = "";
                cityResult = "";
                appointDateResult = "";
                agentResult = "";
                shipmentDateResult = "";
                appointTimeResult = "";
                loadNoResult = "";
                nextLoadNoResult = "";


                // As before, element 0 is the text before the first record, and running past the
                // last record ends the loop through this break.
                try
                {
                    string[] documentnoArr = s_orderResult.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None);
                    detailResult = documentnoArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    documentnoResult = valueArr[0].ToString();
                }
                catch
                {
                    break;
                }

                try
                {
                    string[] campaign_noArr = s_orderResult.Split(new string[] { "\"Campaign_No\":\"" }, StringSplitOptions.None);
                    detailResult = campaign_noArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    campaign_noResult = valueArr[0].ToString();
                }
                catch
                {


                }

                try
                {
                    string[] customerArr = s_orderResult.Split(new string[] { "\"Sell_to_Customer_Name\":\"" }, StringSplitOptions.None);
                    detailResult = customerArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    customerResult = valueArr[0].ToString();
                }
                catch
                {


                }

                try
                {
                    string[] cityArr = s_orderResult.Split(new string[] { "\"Ship_to_City\":\"" }, StringSplitOptions.None);
                    detailResult = cityArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"" }, StringSplitOptions.None);
                    cityResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] appointDateArr = s_orderResult.Split(new string[] { "\"IBNAT_Appoint_Date\":\"" }, StringSplitOptions.None);
                    detailResult = appointDateArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    appointDateResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] shipmentDateArr = s_orderResult.Split(new string[] { "\"Shipment_Date78900\":\"" }, StringSplitOptions.None);
                    detailResult = shipmentDateArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    shipmentDateResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] Shipping_Agent_CodeArr = s_orderResult.Split(new string[] { "\"Shipping_Agent_Code95469\":\"" }, StringSplitOptions.None);
                    detailResult = Shipping_Agent_CodeArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    agentResult = valueArr[0].ToString();
                }
                catch
                {


                }
                try
                {
                    string[] appointTimeArr = s_orderResult.Split(new string[] { "\"IBNAT_Appoint_Time\":\"" }, StringSplitOptions.None);
                    detailResult = appointTimeArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"" }, StringSplitOptions.None);
                    appointTimeResult = valueArr[0].ToString();
                }
                catch
                {


                }

                try
                {
                    string[] Load_NoArr = s_orderResult.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None);
                    detailResult = Load_NoArr[orderIndex].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    loadNoResult = valueArr[0].ToString();
                }
                catch
                {


                }

                // Looks ahead to the next record's load number. On the last record it gives the
                // same empty result as in the first pass.
                try
                {
                    string[] Load_NoArr = s_orderResult.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None);
                    detailResult = Load_NoArr[orderIndex + 1].ToString();
                    string[] valueArr = detailResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                    nextLoadNoResult = valueArr[0].ToString();
                }
                catch
                {


                }


                // Fetches the current order's A-item lines just as the first pass does; the rows
                // go into the tomorrow detail grid.
                var client6 = new RestClient("https://nav-server.example:7448/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/IBBI_Sales_Line?$select=Document_No,Type,No,Quantity,Location_Code&$filter=Document_No%20eq%20%27" + documentnoResult + "%27%20and%20Type%20eq%20%27Item%27%20and%20startswith(No,'A')&$orderby=Location_Code,No");
                client6.Timeout = -1;
                var request6 = new RestRequest(Method.GET);
                request6.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");
                IRestResponse response6 = client6.Execute(request6);
                var linesResult = response6.Content;
                string lineResult = "";
                string Location_CodeResult = "";
                string itemNoResult = "";
                string QuantityResult = "";
                for (Int32 lineIndex = 1; lineIndex != 0; lineIndex++)
                {


                    lineResult = "";


                    try
                    {
                        string[] documentnoArr = linesResult.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None);
                        lineResult = documentnoArr[lineIndex].ToString();
                        string[] valueArr = lineResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                        itemNoResult = valueArr[0].ToString();
                    }
                    catch
                    {
                        break;
                    }

                    if (itemNoResult == "")
                    {
                        break;
                    }

                    try
                    {
                        string[] Location_CodeArr = linesResult.Split(new string[] { "\"Location_Code\":\"" }, StringSplitOptions.None);
                        lineResult = Location_CodeArr[lineIndex].ToString();
                        string[] valueArr = lineResult.Split(new string[] { "\"," }, StringSplitOptions.None);
                        Location_CodeResult = valueArr[0].ToString();
                    }
                    catch
                    {


                    }

                    try
                    {
                        string[] QuantityArr = linesResult.Split(new string[] { "\"Quantity\":\"" }, StringSplitOptions.None);
                        lineResult = QuantityArr[lineIndex].ToString();
                        string[] valueArr = lineResult.Split(new string[] { "\"" }, StringSplitOptions.None);
                        QuantityResult = valueArr[0].ToString();
                    }
                    catch
                    {


                    }

                    // The same lookups as the first pass, against the same two grids, so any
                    // change to their column layout affects both passes.
                    int items_Data_rows = dgv_DataSetITEMS.RowCount - 1;
                    int items_Data_rows1 = 0;

                    string Data_Items_Description = "";
                    string Data_Items_NetWeight = "";
                    string Data_Items_PoundsPerUnit = "";

                    while (items_Data_rows1 < items_Data_rows)
                    {
                        if (dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[0].Value.ToString().Trim() == itemNoResult)
                        {
                            Data_Items_Description = dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[1].Value.ToString();
                            Data_Items_NetWeight = dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[2].Value.ToString();
                            Data_Items_PoundsPerUnit = dgv_DataSetITEMS.Rows[items_Data_rows1].Cells[3].Value.ToString();


                            break;
                        }
                        items_Data_rows1++;
                    }



                    int items_Data_uomrows = dgv_DataSetUOM.RowCount - 1;
                    int items_Data_uomrows1 = 0;

                    string Data_Items_UOM_PerCase = "";

                    while (items_Data_uomrows1 < items_Data_uomrows)
                    {
                        if (dgv_DataSetUOM.Rows[items_Data_uomrows1].Cells[0].Value.ToString() == itemNoResult)
                        {
                            Data_Items_UOM_PerCase = dgv_DataSetUOM.Rows[items_Data_uomrows1].Cells[1].Value.ToString();

                            break;
                        }
                        items_Data_uomrows1++;
                    }


                    try
                    {
                        if (Data_Items_UOM_PerCase == "")
                        {
                            Data_Items_UOM_PerCase = "90";
                        }
                    }

                    catch
                    {

                        Data_Items_UOM_PerCase = "90";
                    }

                    // An item missing from the item grid weighs the default 11 lbs a unit.
                    if (Data_Items_PoundsPerUnit == "")
                    {
                        Data_Items_PoundsPerUnit = "11";
                    }



                    decimal canAmount = 0;
                    decimal usAmount = 0;
                    decimal.TryParse(QuantityResult, out decimal ourAmount);

                    decimal canLBSAmount = 0;
                    decimal usLBSAmount = 0;
                    decimal ourLBSAmount = 0;
                    try
                    {
                        ourLBSAmount = Convert.ToDecimal(QuantityResult) * Convert.ToDecimal(Data_Items_PoundsPerUnit);
                    }
                    catch
                    { }


                    // Pallet count for the line is quantity divided by the per-pallet value. It
                    // stays at 0 when that value is 0 or not a number.
                    decimal canLoadsAmount = 0;
                    decimal usLoadsAmount = 0;
                    decimal ourLoadsAmount = 0;
                    try
                    {
                        ourLoadsAmount = Convert.ToDecimal(QuantityResult) / Convert.ToDecimal(Data_Items_UOM_PerCase);
                    }
                    catch
                    { }

                    // The same DC2/DELTA test splits the next day's lines into US and CAN.
                    if (Location_CodeResult.Contains("DC2") || Location_CodeResult.Contains("DELTA"))
                    {
                        usAmount = Convert.ToDecimal(ourAmount);

                        usLBSAmount = Convert.ToDecimal(ourLBSAmount);

                        usLoadsAmount = Convert.ToDecimal(ourLoadsAmount);
                    }
                    else
                    {
                        canAmount = Convert.ToDecimal(ourAmount);

                        canLBSAmount = Convert.ToDecimal(ourLBSAmount);

                        canLoadsAmount = Convert.ToDecimal(ourLoadsAmount);
                    }

                    // Adds the line to the next day's per-order sums; the total again grows by the
                    // full amount whatever the location.
                    tomallcases += Convert.ToDecimal(ourAmount);
                    tomcancases += canAmount;
                    tomuscases += usAmount;
                    tomcanLBS += canLBSAmount;
                    tomusLBS += usLBSAmount;
                    tomallLBS += ourLBSAmount;
                    tomcanpallets += canLoadsAmount;
                    tomuspallets += usLoadsAmount;
                    tomallpallets += ourLoadsAmount;

                    tourcases = "0";
                    tourpounds = "0";
                    tourpallets = "0";

                    costcases = "0";
                    costpounds = "0";
                    cospallets = "0";

                    ttlpounds = "0";
                    ttlpallets = "0";

                    Data_Items_UOM_PerCase = Math.Round(Convert.ToDecimal(Data_Items_UOM_PerCase), 1).ToString();
                    Data_Items_PoundsPerUnit = Math.Round(Convert.ToDecimal(Data_Items_PoundsPerUnit), 1).ToString();

                    // The next day's order sums are formatted after every line, as in the first
                    // pass, so they hold the whole order once the line loop ends.
                    tomcanpalletsResult = tomcanpallets.ToString("#,##0.#");
                    tomuspalletsResult = tomuspallets.ToString("#,##0.#");
                    tomallpalletsResult = tomallpallets.ToString("#,##0.#");

                    tomcanLBSResult = tomcanLBS.ToString("#,##0.#");
                    tomusLBSResult = tomusLBS.ToString("#,##0.#");
                    tomallLBSResult = tomallLBS.ToString("#,##0.#");

                    tomcancasesResult = tomcancases.ToString("#,##0.#");
                    tomuscasesResult = tomuscases.ToString("#,##0.#");
                    tomallcasesResult = tomallcases.ToString("#,##0.#");

                    tourcases = usAmount.ToString("#,##0.#");
                    tourpounds = usLBSAmount.ToString("#,##0.#");
                    tourpallets = usLoadsAmount.ToString("#,##0.#");
                    costcases = canAmount.ToString("#,##0.#");
                    costpounds = canLBSAmount.ToString("#,##0.#");
                    cospallets = canLoadsAmount.ToString("#,##0.#");
                    ttlpounds = ourLBSAmount.ToString("#,##0.#");
                    ttlpallets = ourLoadsAmount.ToString("#,##0.#");

                    try
                    {
                        appointDateResult = appointDateResult.Substring(0, 10);
                    }

                    catch
                    {


                    }

                    try
                    {
                        shipmentDateResult = shipmentDateResult.Substring(0, 10);
                    }

                    catch
                    {


                    }

                    try
                    {
                        appointTimeResult = appointTimeResult.Substring(0, 5);
                    }

                    catch
                    {


                    }
                    // One tomorrow detail row per line, with the same positional column order as
                    // the first pass's detail grid.
                    dg_TomorrowDetails.Rows.Add(documentnoResult, campaign_noResult, customerResult, cityResult, Location_CodeResult, appointDateResult, agentResult, shipmentDateResult, appointTimeResult, loadNoResult, itemNoResult, Data_Items_Description, Data_Items_PoundsPerUnit, Data_Items_UOM_PerCase, costcases, tourcases, QuantityResult, costpounds, tourpounds, ttlpounds, cospallets, tourpallets, ttlpallets);

                }

                // The next day's order row in its HTML table, written after the order's line loop
                // with the same encoding rules.
                tomorrowLoadsHTML += "<tr>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td>" + WebUtility.HtmlEncode(documentnoResult) + "</td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td>" + WebUtility.HtmlEncode(customerResult) + "</td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td>" + WebUtility.HtmlEncode(cityResult) + "</td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td>" + WebUtility.HtmlEncode(agentResult) + "</td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td>" + WebUtility.HtmlEncode(loadNoResult) + "</td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Red>" + tomcancasesResult + "</font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Blue>" + tomuscasesResult + "</font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b>" + tomallcasesResult + "</b></font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Red>" + tomcanLBSResult + "</font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Blue>" + tomusLBSResult + "</font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b>" + tomallLBSResult + "</b></font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Red>" + tomcanpalletsResult + "</font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Blue>" + tomuspalletsResult + "</font></td>";
                tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b>" + tomallpalletsResult + "</b></font></td>";

                // The tomorrow summary grid takes the same figures as this HTML row, plus the
                // campaign number, with the load number last.
                dg_TomorrowSummary.Rows.Add(documentnoResult, campaign_noResult, customerResult, cityResult, tomcancasesResult, tomuscasesResult, tomallcasesResult, tomcanLBSResult, tomusLBSResult, tomallLBSResult, tomcanpalletsResult, tomuspalletsResult, tomallpalletsResult, loadNoResult);


                tomorrowLoadsHTML += "</tr>";



                try
                {
                    // Each order's sums go into the next day's load subtotals, which were declared
                    // and set to zero alongside the first pass's.
                    tomcostcaseMath += tomcancases;
                }
                catch { }

                try
                {
                    tomtourcaseMath += tomuscases;
                }
                catch { }

                try
                {
                    tomttlcaseMath += tomallcases;
                }
                catch { }

                try
                {
                    tomcostLBSMath += tomcanLBS;
                }
                catch { }

                try
                {
                    tomtourLBSMath += tomusLBS;
                }
                catch { }

                try
                {
                    tomttlLBSMath += tomallLBS;
                }
                catch { }

                try
                {
                    tomcostpalletsMath += tomcanpallets;
                }
                catch { }

                try
                {
                    tomtourpalletsMath += tomuspallets;
                }
                catch { }

                try
                {
                    tomttlpalletsMath += tomallpallets;
                }
                catch { }

                // Closes the load when the next record's load number differs, exactly as in the
                // first pass.
                if (loadNoResult == nextLoadNoResult)
                {

                }
                else
                {

                    tomorrowLoadsHTML += "<tr>";

                    tomorrowLoadsHTML += "<td><b><u>TOTAL</u></b></td>";
                    tomorrowLoadsHTML += "<td></td>";
                    tomorrowLoadsHTML += "<td></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td>" + WebUtility.HtmlEncode(agentResult) + "</td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><b><u>" + WebUtility.HtmlEncode(loadNoResult) + "</b></u></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomcostcaseMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomtourcaseMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomttlcaseMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomcostLBSMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomtourLBSMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomttlLBSMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomcostpalletsMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomtourpalletsMath.ToString("#,##0.#") + "</u></b></font></td>";
                    tomorrowLoadsHTML = tomorrowLoadsHTML + "<td><font Color=Black><b><u>" + tomttlpalletsMath.ToString("#,##0.#") + "</u></b></font></td>";

                    tomorrowLoadsHTML += "</tr>";

                    tomorrowLoadsHTML += "<tr>";

                    tomorrowLoadsHTML += "<td>_</td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td> </td>";
                    tomorrowLoadsHTML += "<td>_</td>";


                    tomorrowLoadsHTML += "</tr>";

                    // The closed load's subtotals are added to the next day's totals before they
                    // are zeroed.
                    tomAllcancases += tomcostcaseMath;
                    tomAlluscases += tomtourcaseMath;
                    tomAllcases += tomttlcaseMath;

                    tomAllcanLBS += tomcostLBSMath;
                    tomAllusLBS += tomtourLBSMath;
                    tomAllLBS += tomttlLBSMath;

                    tomAllcanpallets += tomcostpalletsMath;
                    tomAlluspallets += tomtourpalletsMath;
                    tomAllpallets += tomttlpalletsMath;

                    tomcostcaseMath = 0;
                    tomtourcaseMath = 0;
                    tomttlcaseMath = 0;

                    tomcostLBSMath = 0;
                    tomtourLBSMath = 0;
                    tomttlLBSMath = 0;

                    tomcostpalletsMath = 0;
                    tomtourpalletsMath = 0;
                    tomttlpalletsMath = 0;

                }

                // Clears the per-order sums and their texts for the next order, as in the first
                // pass.
                tomcancases = 0;
                tomcanLBS = 0;
                tomcanpallets = 0;
                tomuscases = 0;
                tomusLBS = 0;
                tomuspallets = 0;
                tomallcases = 0;
                tomallLBS = 0;
                tomallpallets = 0;
                tomcancasesResult = ""; tomcanLBSResult = ""; tomcanpalletsResult = "";
                tomuscasesResult = ""; tomusLBSResult = ""; tomuspalletsResult = "";
                tomallcasesResult = ""; tomallLBSResult = ""; tomallpalletsResult = "";

                orderIndex++;
            }

            // Closes the second table. The label is set to Complete here and again at the very
            // end.
            tomorrowLoadsHTML += "</table>";
            la_Percent2.Text = "Complete"; la_Percent2.Refresh();



            todayLoadsHTML += "</table>";




            // Headings placed in front of each day's table when the page is put together.
            string todaySummaryHTML = "<br /><font size=\"3\"><b>Todays Summary</b></font><br />";
            string tomorrowSummaryHTML = "<br /><font size=\"3\"><b>Tomorrows Load Summary</b></font><br />";

            // The first totals block prints the whole-day fields that were filled at the load
            // breaks, so each day figure is the sum of that day's printed TOTAL rows. Weight,
            // pallets and cases each show CAN in red, US in blue, and the total underlined.
            string loadsSummaryHTML = "<br /><font size=\"4\"><b><u>Today's Loads</u></font></b></font>";

            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Weight from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + todayAllcanLBS.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Weight from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + todayAllusLBS.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Weight Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + todayAllLBS.ToString("#,##0.#") + "</u></b></font>";

            loadsSummaryHTML += "<br /><br /><font size=\"3\"><b>Today's Pallets from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + todayAllcanpallets.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Pallets from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + todayAlluspallets.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Pallets Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + todayAllpallets.ToString("#,##0.#") + "</u></b></font>";

            loadsSummaryHTML += "<br /><br /><font size=\"3\"><b>Today's Cases from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + todayAllcancases.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Cases from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + todayAlluscases.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML = loadsSummaryHTML + "<br /><font size=\"3\"><b>Today's Cases Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + todayAllcases.ToString("#,##0.#") + "</u></b></font><br />";


            // The same block for the next day, taken from the tom fields.
            string loadsSummaryHTML2 = "<br /><br /><font size=\"4\"><b><u>Tomorrow's Loads</u></font></b></font>";

            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Weight from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + tomAllcanLBS.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Weight from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + tomAllusLBS.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Weight Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + tomAllLBS.ToString("#,##0.#") + "</u></b></font>";

            loadsSummaryHTML2 += "<br /><br /><font size=\"3\"><b>Tomorrow's Pallets from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + tomAllcanpallets.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Pallets from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + tomAlluspallets.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Pallets Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + tomAllpallets.ToString("#,##0.#") + "</u></b></font>";

            loadsSummaryHTML2 += "<br /><br /><font size=\"3\"><b>Tomorrow's Cases from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + tomAllcancases.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Cases from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + tomAlluscases.ToString("#,##0.#") + "</font></b></font>";
            loadsSummaryHTML2 = loadsSummaryHTML2 + "<br /><font size=\"3\"><b>Tomorrow's Cases Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + tomAllcases.ToString("#,##0.#") + "</u></b></font><br />";






            // Builds a chart image address from query parameters. It has two series, CAN cases
            // then US cases, each with the picked day's and the next day's value, and the two
            // dates as x labels. Each value is cases / 100000 * 100, that is cases / 1000, while
            // the y axis is labelled 0 to 100000. So 25,000 cases becomes 25.00 in the address,
            // since decimal keeps the scale of the multiply.
            string imageHTML3 = "http://chart.googleapis.com/chart?cht=bvg&chd=t:" + (todayAllcancases / 100000 * 100) + "," + (tomAllcancases / 100000 * 100) + "|" + (todayAlluscases / 100000 * 100) + "," + (tomAlluscases / 100000 * 100) + "&chs=340x200&chxt=x,y,x,y&chtt=Cases%20to%20Ship%20from%20Canada%20vs.%20United%20States&chdl=CAN|US&chco=FF0000,0404B4&chxr=1,0,100000&chxl=0:|" + maxbookeddate + "|" + tombookeddate + "|3:|Units%20to%20Ship";
            // The tag's fixed 340 by 200 size matches the chs size asked for in the address. The
            // image is fetched by whatever renders the page, not by this code.
            string imageHTMLTag3 = "<img src=" + imageHTML3 + " alt=\"Simply Easy Learning\" width=\"340\" height=\"200\">";
            // The page is put together in a fixed order: a heading with both dates, the chart, the
            // two days' total blocks, then each day's heading and load table, and finally a grey
            // footer of link buttons.
            string show_HTML = "<HTML>\n<HEAD>\n<TITLE>Sample GIF</TITLE>\n</HEAD>\n<BODY><P>\n<h1><Font Color=Red>Logistics Loads for " + maxbookeddate + " & " + tombookeddate + "</Font></h1></P>\n" + imageHTMLTag3 + loadsSummaryHTML + loadsSummaryHTML2 + todaySummaryHTML + todayLoadsHTML + tomorrowSummaryHTML + tomorrowLoadsHTML + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            // The browser control renders the page, which is when the chart image is requested.
            // The text control receives the same HTML as plain source text.
            webBrowserLoads.DocumentText = show_HTML;
            ri_Loads.Text = show_HTML;



            // Sets the finished state before the message box. That box is modal and holds the
            // handler here until it is closed; only then is the label hidden and the button
            // enabled again.
            la_Percent2.Text = "Complete"; la_Percent2.Refresh();
            MessageBox.Show("Download complete");
            la_Percent2.Visible = false;
            bu_LoadsCalcu.Enabled = true;
        }

    }
}
