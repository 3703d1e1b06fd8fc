/*
 * Runs the startup sequence of the main window. On load it calls the updater, picks a booked date
 * from the clock, and sets date pickers and label fonts. It then syncs three Excel workbooks
 * (credentials, items, units of measure) between onpremFolder and tempFolder, and reads each from
 * the temp copy through the ACE OLE DB provider. Credential rows are decrypted with Triple DES
 * into a grid, and fixed rows of that grid fill the MAIN_ and underscore-prefixed text boxes. The
 * item and UOM workbooks and all report grid headers are set up only when the credentials workbook
 * was found, and every step is appended to ri_AdminStartupLog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Cryptography;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using RestSharp;
using RestSharp.Authenticators;
using System.Linq;
using System.Text;

using NAV2DAILY_Updater;

namespace DailyReport_Updater
{
    public partial class Form1 : Form, INAV2DAILY_Updatable
    {
        /// <summary>
        /// Runs once on the UI thread when the form loads, and its steps depend on their order. The
        /// temp folder must exist before workbooks are copied into it, and the credential grid must
        /// be filled before the text boxes read rows from it. The item and UOM work sits inside the
        /// crd == 0 branch. Exceptions from the credentials read, Base64 decoding, decryption, the
        /// UOM read and the fixed row lookups are not caught here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Called ahead of every other step in this handler, before any date, font or file
            // work.
            updater.DoUpdate(); // always update.

            // WorkingArea excludes the taskbar; both values are only written to the startup log
            // below.
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            // The hour is formatted as a two-digit 24-hour string and parsed back to an int in the
            // range 0 to 23.
            string dt_h = DateTime.Now.ToString("HH");
            int dt_h_I = System.Convert.ToInt32(dt_h);

            // The booked date changes at 20:00. At 20:05 the current day is used, while at 19:59
            // or 09:00 the previous day is used. Both are stored as yyyy-MM-dd text that
            // dateTimePicker2 parses back below.
            if (dt_h_I >= 20)
            {
                bookeddate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            else
            {
                bookeddate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            }
            
            // Restart the Font states

            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Bold);

            // Every other sales option is set to regular weight, which leaves ra_SalesCAN as the
            // only bold entry in its group. The loads group below does the same with
            // ra_LoadsReport.
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Bold);
            ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
            ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
            ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
            ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);

            // dateTimePicker1 spans from one day back to three days ahead and starts at now. The
            // two labels show tomorrow's full month name, then tomorrow's two-digit day and
            // four-digit year.
            dateTimePicker1.MaxDate = DateTime.Now.AddDays(3);
            dateTimePicker1.MinDate = DateTime.Now.AddDays(-1);
            dateTimePicker1.Value = DateTime.Now;
            la_LoadMonth.Text = DateTime.Now.AddDays(1).ToString("MMMM");
            la_LoadDate.Text = DateTime.Now.AddDays(1).ToString("dd, yyyy");
            // Value is assigned before the bounds. It is the booked date chosen above, parsed back
            // from its yyyy-MM-dd text, so it carries a midnight time rather than the current
            // time.
            dateTimePicker2.Value = Convert.ToDateTime(bookeddate);
            dateTimePicker2.MaxDate = DateTime.Now;
            dateTimePicker2.MinDate = DateTime.Now.AddDays(-1);

            // dateTimePicker3 covers the last seven days up to now.
            dateTimePicker3.Value = DateTime.Now;
            dateTimePicker3.MaxDate = DateTime.Now;
            dateTimePicker3.MinDate = DateTime.Now.AddDays(-7);

            // Each log entry is appended to the rich text box as a timestamp, a tab, the message
            // and a newline.
            ri_AdminStartupLog.Text += DateTime.Now + ":\tLoading Application...\n";
            ri_AdminStartupLog.Text += DateTime.Now + ":\tPrimary Monitor working width:" + screenWidth + "\n";
            ri_AdminStartupLog.Text += DateTime.Now + ":\tPrimary Monitor working height:" + screenHeight + "\n";

            // crd stays 0 unless neither copy of the credentials workbook exists. Only when it is
            // 1 are the credential, item, UOM and report grid setup all skipped.
            int crd = 0;
            try
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking if temp folder exists....\n";
                // The temp folder is created before anything is copied into it. Only IOException
                // is caught, so other failures, such as denied access, propagate out of the
                // handler.
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tCreated " + tempFolder + "\n";
                }
                else
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tFolder Exists " + tempFolder + "\n";
                }
            }
            catch (IOException ioExp)
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tError creating temporary folder " + tempFolder  + "\n";
                ri_AdminStartupLog.Text += ioExp.Message + "\n";
            }

            ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking for Creditials...\n";
            //If the onprem and temp not exist
            if (!File.Exists(onpremFolder + "QC-One_Creditials_DB.xlsx"))
            {
                // When the onprem copy is missing, an existing temp copy is used as it is and crd
                // stays 0. crd is set only when both copies are missing.
                ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the onprem creditials. " + onpremFolder + "QC-One_Creditials_DB.xlsx" + "\n";
                if (!File.Exists(tempFolder + "QC-One_Creditials_DB.xlsx"))
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the temporary creditials. " + tempFolder + "QC-One_Creditials_DB.xlsx" + "\n";
                    crd = 1;
                }
            }
            else
            {
                // Both copies are compared by full last-write timestamp, and the newer one
                // overwrites the older. Equal times copy nothing. For a missing temp file,
                // GetLastWriteTime returns the .NET placeholder time for absent files, which is
                // older than any real write, so the onprem workbook gets copied into the temp
                // folder.
                ri_AdminStartupLog.Text += DateTime.Now + ":\tLocating the most updated creditials to backup.\n";
                try
                {
                    if (File.GetLastWriteTime(onpremFolder + "QC-One_Creditials_DB.xlsx") > File.GetLastWriteTime(tempFolder + "QC-One_Creditials_DB.xlsx"))
                    {
                        File.Copy(onpremFolder + "QC-One_Creditials_DB.xlsx", tempFolder + "QC-One_Creditials_DB.xlsx", true);
                    }
                    else if (File.GetLastWriteTime(onpremFolder + "QC-One_Creditials_DB.xlsx") < File.GetLastWriteTime(tempFolder + "QC-One_Creditials_DB.xlsx"))
                    {
                        File.Copy(tempFolder + "QC-One_Creditials_DB.xlsx", onpremFolder + "QC-One_Creditials_DB.xlsx", true);
                    }
                }
                catch
                {
                    // Any copy failure, for example a workbook held open elsewhere, is logged, and
                    // startup continues with whatever is in the temp folder.
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError backing up file.\n";
                }
            }

            // dg_SalesData first gets two columns to hold the still-encoded name and value pairs.
            // It is widened to fifteen report columns further down without clearing those rows.
            dgv_CreditialEncrypt.ColumnCount = 2;
            dg_SalesData.ColumnCount = 2;

            dg_SalesData.Columns[0].HeaderText = "para";
            dg_SalesData.Columns[1].HeaderText = "value";

            //No Error getting the creditial database
            if (crd == 0)
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tCreditials are available.\n";
                // Load the creditials and decrypt
                string sheetName = "Creditials";
                // The workbook is always read from the temp folder, which the sync above has just
                // updated when it could. The provider treats the bracketed sheet name with a
                // trailing $ as a table, and by default uses the first sheet row as column names.
                string pathToExcelFile = tempFolder + "QC-One_Creditials_DB.xlsx";
                string connectionString =
                    "Provider=Microsoft.ACE.OLEDB.12.0;" +
                    "Data Source=" + pathToExcelFile +
                    ";" +
                    "Extended Properties=Excel 12.0;";
                var connection = new OleDbConnection(connectionString);
                var adapter = new OleDbDataAdapter("Select * From [" + sheetName + "$]", connection);
                var ds = new DataTable();
                // DbDataAdapter.Fill opens the connection itself when it is closed and closes it
                // again afterwards, so the table is complete once this returns.
                adapter.Fill(ds);

                // The DataTable is bound to dgv_Creditials, and the loop below reads cell values
                // back through that grid rather than from the table.
                dgv_Creditials.DataSource = ds;
                connection.Close();
                ri_AdminStartupLog.Text += DateTime.Now + ":\tLoaded creditials.\n";

                // decrypt
                string decryptedValue = "";
                string decryptedValue1 = "";

                // RowCount - 1 leaves out the final grid row, which is the blank new-row entry
                // when the grid allows users to add rows.
                int ImRows = dgv_Creditials.RowCount-1;
                for (int imRow = 0; imRow < ImRows; imRow++)
                {
                    // Both cells of a row must hold Base64 text. An empty or malformed cell throws
                    // FormatException here, and a null cell fails on ToString; neither is caught.
                    byte[] encrytedData = Convert.FromBase64String(dgv_Creditials.Rows[imRow].Cells[0].Value.ToString());
                    byte[] encrytedData1 = Convert.FromBase64String(dgv_Creditials.Rows[imRow].Cells[1].Value.ToString());
                    using (var md5 = new MD5CryptoServiceProvider())
                    {
                        // The key is the 16-byte MD5 digest of the UTF-8 bytes of the hash field,
                        // which Triple DES accepts as a two-part key. Every row recomputes the
                        // same key.
                        var tdesKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(hash));

                        var tdesAlgorithm = new TripleDESCryptoServiceProvider()
                        {
                            Key = tdesKey,
                            Mode = CipherMode.ECB,
                            Padding = PaddingMode.PKCS7
                        };

                        // ECB with PKCS7 padding decrypts each value on its own with no IV, so the
                        // same decryptor handles both cells of the row. A key that does not match
                        // the data can surface as a CryptographicException from
                        // TransformFinalBlock.
                        using (TripleDESCryptoServiceProvider tdes = tdesAlgorithm)
                        {

                            ICryptoTransform decrypt = tdes.CreateDecryptor();
                            // decrypt
                            Byte[] b = decrypt.TransformFinalBlock(encrytedData, 0, encrytedData.Length);
                            Byte[] b1 = decrypt.TransformFinalBlock(encrytedData1, 0, encrytedData1.Length);
                            decryptedValue = Encoding.UTF8.GetString(b);
                            decryptedValue1 = Encoding.UTF8.GetString(b1);
                        }
                    }

                    // Row order is the same in both grids. dg_SalesData receives the Base64
                    // originals, and dgv_CreditialEncrypt receives the decrypted pair at the same
                    // index.
                    dg_SalesData.Rows.Add(new Object[] { dgv_Creditials.Rows[imRow].Cells[0].Value.ToString(), dgv_Creditials.Rows[imRow].Cells[1].Value.ToString() });
                    dgv_CreditialEncrypt.Rows.Add(new Object[] { decryptedValue, decryptedValue1 }); // decrypt.
                }
                // Fixed row positions in the decrypted grid, all read from column 1, feed the text
                // boxes. Row 0 goes to MAIN_NAVAUTHO, row 1 to MAIN_UOM, and rows 3 to 9 to the
                // remaining boxes in order; row 2 is not read. With fewer than ten decrypted rows,
                // this lookup throws ArgumentOutOfRangeException.
                MAIN_NAVAUTHO.Text = dgv_CreditialEncrypt.Rows[0].Cells[1].Value.ToString();
                MAIN_UOM.Text = dgv_CreditialEncrypt.Rows[1].Cells[1].Value.ToString();
                MAIN_SALEHEADER.Text = dgv_CreditialEncrypt.Rows[3].Cells[1].Value.ToString();
                MAIN_SALESLINE.Text = dgv_CreditialEncrypt.Rows[4].Cells[1].Value.ToString();
                MAIN_PRODUCTIONHEADER.Text = dgv_CreditialEncrypt.Rows[5].Cells[1].Value.ToString();
                MAIN_PRODUCTIONLINES.Text = dgv_CreditialEncrypt.Rows[6].Cells[1].Value.ToString();
                MAIN_PURCHASEHEADER.Text = dgv_CreditialEncrypt.Rows[7].Cells[1].Value.ToString();
                MAIN_PURCHASELINE.Text = dgv_CreditialEncrypt.Rows[8].Cells[1].Value.ToString();
                MAIN_ITEMS.Text = dgv_CreditialEncrypt.Rows[9].Cells[1].Value.ToString();

                // The underscore-prefixed boxes get the same rows as the MAIN_ boxes, so both sets
                // start with identical text.
                _NAVAUTHORIZE.Text = dgv_CreditialEncrypt.Rows[0].Cells[1].Value.ToString(); 
                _UOM.Text = dgv_CreditialEncrypt.Rows[1].Cells[1].Value.ToString();
                _SALESH.Text = dgv_CreditialEncrypt.Rows[3].Cells[1].Value.ToString();
                _SALESL.Text = dgv_CreditialEncrypt.Rows[4].Cells[1].Value.ToString();
                _PRODH.Text = dgv_CreditialEncrypt.Rows[5].Cells[1].Value.ToString();
                _PRODL.Text = dgv_CreditialEncrypt.Rows[6].Cells[1].Value.ToString();
                _PURCH.Text = dgv_CreditialEncrypt.Rows[7].Cells[1].Value.ToString();
                _PURCL.Text = dgv_CreditialEncrypt.Rows[8].Cells[1].Value.ToString();
                _ITEMS.Text = dgv_CreditialEncrypt.Rows[9].Cells[1].Value.ToString();

                // Show updated values.
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Units of Measure\t" + MAIN_UOM.Text + "\n";
                // Row 0, the value placed in MAIN_NAVAUTHO, is not among the values written to the
                // log.
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Sales Header\t" + MAIN_SALEHEADER.Text + "\n";
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Sales Line\t\t" + MAIN_SALESLINE.Text + "\n";
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Prod. Header\t" + MAIN_PRODUCTIONHEADER.Text + "\n";
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Prod. Lines\t" + MAIN_PRODUCTIONLINES.Text + "\n";
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Purchase Header\t" + MAIN_PURCHASEHEADER.Text + "\n";
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Purchase Lines\t" + MAIN_PURCHASELINE.Text + "\n";
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Item Card\t\t" + MAIN_ITEMS.Text + "\n";

                // Load Items Page
                ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking if Item Database exists.\n";
                // cdb plays the same role for the items workbook that crd plays for credentials.
                // It is set to 1 only when neither copy exists, and then an empty twelve-column
                // grid is built instead of loading the workbook.
                int cdb = 0;
                if (!File.Exists(onpremFolder + "QC-One_Items_DB.xlsx"))
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the onprem item database. " + onpremFolder + "QC-One_Items_DB.xlsx" + "\n";
                    if (!File.Exists(tempFolder + "QC-One_Items_DB.xlsx"))
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the temporary item database.. " + tempFolder + "QC-One_Items_DB.xlsx" + "\n";
                        
                        // Without a workbook, the grid gets twelve headed columns and fixed widths
                        // for the first four only.
                        dgv_DataSetITEMS.ColumnCount = 12;
                        //Set header names
                        dgv_DataSetITEMS.Columns[0].HeaderText = "Item No";
                        dgv_DataSetITEMS.Columns[1].HeaderText = "Description";
                        dgv_DataSetITEMS.Columns[2].HeaderText = "Net Weight";
                        dgv_DataSetITEMS.Columns[3].HeaderText = "Gross Weight";
                        dgv_DataSetITEMS.Columns[4].HeaderText = "Country of Origin";
                        dgv_DataSetITEMS.Columns[5].HeaderText = "Brand Code";
                        dgv_DataSetITEMS.Columns[6].HeaderText = "Product Name";
                        dgv_DataSetITEMS.Columns[7].HeaderText = "Variety Name";
                        dgv_DataSetITEMS.Columns[8].HeaderText = "Color";
                        dgv_DataSetITEMS.Columns[9].HeaderText = "Pack Size";
                        dgv_DataSetITEMS.Columns[10].HeaderText = "Organic";
                        dgv_DataSetITEMS.Columns[11].HeaderText = "ITEM CATEGORY";

                        dgv_DataSetITEMS.Columns[0].Width = 80;
                        dgv_DataSetITEMS.Columns[1].Width = 280;
                        dgv_DataSetITEMS.Columns[2].Width = 100;
                        dgv_DataSetITEMS.Columns[3].Width = 100;

                        cdb = 1;
                    }
                    else // no onprem but have temp.
                    {
                    }
                }
                else
                {
                    try
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tLocating the most updated item database to backup.\n";
                        // This sync compares only the calendar day, as yyyyMMdd integers, and uses
                        // >=. When both files were written on the same day, the onprem copy
                        // overwrites the temp copy even if the temp copy is later within that day.
                        if (System.Convert.ToInt32(File.GetLastWriteTime(onpremFolder + "QC-One_Items_DB.xlsx").ToString("yyyyMMdd")) >= System.Convert.ToInt32(File.GetLastWriteTime(tempFolder + "QC-One_Items_DB.xlsx").ToString("yyyyMMdd")))
                        {
                            File.Copy(onpremFolder + "QC-One_Items_DB.xlsx", tempFolder + "QC-One_Items_DB.xlsx", true);
                        }
                        else if (System.Convert.ToInt32(File.GetLastWriteTime(onpremFolder + "QC-One_Items_DB.xlsx").ToString("yyyyMMdd")) < System.Convert.ToInt32(File.GetLastWriteTime(tempFolder + "QC-One_Items_DB.xlsx").ToString("yyyyMMdd")))
                        {
                            File.Copy(tempFolder + "QC-One_Items_DB.xlsx", onpremFolder + "QC-One_Items_DB.xlsx", true);
                        }
                    }
                    catch
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError backing up file.\n";
                    }
                }
                // cdb is 0 both after a sync from an onprem copy and when only a temp copy exists.
                if (cdb == 0) // we havent error out, we havent copy the backup, just load the data.
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tItem db is available.\n";
                    try
                    {
                        string sheetName1 = "Items";
                        string pathToExcelFile1 = tempFolder + "QC-One_Items_DB.xlsx";
                        string connectionString1 = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + pathToExcelFile1 + ";" + "Extended Properties=Excel 12.0;";
                        var connection1 = new OleDbConnection(connectionString1);
                        var adapter1 = new OleDbDataAdapter("Select * From [" + sheetName1 + "$]", connection1);
                        var ds1 = new DataTable();
                        // If the sheet read fails, for example because there is no Items sheet, a
                        // message box is shown. The log still records the item db as loaded
                        // afterwards.
                        adapter1.Fill(ds1);
                        dgv_DataSetITEMS.DataSource = ds1;
                        connection1.Close();
                    }
                    catch
                    {
                        MessageBox.Show("Need to refresh item database");
                    }

                    ri_AdminStartupLog.Text += DateTime.Now + ":\tItem db is Loaded.\n";
                }
                
                // UOM

                int cuu = 0;
                // cuu follows the same pattern for the UOM workbook. When both copies are missing,
                // the sales email box is emptied and disabled, and dgv_DataSetUOM becomes an
                // editable two-column grid that accepts new rows.
                ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking if UOM exists.\n";
                if (!File.Exists(onpremFolder + "QC-One_UOM_DB.xlsx"))
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the onprem UOM database. " + onpremFolder + "QC-One_UOM_DB.xlsx" + "\n";
                    if (!File.Exists(tempFolder + "QC-One_UOM_DB.xlsx"))
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the temporary UOM database.. " + tempFolder + "QC-One_UOM_DB.xlsx" + "\n";
                        te_SalesEmail.Clear();
                        te_SalesEmail.Enabled = false;
                        cuu = 1;
                        dgv_DataSetUOM.AllowUserToAddRows = true;
                        dgv_DataSetUOM.ColumnCount = 2;
                        dgv_DataSetUOM.Columns[0].HeaderText = "No";
                        dgv_DataSetUOM.Columns[1].HeaderText = "Cases Per";
                        dgv_DataSetUOM.ReadOnly = false;
                    }
                }
                else
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tLocating the most updated UOM database to backup.\n";
                    try
                    {
                        // The UOM sync compares calendar days with a strict greater-than, so two
                        // files written on the same day are left alone. In the items sync, the
                        // onprem copy wins that tie.
                        if (System.Convert.ToInt32(File.GetLastWriteTime(onpremFolder + "QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")) > System.Convert.ToInt32(File.GetLastWriteTime(tempFolder + "QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")))
                        {
                            File.Copy(onpremFolder + "QC-One_UOM_DB.xlsx", tempFolder + "QC-One_UOM_DB.xlsx", true);
                        }
                        else if (System.Convert.ToInt32(File.GetLastWriteTime(onpremFolder + "QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")) < System.Convert.ToInt32(File.GetLastWriteTime(tempFolder + "QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")))
                        {
                            File.Copy(tempFolder + "QC-One_UOM_DB.xlsx", onpremFolder + "QC-One_UOM_DB.xlsx", true);
                        }
                    }
                    catch
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError backing up file.\n";
                    }                    
                }
                if (cuu == 0) // we havent error out, we havent copy the backup, just load the data.
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tUOM db is available.\n";
                    // Unlike the items read, this read has no try block, so a failing UOM sheet
                    // read propagates out of the load handler.
                    string sheetName2 = "UOM";
                    string pathToExcelFile2 = tempFolder + "QC-One_UOM_DB.xlsx";
                    string connectionString2 = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + pathToExcelFile2 + ";" + "Extended Properties=Excel 12.0;";
                    var connection2 = new OleDbConnection(connectionString2);
                    var adapter2 = new OleDbDataAdapter("Select * From [" + sheetName2 + "$]", connection2);
                    var ds2 = new DataTable();
                    adapter2.Fill(ds2);
                    dgv_DataSetUOM.DataSource = ds2;
                    connection2.Close();
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tUOM db is Loadedd.\n";
                }
                
                // Column counts and headers for the report grids are set only when the credentials
                // loaded; otherwise these grids keep their designer state.
                dg_changelog.ColumnCount = 11;

                // The detail grids get 24 columns, but only indexes 0 to 22 receive header text
                // below, so the last column has none.
                dg_TodayDetails.ColumnCount = 24;
                dg_TomorrowDetails.ColumnCount = 24;
                // Raising the count from 2 to 15 appends columns after the existing para and value
                // columns, whose headers are overwritten next. The credential rows added earlier
                // stay in the grid.
                dg_SalesData.ColumnCount = 15;
                //Set header names
                dg_SalesData.Columns[0].HeaderText = "Sales Order";
                dg_SalesData.Columns[1].HeaderText = "Customer";
                dg_SalesData.Columns[2].HeaderText = "City";
                dg_SalesData.Columns[3].HeaderText = "Appoint. Date";
                dg_SalesData.Columns[4].HeaderText = "Appoint. Time";
                dg_SalesData.Columns[5].HeaderText = "Completely Shipped";
                dg_SalesData.Columns[6].HeaderText = "Item No";
                dg_SalesData.Columns[7].HeaderText = "Quantity";
                dg_SalesData.Columns[8].HeaderText = "Outstanding Qty";
                dg_SalesData.Columns[9].HeaderText = "Location Code";
                dg_SalesData.Columns[10].HeaderText = "Description";
                dg_SalesData.Columns[11].HeaderText = "Campaign";

                dg_SalesData.Columns[12].HeaderText = "Total Outstanding Order Qty";
                dg_SalesData.Columns[13].HeaderText = "Total Order Qty";
                dg_SalesData.Columns[14].HeaderText = "Outstanding % of Full Order";

                // Both summary grids share the same 14-column layout. Cases, gross weight and
                // pallets are each split into CA, US and combined columns, with the load number
                // last.
                dg_TodaySummary.ColumnCount = 14;
                //Set header names
                dg_TodaySummary.Columns[0].HeaderText = "No";
                dg_TodaySummary.Columns[1].HeaderText = "Campaign";
                dg_TodaySummary.Columns[2].HeaderText = "Customer";
                dg_TodaySummary.Columns[3].HeaderText = "Ship to City";
                dg_TodaySummary.Columns[4].HeaderText = "Cases Shipped from CA";
                dg_TodaySummary.Columns[5].HeaderText = "Cases Shipped from US";
                dg_TodaySummary.Columns[6].HeaderText = "Quantity";
                dg_TodaySummary.Columns[7].HeaderText = "Line Gross Weight from CA";
                dg_TodaySummary.Columns[8].HeaderText = "Line Gross Weight from US";
                dg_TodaySummary.Columns[9].HeaderText = "Line Gross Weight from ALL";
                dg_TodaySummary.Columns[10].HeaderText = "Pallets from CA";
                dg_TodaySummary.Columns[11].HeaderText = "Pallets from US";
                dg_TodaySummary.Columns[12].HeaderText = "Pallets from ALL";
                dg_TodaySummary.Columns[13].HeaderText = "Load No";
        
                dg_TomorrowSummary.ColumnCount = 14;
                //Set header names
                dg_TomorrowSummary.Columns[0].HeaderText = "No";
                dg_TomorrowSummary.Columns[1].HeaderText = "Campaign";
                dg_TomorrowSummary.Columns[2].HeaderText = "Customer";
                dg_TomorrowSummary.Columns[3].HeaderText = "Ship to City";
                dg_TomorrowSummary.Columns[4].HeaderText = "Cases Shipped from CA";
                dg_TomorrowSummary.Columns[5].HeaderText = "Cases Shipped from US";
                dg_TomorrowSummary.Columns[6].HeaderText = "Quantity";
                dg_TomorrowSummary.Columns[7].HeaderText = "Line Gross Weight from CA";
                dg_TomorrowSummary.Columns[8].HeaderText = "Line Gross Weight from US";
                dg_TomorrowSummary.Columns[9].HeaderText = "Line Gross Weight from ALL";
                dg_TomorrowSummary.Columns[10].HeaderText = "Pallets from CA";
                dg_TomorrowSummary.Columns[11].HeaderText = "Pallets from US";
                dg_TomorrowSummary.Columns[12].HeaderText = "Pallets from ALL";
                dg_TomorrowSummary.Columns[13].HeaderText = "Load No";

                //Set header names
                dg_TodayDetails.Columns[0].HeaderText = "No";
                dg_TodayDetails.Columns[1].HeaderText = "Campaign";
                dg_TodayDetails.Columns[2].HeaderText = "Customer";
                dg_TodayDetails.Columns[3].HeaderText = "Ship to City";
                dg_TodayDetails.Columns[4].HeaderText = "Location Code";
                dg_TodayDetails.Columns[5].HeaderText = "Appoint Date";
                dg_TodayDetails.Columns[6].HeaderText = "Agent";
                dg_TodayDetails.Columns[7].HeaderText = "Shipment Date";
                dg_TodayDetails.Columns[8].HeaderText = "Appoint Time";
                dg_TodayDetails.Columns[9].HeaderText = "Load No";
                dg_TodayDetails.Columns[10].HeaderText = "Item No";
                dg_TodayDetails.Columns[11].HeaderText = "Description";
                dg_TodayDetails.Columns[12].HeaderText = "Gross Weight";
                dg_TodayDetails.Columns[13].HeaderText = "Cases per Pallet";
                dg_TodayDetails.Columns[14].HeaderText = "Cases Shipped from CA";
                dg_TodayDetails.Columns[15].HeaderText = "Cases Shipped from US";
                dg_TodayDetails.Columns[16].HeaderText = "Quantity";
                dg_TodayDetails.Columns[17].HeaderText = "Line Gross Weight from CA";
                dg_TodayDetails.Columns[18].HeaderText = "Line Gross Weight from US";
                dg_TodayDetails.Columns[19].HeaderText = "Line Gross Weight from ALL";
                dg_TodayDetails.Columns[20].HeaderText = "Pallets from CA";
                dg_TodayDetails.Columns[21].HeaderText = "Pallets from US";
                dg_TodayDetails.Columns[22].HeaderText = "Pallets from ALL";

                //Set header names
                dg_TomorrowDetails.Columns[0].HeaderText = "No";
                dg_TomorrowDetails.Columns[1].HeaderText = "Campaign";
                dg_TomorrowDetails.Columns[2].HeaderText = "Customer";
                dg_TomorrowDetails.Columns[3].HeaderText = "Ship to City";
                dg_TomorrowDetails.Columns[4].HeaderText = "Location Code";
                dg_TomorrowDetails.Columns[5].HeaderText = "Appoint Date";
                dg_TomorrowDetails.Columns[6].HeaderText = "Agent";
                dg_TomorrowDetails.Columns[7].HeaderText = "Shipment Date";
                dg_TomorrowDetails.Columns[8].HeaderText = "Appoint Time";
                dg_TomorrowDetails.Columns[9].HeaderText = "Load No";
                dg_TomorrowDetails.Columns[10].HeaderText = "Item No";
                dg_TomorrowDetails.Columns[11].HeaderText = "Description";
                dg_TomorrowDetails.Columns[12].HeaderText = "Gross Weight";
                dg_TomorrowDetails.Columns[13].HeaderText = "Cases per Pallet";
                dg_TomorrowDetails.Columns[14].HeaderText = "Cases Shipped from CA";
                dg_TomorrowDetails.Columns[15].HeaderText = "Cases Shipped from US";
                dg_TomorrowDetails.Columns[16].HeaderText = "Quantity";
                dg_TomorrowDetails.Columns[17].HeaderText = "Line Gross Weight from CA";
                dg_TomorrowDetails.Columns[18].HeaderText = "Line Gross Weight from US";
                dg_TomorrowDetails.Columns[19].HeaderText = "Line Gross Weight from ALL";
                dg_TomorrowDetails.Columns[20].HeaderText = "Pallets from CA";
                dg_TomorrowDetails.Columns[21].HeaderText = "Pallets from US";
                dg_TomorrowDetails.Columns[22].HeaderText = "Pallets from ALL";

            }

            // Runs whether or not the credentials check passed, after the last log entry has been
            // written. The pages are detached from the tab control, so their log and dataset grids
            // are no longer shown as tabs.
            tab_Main.TabPages.Remove(tab_admin);
            tab_Main.TabPages.Remove(tab_datasets);
        }

        /// <summary>
        /// Performs the same two steps whether the box was just checked or unchecked. Every change
        /// hides gro_Email and enables bu_SalesEmail.
        /// </summary>
        private void ch_TEST_CheckedChanged(object sender, EventArgs e)
        {
            gro_Email.Visible = false;
            bu_SalesEmail.Enabled = true;
        }
    }
}
