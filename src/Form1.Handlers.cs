/*
 * Event handlers for a Windows Forms window. They mail the changelog text through Outlook, switch
 * which grid or browser view is shown on the changelog, loads and sales pages, and reveal HTML
 * editors whose text can be pushed back into the browsers. They also add admin tabs once a typed
 * code matches a setting, and start an update. The handlers share no fields of their own; the
 * Visible flags of the controls act as shared state. For example, the editor toggles read which
 * browser the radio-button handlers last made visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RestSharp;

namespace DailyReport_Updater
{
    public partial class Form1 : Form, NAV2DAILY_Updater.INAV2DAILY_Updatable
    {
        /// <summary>
        /// Builds and sends one high-importance Outlook mail whose HTML body is the changelog box's
        /// text. The test checkbox only decides the recipients: test mode sends to the single
        /// tester address, otherwise to both addresses in the array. If the text is too short, no
        /// mail is sent and the user gets no message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (ch_TEST.Checked == true)
            {
                // Mail goes out only when the text is longer than 356 characters. A changelog of
                // exactly 356 characters sends nothing; one of 357 is sent.
                if (ri_Changelog.TextLength > 356)
                {
                    Microsoft.Office.Interop.Outlook.Application outlook = new Microsoft.Office.Interop.Outlook.Application();
                    Microsoft.Office.Interop.Outlook.NameSpace ns = outlook.GetNamespace("mapi");
                    // Logon passes Missing for profile and password, with ShowDialog and
                    // NewSession both true. Outlook may therefore prompt for a profile when none
                    // is chosen.
                    ns.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);

                    //create email item
                    Microsoft.Office.Interop.Outlook.MailItem message = (Microsoft.Office.Interop.Outlook.MailItem)outlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    //send email with high importance
                    message.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh;
                    //compose email
                    message.Subject = "Change Logs";
                    // The box's raw text becomes HTMLBody, so it is read as HTML markup. Plain
                    // text with line breaks arrives as one run of text unless it carries tags.
                    message.HTMLBody = ri_Changelog.Text;

                    //Enter recepient's email  
                    Microsoft.Office.Interop.Outlook.Recipients recipients = message.Recipients;
                    Microsoft.Office.Interop.Outlook.Recipient recipient = recipients.Add("report.tester@mail.example");
                    // The result of Resolve is not checked, so Send is attempted even if the
                    // address does not resolve.
                    recipient.Resolve();
                    //send mail  
                    message.Send();

                    //cleanup
                    ns.Logoff();
                    // Only the local references are dropped after logging off. The Outlook objects
                    // are not released explicitly here.
                    recipient = null;
                    recipients = null;
                    message = null;
                    ns = null;
                    outlook = null;
                }
            }
            else
            {
                if (ri_Changelog.TextLength > 356)
                {
                    Microsoft.Office.Interop.Outlook.Application outlook = new Microsoft.Office.Interop.Outlook.Application();
                    Microsoft.Office.Interop.Outlook.NameSpace ns = outlook.GetNamespace("mapi");
                    ns.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);

                    //create email item
                    Microsoft.Office.Interop.Outlook.MailItem message = (Microsoft.Office.Interop.Outlook.MailItem)outlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    //send email with high importance
                    message.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh;
                    //compose email
                    message.Subject = "Change Logs";
                    message.HTMLBody = ri_Changelog.Text;

                    //Enter recepient's email  
                    Microsoft.Office.Interop.Outlook.Recipients recipients = message.Recipients;
                    // Declared outside the loop so the same variable holds each added recipient in
                    // turn; after the loop it refers to the last one.
                    Microsoft.Office.Interop.Outlook.Recipient recipient = null;
                    //add multiple recepients
                    String[] emailAddresses = { "report.manager@mail.example", "report.tester@mail.example" };

                    // Each address is added and resolved on its own; all end up on the same
                    // message before the single Send below.
                    foreach (string email1 in emailAddresses)
                    {
                        recipient = recipients.Add(email1);
                        recipient.Resolve();
                    }

                    //send mail  
                    message.Send();

                    //cleanup
                    ns.Logoff();
                    recipient = null;
                    recipients = null;
                    message = null;
                    ns = null;
                    outlook = null;
                }
            }
        }

        /// <summary>
        /// Shows the extra filter box only when the change type "ALL" is selected. Both branches
        /// clear the box, so any change of selection throws away text typed earlier.
        /// </summary>
        private void co_ChangeLogChangeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (co_ChangeLogChangeType.Text == "ALL")
            {
                textBox1.Visible = true;
                textBox1.Text = "";
            }
            else
            {
                textBox1.Visible = false;
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button being checked and for the one being cleared. The
        /// Checked guard makes only the newly selected button swap the grid and the browser.
        /// </summary>
        private void rad_ChangeLogDataSet_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_ChangeLogDataSet.Checked == true)
            {
                dg_changelogfiltered.Visible = true;
                webBrowserChangelog.Visible = false;
            }
        }

        private void rad_ChangelogReport_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_ChangelogReport.Checked == true)
            {
                dg_changelogfiltered.Visible = false;
                webBrowserChangelog.Visible = true;
            }
        }

        private void webBrowserChangelog_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void dg_changelog_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Each loads radio handler shows exactly one of the five views (report browser or one of
        /// four grids) and hides the other four. It then bolds its own label and sets the rest to
        /// regular, so the bold label marks the current view.
        /// </summary>
        private void ra_LoadsReport_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsReport.Checked == true)
            {
                webBrowserLoads.Visible = true;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = false;  

                // A new Font is made from the current one because a Font's style cannot be changed
                // in place.
                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Bold);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);
            }
        }

        private void ra_LoadsTodaySummary_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTodaySummary.Checked == true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = true;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = false;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Bold);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);
            }
        }

        private void ra_LoadsTodayDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTodayDetails.Checked == true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = true;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = false;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Bold);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);
            }
        }

        private void ra_LoadsTomSummary_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTomSummary.Checked == true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = true;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Bold);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);
            }
        }

        private void ra_LoadsTomDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTomDetails.Checked == true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = true;
                dg_TomorrowSummary.Visible = false;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Toggles the loads HTML editor by hand-flipping Checked on each click. When turned on,
        /// the editor box appears only if the report browser is the view shown, but the refresh
        /// button always appears. The loads radio handlers never touch the editor box, so it keeps
        /// whatever state this sets.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItem1.Checked == true)
            {
                toolStripMenuItem1.Checked = false;
                ri_Loads.Visible = false;
                bu_LoadsHTMLrefresh.Visible = false;
            }
            else
            {
                toolStripMenuItem1.Checked = true;
                // The editor is only useful beside the rendered report, so it stays hidden while a
                // grid view is showing.
                if (webBrowserLoads.Visible == true)
                {
                    ri_Loads.Visible = true;
                }
                bu_LoadsHTMLrefresh.Visible = true;
            }
        }

        /// <summary>
        /// Same toggle for the sales page: turning it off hides all six editors and the refresh
        /// button. Turning it on shows only the editor paired with whichever sales browser is
        /// visible.
        /// </summary>
        private void context_MenuHTMLEditor_Click(object sender, EventArgs e)
        {
            if (context_MenuHTMLEditor.Checked == true)
            {
                context_MenuHTMLEditor.Checked = false;
                ri_SalesRedirects.Visible = false;
                ri_SalesCAN.Visible = false;
                ri_SalesCorrections.Visible = false;
                ri_SalesCancellations.Visible = false;
                ri_SalesFarms.Visible = false;
                ri_SalesUSA.Visible = false;
                bu_SalesHTMLrefresh.Visible = false;
            }
            else
            {
                context_MenuHTMLEditor.Checked = true;
                // The chain checks the browsers in a fixed order and the first visible one wins.
                // If none is visible, for example after the data grid was chosen, the editors keep
                // their current visibility.
                if(webBrowserRE.Visible == true)
                {
                    ri_SalesRedirects.Visible = true;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if(webBrowserSA.Visible == true)
                {
                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = true;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if(webBrowserAR.Visible == true)
                {
                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = true;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if(webBrowserCA.Visible == true)
                {
                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = true;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if(webBrowserPH.Visible == true)
                {
                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = true;
                    ri_SalesUSA.Visible = false;
                }
                else if(webBrowserDC.Visible == true)
                {
                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = true;
                }
                // The refresh button is shown even when no editor was made visible above.
                bu_SalesHTMLrefresh.Visible = true;
            }
        }

        /// <summary>
        /// Re-renders the loads report from the editor's text, so edits made in the box appear in
        /// the browser.
        /// </summary>
        private void bu_LoadsHTMLrefresh_Click(object sender, EventArgs e)
        {
            webBrowserLoads.DocumentText = ri_Loads.Text;
        }

        /// <summary>
        /// Pushes all six editors into their browsers at once, whichever one is being shown. An
        /// unchanged editor simply reloads its own text.
        /// </summary>
        private void bu_SalesHTMLrefresh_Click(object sender, EventArgs e)
        {
            webBrowserRE.DocumentText = ri_SalesRedirects.Text;
            webBrowserSA.DocumentText = ri_SalesCAN.Text;
            webBrowserAR.DocumentText = ri_SalesCorrections.Text;
            webBrowserCA.DocumentText = ri_SalesCancellations.Text;
            webBrowserPH.DocumentText = ri_SalesFarms.Text;
            webBrowserDC.DocumentText = ri_SalesUSA.Text;
        }

        /// <summary>
        /// Only reveals the code entry box; the check itself happens in textBox6_TextChanged as the
        /// user types.
        /// </summary>
        private void bu_MainTarget_Click(object sender, EventArgs e)
        {
            {
                textBox6.Visible = true;
            }
        }

        private void la_HEADER_BLACK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the admin and datasets tabs when the typed text equals the adminCode setting.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            // The code word is the adminCode setting, compared case-insensitively on every
            // keystroke; each further change while the text still matches adds the two tabs again.
            if (textBox6.Text.ToUpper() == Properties.Settings.Default.adminCode.ToUpper())
            {
                // TabPages.Add appends, so the two tabs appear after the existing tabs in this
                // order.
                tab_Main.TabPages.Add(tab_admin);
                tab_Main.TabPages.Add(tab_datasets);
            }
        }

        /// <summary>
        /// Has no Checked guard. The sales data grid is shown and all six sales browsers are hidden
        /// whenever this button's state changes, whether it becomes checked or cleared.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = true;
            webBrowserAR.Visible = false;
            webBrowserCA.Visible = false;
            webBrowserDC.Visible = false;
            webBrowserPH.Visible = false;
            webBrowserRE.Visible = false;
            webBrowserSA.Visible = false;
        }

        /// <summary>
        /// Clicking the label hands off to updater.DoUpdate; the form takes no other part in the
        /// update here.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            updater.DoUpdate();
        }

        /// <summary>
        /// Disposes the designer's components container when called from Dispose, not from the
        /// finalizer. base.Dispose must still run in every case so the form's own handle and child
        /// controls are freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
