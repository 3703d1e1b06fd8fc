/*
 * Builds six HTML status reports of open sales order lines from an ERP OData service when a button
 * is clicked. The first pass fetches order headers whose appointment date is on or before the
 * picked date. For each header whose shipment date has passed, it fetches that order's item lines
 * and appends one row per line to dg_SalesData. A second pass writes per-order totals for items
 * starting with "A" into columns 12 to 14. A third pass sends each row to at most one report,
 * which can need a lot-reservation request, and then renders every report in its own web browser
 * control. The passes must run in this order, because the routing reads column 12 from the second
 * pass. All JSON is read by splitting strings on field markers, not by a JSON parser, and every
 * request runs synchronously on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using RestSharp;
using System.Media;
using System.Net;
using System.Net.Mail;
using System.Linq;
using DailyReport_Updater;
using NAV2DAILY_Updater;



namespace DailyReport_Updater
{
    public partial class Form1 : Form, INAV2DAILY_Updatable
    {
        /// <summary>
        /// Runs the whole download, fill and report cycle in one synchronous call. It shares the
        /// form fields bookeddate, rightofquote, lefttofquote, textInfo and the stphrase texts with
        /// the rest of the form. The authorization text comes from MAIN_NAVAUTHO. The form does not
        /// respond to input until the final message box appears.
        /// </summary>
        private void bu_SalesCalcu_Click(object sender, EventArgs e)
        {
            // Hides the email controls and shows the progress label. The grid is emptied so rows
            // from an earlier click do not mix with this run.
            gro_Email.Visible = false;
            la_Percent.Visible = true;
            dg_SalesData.Rows.Clear();

            // These header values are declared once outside the order loop and are never reset for
            // each order. If a field fails to parse, the value from the previous order stays in
            // place.
            string SODoNumber = "";
            string SOName = "";
            string SOAdCity = "";
            string SOLocation = "";
            string SOIDate = "";
            string SOPiDate = "";
            string SOTime = "";
            string SOShipped = "";
            string SOCampaign = "";

            // The picked date becomes the text yyyy-MM-dd. The filter below appends T00:00:00 to
            // it, so the cutoff is midnight at the start of that day.
            bookeddate = dateTimePicker2.Value.ToString("yyyy-MM-dd");

            dg_SalesData.Rows.Clear();
            // Asks for nine header fields of orders that are not completely shipped and whose
            // appointment date is on or before the cutoff. Results are sorted by appointment date
            // and then order number. The sort matters later: the reports merge only consecutive
            // rows of the same order under one heading.
            RestClient client = new RestClient("https://erp.example:7448/ErpService/OData/Company('SAMPLE%20PRODUCE%20CO')/salesorder?$select=No,Location_Code,Campaign_No,Sell_to_Customer_Name,Ship_to_City,IBNAT_Appoint_Date,Shipment_Date78900,IBNAT_Appoint_Time,Completely_Shipped36869&$filter=Completely_Shipped36869%20eq%20false%20and%20IBNAT_Appoint_Date%20le%20DateTime%27" + bookeddate + "T00:00:00.0000000%27&$orderby=IBNAT_Appoint_Date, No");
            client.Timeout = -1;

            RestRequest request = new RestRequest(Method.GET);

            // The text box content goes straight after "Basic " with no encoding step. It must
            // therefore already hold the encoded credential string that the Basic scheme expects.
            // The same header is built for all three kinds of request.
            request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");


            // Execute blocks until the response arrives. Only Content is read after that, and the
            // status code is never checked.
            IRestResponse response = client.Execute(request);

            // The raw JSON body is kept in the form field rightofquote. Every header field below
            // is cut out of this one string.
            rightofquote = response.Content;

            string RightCountString = rightofquote;

            // Counts records by turning each "No":" marker into a tilde and counting the tildes.
            // The leading quote in the marker keeps Campaign_No from matching, because an
            // underscore comes before No there.
            RightCountString = RightCountString.Replace("\"No\":\"", "~");

            // The count is one more than the number of records. With 3 records this gives 4, so
            // progress during the loop shows 25%, 50% and 75%.
            int HowManyRecordsAreWeSearching = RightCountString.Count(x => x == '~') + 1;

            // Starts at 1 because piece 0 of every Split below is the JSON text before the first
            // record. Piece n is then the text after the nth marker, and it belongs to record n.
            int SLineB = 1;



            // SLineB only grows, so this condition stays true. The loop ends through the break in
            // the first try, when the order-number split has no piece for the next index.
            while (SLineB != 0)
            {

                // "ss" always gives two digits, and Substring(1, 1) takes the last one. The label
                // is then updated only during seconds that end in an even digit. This limits
                // repaints to about half the passes.
                string CurSecond = System.DateTime.Now.ToString("ss");
                CurSecond = CurSecond.Substring(1, 1);

                if (CurSecond == "0" || CurSecond == "2" || CurSecond == "4" || CurSecond == "6" || CurSecond == "8")
                {
                    // The fraction is formatted as a percent with one decimal place. For example,
                    // record 2 of a count of 8 shows "Pulling ... 25.0%". Refresh forces a
                    // repaint, because the blocked UI thread cannot paint by itself.
                    la_Percent.Text = "Pulling ... " + ((System.Convert.ToDecimal(SLineB) / System.Convert.ToDecimal(HowManyRecordsAreWeSearching)).ToString("0.0%"));
                    la_Percent.Refresh();
                }

                try
                {
                    // Each field splits the whole response on its own marker and takes piece
                    // SLineB. This works only if every record contains every marker exactly once,
                    // so that piece n of each split belongs to the same record.
                    String[] fieldParts = rightofquote.Split(new[] { "\"No\":\"" }, StringSplitOptions.None);

                    lefttofquote = fieldParts[SLineB].ToString();

                    // The value ends at the closing quote followed by a comma. Only the text
                    // before that is kept as the order number.
                    String[] valueParts = lefttofquote.Split(new[] { "\"," }, StringSplitOptions.None);

                    SODoNumber = valueParts[0].ToString();

                }
                catch
                {

                    // An index past the last piece means there are no more records. This is the
                    // only way out of the outer loop.
                    break;

                }

                try
                {
                    // Customer name is cut at the next quote followed by a comma.
                    String[] fieldParts = rightofquote.Split(new[] { "\"Sell_to_Customer_Name\":\"" }, StringSplitOptions.None);

                    lefttofquote = fieldParts[SLineB].ToString();

                    String[] valueParts = lefttofquote.Split(new[] { "\"," }, StringSplitOptions.None);

                    SOName = valueParts[0].ToString();
                    // Lowercasing first lets ToTitleCase change words that are all capitals. For
                    // example, "FRESH FARM MARKET" becomes "Fresh Farm Market".
                    SOName = SOName.ToLower();

                    SOName = textInfo.ToTitleCase(SOName);

                }
                catch
                {

                }

                try
                {
                    // City is cut at the next quote, not at quote-comma. It is then title-cased in
                    // the same way as the name.
                    String[] fieldParts = rightofquote.Split(new[] { "\"Ship_to_City\":\"" }, StringSplitOptions.None);

                    lefttofquote = fieldParts[SLineB].ToString();

                    String[] valueParts = lefttofquote.Split(new[] { "\"" }, StringSplitOptions.None);

                    SOAdCity = valueParts[0].ToString();
                    SOAdCity = SOAdCity.ToLower();
                    SOAdCity = textInfo.ToTitleCase(SOAdCity);

                }
                catch
                {

                }

                try
                {
                    // The header location is parsed here but is not written to the grid. Each grid
                    // row uses the location from its own sales line instead.
                    String[] fieldParts = rightofquote.Split(new[] { "\"Location_Code\":\"" }, StringSplitOptions.None);

                    lefttofquote = fieldParts[SLineB].ToString();

                    String[] valueParts = lefttofquote.Split(new[] { "\"" }, StringSplitOptions.None);

                    SOLocation = valueParts[0].ToString();

                }
                catch
                {

                }

                try
                {
                    // Only the first 10 characters of the appointment value are kept, so a
                    // "yyyy-MM-ddT..." value becomes "yyyy-MM-dd". A value shorter than 10
                    // characters throws, and the catch leaves the previous value.
                    String[] fieldParts = rightofquote.Split(new[] { "\"IBNAT_Appoint_Date\":\"" }, StringSplitOptions.None);

                    lefttofquote = fieldParts[SLineB].ToString();

                    String[] valueParts = lefttofquote.Split(new[] { "\"" }, StringSplitOptions.None);

                    SOIDate = valueParts[0].ToString();
                    SOIDate = SOIDate.Substring(0, 10);

                }
                catch
                {

                }
                try
                {
                    // The shipment date is trimmed to yyyy-MM-dd in the same way as the
                    // appointment date.
                    String[] fieldParts = rightofquote.Split(new[] { "\"Shipment_Date78900\":\"" }, StringSplitOptions.None);

                    lefttofquote = fieldParts[SLineB].ToString();

                    String[] valueParts = lefttofquote.Split(new[] { "\"" }, StringSplitOptions.None);

                    SOPiDate = valueParts[0].ToString();
                    SOPiDate = SOPiDate.Substring(0, 10);

                }
                catch
                {

                }

                // "0001-01-01" is how DateTime.MinValue prints, which means the appointment date
                // is empty. In that case the shipment date is shown in its place.
                if (SOIDate == "0001-01-01")
                {
                    SOIDate = SOPiDate;
                }


                // Only orders whose shipment date is today or earlier get their lines fetched and
                // listed. The filter in the request used the appointment date instead. Orders that
                // fail this test add nothing to the grid, but SLineB still advances below.
                if (System.Convert.ToDateTime(SOPiDate) <= System.DateTime.Today)
                {
                    try
                    {
                        // Appointment time is cut at quote-comma and trimmed to 5 characters, so
                        // "14:30:00" becomes "14:30".
                        String[] fieldParts = rightofquote.Split(new[] { "\"IBNAT_Appoint_Time\":\"" }, StringSplitOptions.None);

                        lefttofquote = fieldParts[SLineB].ToString();

                        String[] valueParts = lefttofquote.Split(new[] { "\"," }, StringSplitOptions.None);

                        SOTime = valueParts[0].ToString();
                        SOTime = SOTime.Substring(0, 5);

                    }
                    catch
                    {

                    }
                    try
                    {
                        // Completely_Shipped is a bare JSON boolean with no quotes, so the marker
                        // has no opening quote for the value. The value is cut at the next comma,
                        // which gives text such as "false".
                        String[] fieldParts = rightofquote.Split(new[] { "\"Completely_Shipped36869\":" }, StringSplitOptions.None);

                        lefttofquote = fieldParts[SLineB].ToString();

                        String[] valueParts = lefttofquote.Split(new[] { "," }, StringSplitOptions.None);

                        SOShipped = valueParts[0].ToString();

                    }
                    catch
                    {

                    }
                    try
                    {

                        // Campaign number is cut at quote-comma. The routing pass below compares
                        // it to "REDIRECT" and "CANCELLED".
                        String[] fieldParts = rightofquote.Split(new[] { "\"Campaign_No\":\"" }, StringSplitOptions.None);

                        lefttofquote = fieldParts[SLineB].ToString();

                        String[] valueParts = lefttofquote.Split(new[] { "\"," }, StringSplitOptions.None);

                        SOCampaign = valueParts[0].ToString();

                    }
                    catch
                    {

                    }

                    string CurContent = "";
                    string SOIText = "";


                    // Fetches the item lines of one order, filtered on Document_No equal to the
                    // parsed order number and on Type equal to 'Item'. The order number is
                    // inserted into the URL as it is.
                    RestClient client1 = new RestClient("https://erp.example:7448/ErpService/OData/Company('SAMPLE%20PRODUCE%20CO')/IBBI_Sales_Line?$select=Document_No,Type,No,Quantity,Location_Code,Outstanding_Quantity&$filter=Document_No%20eq%20%27" + SODoNumber + "%27%20and%20Type%20eq%20%27Item%27");
                    client1.Timeout = -1;

                    RestRequest request1 = new RestRequest(Method.GET);

                    request1.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");


                    IRestResponse response1 = client1.Execute(request1);

                    CurContent = response1.Content;

                    // Starts at 1 for the same reason as SLineB: piece 0 is the text before the
                    // first line.
                    int SLine2 = 1;

                    string SOItemNo = "";
                    string SOItemDescription = "";
                    string SOLocation2 = "";
                    string SOOutstandingQty = "";
                    string SOQuantity = "";


                    // Like the outer loop, this loop ends only through the break when there is no
                    // piece for the next line.
                    while (SLine2 != 0)
                    {
                        // These fields are cleared for every line so a parse failure leaves an
                        // empty string rather than the previous line's value. SOQuantity is not
                        // cleared, so a failed Quantity keeps the last one.
                        SOItemNo = "";
                        SOItemDescription = "";
                        SOLocation2 = "";
                        SOOutstandingQty = "";

                        try
                        {

                            // The "No":" marker matches the item number but not Document_No,
                            // because an underscore comes before No there. This keeps the line
                            // index in step with the other fields of the same line.
                            String[] fieldParts = CurContent.Split(new[] { "\"No\":\"" }, StringSplitOptions.None);

                            SOIText = fieldParts[SLine2].ToString();

                            String[] valueParts = SOIText.Split(new[] { "\"," }, StringSplitOptions.None);

                            SOItemNo = valueParts[0].ToString();

                        }
                        catch
                        {

                            // Running out of item numbers ends this order's lines. Control then
                            // returns to the next header.
                            break;

                        }
                        try
                        {
                            // The location on the line is used later for routing to the SALESDC,
                            // USA and farm reports.
                            String[] fieldParts = CurContent.Split(new[] { "\"Location_Code\":\"" }, StringSplitOptions.None);

                            SOIText = fieldParts[SLine2].ToString();

                            String[] valueParts = SOIText.Split(new[] { "\"," }, StringSplitOptions.None);

                            SOLocation2 = valueParts[0].ToString();

                        }
                        catch
                        {

                        }
                        try
                        {
                            // The marker ends in a quote, so the value must be a quoted string. A
                            // bare number gives no piece, and the field stays empty.
                            String[] fieldParts = CurContent.Split(new[] { "\"Outstanding_Quantity\":\"" }, StringSplitOptions.None);

                            SOIText = fieldParts[SLine2].ToString();

                            String[] valueParts = SOIText.Split(new[] { "\"" }, StringSplitOptions.None);

                            SOOutstandingQty = valueParts[0].ToString();

                        }
                        catch
                        {

                        }
                        try
                        {
                            // The leading quote stops this marker from matching inside
                            // "Outstanding_Quantity":", where an underscore comes before Quantity.
                            String[] fieldParts = CurContent.Split(new[] { "\"Quantity\":\"" }, StringSplitOptions.None);

                            SOIText = fieldParts[SLine2].ToString();

                            String[] valueParts = SOIText.Split(new[] { "\"" }, StringSplitOptions.None);

                            SOQuantity = valueParts[0].ToString();

                        }
                        catch
                        {

                        }

                        // Looks up the description by item number in dgv_DataSetITEMS. Column 0 is
                        // the number (compared after trimming) and column 1 is the description.
                        // The grid's last row is not checked, and if nothing matches the
                        // description stays empty.
                        for (int itemRow = 0; itemRow < dgv_DataSetITEMS.RowCount - 1; itemRow++)
                        {


                            if (dgv_DataSetITEMS.Rows[itemRow].Cells[0].Value.ToString().Trim() == SOItemNo)
                            {
                                SOItemDescription = dgv_DataSetITEMS.Rows[itemRow].Cells[1].Value.ToString();
                                break;
                            }

                        }

                        // Sets the column layout that the rest of the method reads by index. 0
                        // order, 1 customer, 2 city, 3 appointment or fallback date, 4 time, 5
                        // shipped flag, 6 item, 7 quantity, 8 outstanding quantity, 9 line
                        // location, 10 description, 11 campaign. Columns 12 to 14 are filled in
                        // the next pass.
                        dg_SalesData.Rows.Add(SODoNumber, SOName, SOAdCity, SOIDate, SOTime, SOShipped, SOItemNo, System.Convert.ToDecimal(SOQuantity), System.Convert.ToDecimal(SOOutstandingQty), SOLocation2, SOItemDescription, SOCampaign);

                        SLine2 = SLine2 + 1;
                    }

                }
                SLineB = SLineB + 1;
            }


            // The fetch pass is done. The label is reused for the totals pass that follows.
            la_Percent.Text = "Complete";
            la_Percent.Refresh();

            // oldQtyToPick and qtyToPick stay 0 and serve only as defaults. Zero formatted with
            // "000.0%" prints as "000.0%".
            decimal oldQtyToPick = 0;
            decimal newQtyToPick = 0;
            decimal newCapQty = 0;


            int qtyToPick = 0;
            // RowCount - 1 leaves out the grid's last row, the same bound the fetch lookup used.
            int TrackRows = dg_SalesData.RowCount - 1;
            int TrackRowsb = 0;

            while (TrackRowsb < TrackRows)
            {
                // Each row first gets 0, 0 and "000.0%". Rows whose item does not start with "A"
                // keep these values.
                dg_SalesData.Rows[TrackRowsb].Cells[12].Value = qtyToPick;
                dg_SalesData.Rows[TrackRowsb].Cells[13].Value = qtyToPick;
                dg_SalesData.Rows[TrackRowsb].Cells[14].Value = oldQtyToPick.ToString("000.0%");

                string CurSecond = System.DateTime.Now.ToString("ss");
                CurSecond = CurSecond.Substring(1, 1);

                if (CurSecond == "0" || CurSecond == "2" || CurSecond == "4" || CurSecond == "6" || CurSecond == "8")
                {
                    la_Percent.Text = "Pulling ... " + ((System.Convert.ToDecimal(TrackRowsb) / System.Convert.ToDecimal(TrackRows)).ToString("0.0%"));
                    la_Percent.Refresh();
                }


                // The order number of the current row. Every row in the grid is compared against
                // it, not only the rows next to it.
                string SONum = dg_SalesData.Rows[TrackRowsb].Cells[0].Value.ToString();


                newCapQty = 0;
                newQtyToPick = 0;


                int CheckRows = 0;
                int CheckRowsb = dg_SalesData.RowCount - 1;

                while (CheckRows < CheckRowsb)
                {
                    try
                    {
                        // Adds up outstanding quantity (column 8) and quantity (column 7) over all
                        // rows of this order whose item starts with "A". A row with an empty item
                        // makes Substring throw, and the empty catch skips that row.
                        if (dg_SalesData.Rows[CheckRows].Cells[0].Value.ToString() == SONum)
                        {
                            if (dg_SalesData.Rows[CheckRows].Cells[6].Value.ToString().Substring(0, 1) == "A")
                            {
                                newCapQty = newCapQty + System.Convert.ToDecimal(dg_SalesData.Rows[CheckRows].Cells[8].Value);
                                newQtyToPick = newQtyToPick + System.Convert.ToDecimal(dg_SalesData.Rows[CheckRows].Cells[7].Value);
                            }

                        }

                    }
                    catch
                    { }

                    CheckRows = CheckRows + 1;

                }

                dg_SalesData.Rows[TrackRowsb].Cells[12].Value = qtyToPick;
                dg_SalesData.Rows[TrackRowsb].Cells[13].Value = qtyToPick;
                dg_SalesData.Rows[TrackRowsb].Cells[14].Value = oldQtyToPick.ToString("000.0%");

                try
                {
                    // Only "A" rows get the order totals. Column 12 is total outstanding and
                    // column 13 is total quantity. Convert.ToInt32 rounds a decimal to the nearest
                    // whole number, with halves going to the even number.
                    if (dg_SalesData.Rows[TrackRowsb].Cells[6].Value.ToString().Substring(0, 1) == "A")
                    {
                        dg_SalesData.Rows[TrackRowsb].Cells[12].Value = System.Convert.ToInt32(newCapQty);
                        dg_SalesData.Rows[TrackRowsb].Cells[13].Value = System.Convert.ToInt32(newQtyToPick);

                        // Column 14 is this row's outstanding quantity divided by the order's
                        // total quantity. For example, "A" lines with quantities 10 and 30 and
                        // outstanding 5 and 0 give a total of 40, and the first row shows 5/40 as
                        // "012.5%". A row whose outstanding text is exactly "0" keeps "000.0%".
                        if (dg_SalesData.Rows[TrackRowsb].Cells[8].Value.ToString() != "0")
                        {
                            dg_SalesData.Rows[TrackRowsb].Cells[14].Value = ((System.Convert.ToDecimal(dg_SalesData.Rows[TrackRowsb].Cells[8].Value) / System.Convert.ToDecimal(dg_SalesData.Rows[TrackRowsb].Cells[13].Value)).ToString("000.0%"));
                        }

                    }
                }
                catch
                { dg_SalesData.Rows[TrackRowsb].Cells[14].Value = oldQtyToPick.ToString("000.0%"); }

                TrackRowsb = TrackRowsb + 1;

            }




            // Starts the six report bodies with their greeting lines. The HTML page around each
            // one is added after the routing loop.
            ri_SalesCorrections.Text = "Hello AR,<br />The following order lines need to be corrected: (Qty is now 0)<br /><br />\n\n";
            ri_SalesCAN.Text = "Hello SalesDC,<br />The following sales order lines have outstanding quantities: (Need to be shipped in NAV)<br /><br />\n\n";
            ri_SalesRedirects.Text = "Hello Accounting,<br />The following REDIRECT orders are still pending shipment quantities: (Qty's need to be verified or shipped in NAV)<br />\n\n";
            ri_SalesCancellations.Text = "Hello Accounting,<br />The following sales orders are CANCELLED and need to be archived and removed or date adjusted: <br /><br />\n\n";
            ri_SalesUSA.Text = "Hello USA Team,<br />The following sales order lines have outstanding quantities for DC2 and Delta: (Need to be shipped in NAV)<br />\n";
            ri_SalesFarms.Text = "Hello Phases,<br />The following sales order lines have outstanding quantities for our Farm Locations: (Need to be shipped in NAV)<br />\n\n";

            string lotTableHTML;
            // The lot table has nine header columns. Rows are added only in the SALESDC branch,
            // and the table is appended only to that report.
            lotTableHTML = "<table width='100%' style='border:Solid 2px Red;'>\n";
            lotTableHTML = lotTableHTML + "<tr>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Sales Order</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Customer</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>City</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Ship Date</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Item No</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Description</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Outstanding Qty</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Lot No</font></td>\n";
            lotTableHTML = lotTableHTML + "<td><font Color=Blue>Tracked Qty</font></td>\n";

            lotTableHTML = lotTableHTML + "</tr>";

            // One tracker per report holds the last order number printed there. CurSO is for
            // corrections, CurSO2 for redirects, CurSO3 for SALESDC, CurSo4 for cancellations,
            // CurSo4USA for USA and CurSo4MX for farms. A new heading appears only when the order
            // number changes from the previous listed row in that report.
            string CurSO = "";
            string CurSO2 = "";
            string CurSO3 = "";
            string CurSo4MX = "";
            string CurSo4USA = "";
            string CurSo4 = "";

            int SOLine3 = 0;

            // Each row is placed in at most one report, tested in this order: REDIRECT with
            // outstanding above 0, CANCELLED, zero quantity, SALESDC location, DC2 or DELTA
            // location, then farm location. A REDIRECT row with no outstanding quantity is tested
            // against the later branches.
            while (SOLine3 < dg_SalesData.RowCount - 1)
            {
                // The unit shown is "lbs" when the description contains "Lbs" (case-sensitive),
                // and "cs" otherwise.
                string qtyUnit = "cs";

                if (dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString().Contains("Lbs"))
                {
                    qtyUnit = "lbs";
                }

                if (dg_SalesData.Rows[SOLine3].Cells[11].Value.ToString() == "REDIRECT" && System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value) > 0)
                {
                    try
                    {
                        // A repeated order number adds only an indented item line. A new order
                        // adds a heading with order, date, customer and city, then the item line,
                        // and then updates the tracker.
                        if (dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() == CurSO2)
                        {
                            ri_SalesRedirects.Text = ri_SalesRedirects.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";
                        }
                        else
                        {
                            ri_SalesRedirects.Text = ri_SalesRedirects.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n\n";


                            ri_SalesRedirects.Text = ri_SalesRedirects.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                            CurSO2 = dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        // The catch prints a heading and item line but does not update CurSO2. The
                        // next row of the same order therefore gets its own heading.
                        ri_SalesRedirects.Text = ri_SalesRedirects.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n\n";


                        ri_SalesRedirects.Text = ri_SalesRedirects.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";
                    }

                }


                else if (dg_SalesData.Rows[SOLine3].Cells[11].Value.ToString() == "CANCELLED")
                {
                    try
                    {
                        // Cancelled rows are listed whatever their outstanding quantity, using the
                        // same heading and tracker pattern with CurSo4.
                        if (dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() == CurSo4)
                        {
                            ri_SalesCancellations.Text = ri_SalesCancellations.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";
                        }
                        else
                        {
                            ri_SalesCancellations.Text = ri_SalesCancellations.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n\n";
                            ri_SalesCancellations.Text = ri_SalesCancellations.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                            CurSo4 = dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesCancellations.Text = ri_SalesCancellations.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n\n";


                        ri_SalesCancellations.Text = ri_SalesCancellations.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                    }
                }

                else if (dg_SalesData.Rows[SOLine3].Cells[12].Value.ToString() == "0" && dg_SalesData.Rows[SOLine3].Cells[7].Value.ToString() == "0")
                {
                    try
                    {
                        if (dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() == CurSO)
                        {
                            ri_SalesCorrections.Text = ri_SalesCorrections.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";
                        }
                        else
                        {
                            ri_SalesCorrections.Text = ri_SalesCorrections.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n\n";
                            ri_SalesCorrections.Text = ri_SalesCorrections.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                            CurSO = dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesCorrections.Text = ri_SalesCorrections.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n\n";


                        ri_SalesCorrections.Text = ri_SalesCorrections.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                    }
                }

                else if (dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString() == "NFFSALESDC" && System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value) > 0)
                {

                    // Only items starting with "A" are listed, and customers whose names begin
                    // with "ZZ" are left out; the name is title-cased by now ("Zz..."), so the
                    // test ignores case. A customer name shorter than two characters makes
                    // Substring throw here, outside any try.
                    if (dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString().Substring(0, 1) == "A" && dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString().Substring(0, 2).ToUpper() != "ZZ")
                    {
                        try
                        {
                            // Listing follows the heading and tracker pattern with CurSO3. Each
                            // line here ends with "ordered", and lot details are added below it.
                            if (dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() == CurSO3)
                            {
                                ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>\n" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + "</b>" + qtyUnit + "&nbsp;&nbsp;&nbsp;&nbsp;\n<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i>&nbsp;ordered<br />\n\n";
                            }
                            else
                            {
                                ri_SalesCAN.Text = ri_SalesCAN.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "\n</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<i><b>\n" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n";


                                ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<b>\n" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + "</b>" + qtyUnit + "&nbsp;&nbsp;&nbsp;&nbsp;\n<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i>&nbsp;ordered<br />\n\n";


                                CurSO3 = dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString();
                            }
                        }
                        catch
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "\n</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<i><b>\n" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n\n";


                            ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<b>\n" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + "</b>" + qtyUnit + "&nbsp;&nbsp;&nbsp;&nbsp;\n<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i>&nbsp;ordered<br />\n\n";

                        }

                        string CurContent = "";
                        string CurLot = "";

                        // Asks for the lot reservations at location NFFSALESDC whose item and
                        // source ID match this row's item and order. A new request is sent for
                        // every listed SALESDC row.
                        RestClient client3 = new RestClient("https://erp.example:7448/ErpService/OData/Company('SAMPLE%20PRODUCE%20CO')/Reservations?$select=Item_No,Location_Code,Lot_No,Source_ID,Quantity_Base&$filter=Location_Code%20eq%20%27NFFSALESDC%27%20and%20Item_No%20eq%20%27" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "%27%20and%20Source_ID%20eq%20%27" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "%27");
                        client3.Timeout = -1;

                        RestRequest request3 = new RestRequest(Method.GET);

                        request3.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text + "");


                        IRestResponse response3 = client3.Execute(request3);


                        CurContent = response3.Content;

                        // Walks the Lot_No pieces from index 1 and adds up the tracked quantity
                        // for this row in AccumQtyplus.
                        int SLine2 = 1;
                        string lotNo = "";
                        string lotQty = "";
                        decimal AccumQtyplus = 0;


                        while (SLine2 != 0)
                        {
                            lotNo = "";
                            lotQty = "";


                            try
                            {
                                String[] fieldParts = CurContent.Split(new[] { "\"Lot_No\":\"" }, StringSplitOptions.None);

                                CurLot = fieldParts[SLine2].ToString();

                                String[] valueParts = CurLot.Split(new[] { "\"," }, StringSplitOptions.None);

                                lotNo = valueParts[0].ToString();

                            }
                            catch
                            {

                                // When there are no reservations, this break runs on the first
                                // pass. That row then adds nothing to the lot table and reaches
                                // the "Not Item Tracked" footer.
                                break;

                            }
                            try
                            {
                                String[] fieldParts = CurContent.Split(new[] { "\"Quantity_Base\":\"" }, StringSplitOptions.None);

                                CurLot = fieldParts[SLine2].ToString();

                                String[] valueParts = CurLot.Split(new[] { "\"," }, StringSplitOptions.None);

                                lotQty = valueParts[0].ToString();
                                // Reservation quantities are negated before display and summing,
                                // so a reservation reported as -5 shows and counts as 5.
                                lotQty = (System.Convert.ToDecimal(lotQty) * -1).ToString();

                            }
                            catch
                            {

                            }

                            // Each lot with a number adds to the total and prints an indented line
                            // with its quantity and lot number.
                            if (lotNo != "")
                            {
                                AccumQtyplus = AccumQtyplus + System.Convert.ToDecimal(lotQty);
                                ri_SalesCAN.Text = ri_SalesCAN.Text +
                                "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;-&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>" + lotQty + "</b>" + qtyUnit + "&nbsp;&nbsp;&nbsp;&nbsp;" + lotNo + "&nbsp;tracked<br />\n\n\n";

                            }

                            // Reached only when a Lot_No piece exists but its value is empty. This
                            // adds a red "Not Tracked" row to the lot table.
                            if (lotNo == "")
                            {
                                lotTableHTML = lotTableHTML + "<tr>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>Not Tracked</font></td>\n";
                                lotTableHTML = lotTableHTML + "<td><font Color=Red>" + lotQty + "</font></td>\n";
                                lotTableHTML = lotTableHTML + "</tr>\n\n";
                            }
                            else
                            {
                                // A lot with a number adds a row to the lot table with the order,
                                // customer, city, date, item, description, outstanding quantity,
                                // lot and lot quantity.
                                lotTableHTML = lotTableHTML + "<tr>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + lotNo + "</td>\n";
                                lotTableHTML = lotTableHTML + "<td Color=Black>" + lotQty + "</td>\n";
                                lotTableHTML = lotTableHTML + "</tr>\n\n";
                            }

                            SLine2 = SLine2 + 1;
                        }

                        // The footer compares the tracked total with the row's outstanding
                        // quantity. With outstanding 20, lots of 12 and 8 give "Fully Tracked",
                        // and 12 alone gives "Partially Tracked". A total above 20 is also shown
                        // as partial, and no lots at all shows "Not Item Tracked".
                        if (AccumQtyplus == 0)
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b><Font Color=Red>***Not Item Tracked***</b></u></font><br /><br />\n\n\n";
                        }
                        else if (AccumQtyplus == System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value))
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b>" + AccumQtyplus + "</b>" + qtyUnit + " item tracked of the <b>" + System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value) + "</b>" + qtyUnit + " ordered\n&nbsp;<Font Color=Green><b>***Fully Tracked***</u></b></font><br /><br />\n\n\n";
                        }
                        else
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b>" + AccumQtyplus + "</b>" + qtyUnit + " item tracked of the <b>" + System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value) + "</b>" + qtyUnit + " ordered\n&nbsp;<Font Color=Orange><b>***Partially Tracked***</u></b></font><br /><br />\n\n\n";
                        }
                    }

                }
                else if ((dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString() == "DC2" ||
                 dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString() == "NFFDELTA") && System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value) > 0)
                {
                    // USA rows print the full location code after the quantity. Each new heading
                    // starts with an extra line break.
                    try
                    {
                        if (dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() == CurSo4USA)
                        {
                            ri_SalesUSA.Text = ri_SalesUSA.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";
                        }
                        else
                        {
                            ri_SalesUSA.Text = ri_SalesUSA.Text + "<br />" +
                            "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n";


                            ri_SalesUSA.Text = ri_SalesUSA.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                            CurSo4USA = dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesUSA.Text = ri_SalesUSA.Text + "<br />" + "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n";


                        // In the catch path only characters 3 to 5 of the location are printed.
                        // For example, "NFFDELTA" becomes "DEL".
                        ri_SalesUSA.Text = ri_SalesUSA.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                    }
                }
                else if ((dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString().Contains("NFFPH")) && System.Convert.ToDecimal(dg_SalesData.Rows[SOLine3].Cells[8].Value) > 0)
                {
                    try
                    {
                        if (dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() == CurSo4MX)
                        {
                            ri_SalesFarms.Text = ri_SalesFarms.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";
                        }
                        else
                        {
                            ri_SalesFarms.Text = ri_SalesFarms.Text + "<br />" +
                            "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n";


                            ri_SalesFarms.Text = ri_SalesFarms.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                            CurSo4MX = dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesFarms.Text = ri_SalesFarms.Text + "<br />" +
                       "<b>" + dg_SalesData.Rows[SOLine3].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[SOLine3].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[2].Value.ToString() + "</i><br />\n";


                        ri_SalesFarms.Text = ri_SalesFarms.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[SOLine3].Cells[8].Value.ToString() + qtyUnit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[SOLine3].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[SOLine3].Cells[10].Value.ToString() + "</i><br />\n\n\n";

                    }
                }

                // Moves to the next grid row. The last row of the grid is never routed, because
                // the loop bound is RowCount - 1.
                SOLine3 = SOLine3 + 1;
            }


            // Closes the lot table so it can be added to the SALESDC page.
            lotTableHTML = lotTableHTML + "</table>\n";

            // Each report gets its own HTML page: a grey heading, the body built above, a footer
            // text field, and a button bar. Setting DocumentText makes the matching web browser
            // control render it. Redirects use stphrase7.
            ri_SalesRedirects.Text = "<HTML>\n<HEAD>\n<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Pending Redirect Qty</font></h1></HEAD>\n<BODY><P>\n" + ri_SalesRedirects.Text + stphrase7 + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            webBrowserRE.DocumentText = ri_SalesRedirects.Text;

            // The cancellations page uses footer stphrase9 and is rendered in webBrowserCA.
            ri_SalesCancellations.Text = "<HTML>\n<HEAD>\n<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Orders Cancelled</font></h1></HEAD>\n<BODY><P>\n" + ri_SalesCancellations.Text + stphrase9 + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            webBrowserCA.DocumentText = ri_SalesCancellations.Text;

            // The corrections page uses footer stphrase8 and is rendered in webBrowserAR.
            ri_SalesCorrections.Text = "<HTML>\n<HEAD>\n<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Sales Lines Adjusted to 0 Qty</font></h1></HEAD>" +
            "\n<BODY><P>\n" + ri_SalesCorrections.Text + stphrase8 + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            webBrowserAR.DocumentText = ri_SalesCorrections.Text;

            // This is the only page that includes the lot table, placed between footer stphrase5
            // and the button bar.
            ri_SalesCAN.Text = "<HTML>\n<HEAD>\n<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Sales-DC Outstanding Sales Qty</font></h1></HEAD>\n<BODY><P>\n" + ri_SalesCAN.Text + stphrase5 + lotTableHTML + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            webBrowserSA.DocumentText = ri_SalesCAN.Text;

            // The USA page uses footer stphrase4 and is rendered in webBrowserDC.
            ri_SalesUSA.Text = "<HTML>\n<HEAD>\n<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">USA-DCS Outstanding Sales Qty</font></h1></HEAD>\n<BODY><P>\n" + ri_SalesUSA.Text + stphrase4 + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            webBrowserDC.DocumentText = ri_SalesUSA.Text;

            // The farm page uses footer stphrase3 and is rendered in webBrowserPH.
            ri_SalesFarms.Text = "<HTML>\n<HEAD>\n<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Farms Outstanding Sales Qty</font></h1></HEAD>\n<BODY><P>\n" + ri_SalesFarms.Text + stphrase3 + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://intranet.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>\n</HTML>";
            webBrowserPH.DocumentText = ri_SalesFarms.Text;

            // Makes the SALESDC selector bold and sets the other five to regular, so the SALESDC
            // report stands out after each run.
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Bold);

            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);

            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);

            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);

            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);

            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            // "Complete" is set again here because the totals pass changed the label to progress
            // text.
            la_Percent.Text = "Complete";
            la_Percent.Refresh();

            // The message box blocks until it is closed. Only after that is the progress label
            // hidden.
            MessageBox.Show("Download complete");
            la_Percent.Visible = false;
        }
    }
}
