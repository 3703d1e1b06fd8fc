/*
 * Event handlers and clipboard helpers for a Windows Forms form, split across partial class files
 * and working only through the form's controls. Four helpers each select every cell of one report
 * grid and copy that selection to the clipboard. Six radio-button handlers each switch the sales
 * area to one view. Each one clears the email list and hides its group, bolds its own button and
 * sets the other five to regular, then shows one web browser and hides the other five. When the
 * HTML editor menu item is checked, it also shows the paired rich text box and the refresh button.
 * Seven more handlers each show one of seven data grids and hide the rest. Every handler sets the
 * full set of flags it manages outright, so the result does not depend on which view was shown
 * before.
 */
using System;
using System.Windows.Forms;

using System.Drawing;


using Application = System.Windows.Forms.Application;
using NAV2DAILY_Updater;
using RestSharp;

namespace DailyReport_Updater
{
    public partial class Form1 : Form, NAV2DAILY_Updater.INAV2DAILY_Updatable
    {
        #region DailyReport
        /// <summary>
        /// Copies the whole of dg_TodayDetails to the clipboard in the grid's clipboard format,
        /// which is the data that GetClipboardContent builds from the selected cells under the
        /// grid's copy settings.
        /// </summary>
        private void copyAlltoClipboard()
        {
            // Selecting everything first makes the copy cover the full grid rather than only the
            // cells the user had highlighted. The selection stays in place afterward, so the user
            // sees every cell highlighted once the copy is done.
            dg_TodayDetails.SelectAll();
            // GetClipboardContent reads only the current selection, which is why SelectAll must
            // run first.
            DataObject dataObj = dg_TodayDetails.GetClipboardContent();
            // GetClipboardContent returns null when nothing is selected, for example on an empty
            // grid. In that case the clipboard is left untouched, and its previous content
            // remains.
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Same select-all-and-copy steps as copyAlltoClipboard, applied to dg_TodaySummary.
        /// </summary>
        private void copyAlltoClipboard2()
        {
            dg_TodaySummary.SelectAll();
            // A null result from an empty summary grid skips the clipboard write below, just as in
            // the details version.
            DataObject dataObj = dg_TodaySummary.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Same select-all-and-copy steps, applied to dg_TomorrowDetails.
        /// </summary>
        private void copyAlltoClipboard3()
        {
            dg_TomorrowDetails.SelectAll();
            DataObject dataObj = dg_TomorrowDetails.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Same select-all-and-copy steps, applied to dg_TomorrowSummary.
        /// </summary>
        private void copyAlltoClipboard4()
        {
            dg_TomorrowSummary.SelectAll();
            DataObject dataObj = dg_TomorrowSummary.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }
        #endregion

        #region Sales_Form
        /// <summary>
        /// Switches the sales area to the view for ra_SalesCAN, which is webBrowserSA, with
        /// ri_SalesCAN as its editor. The handler does not read the sender's Checked value, so it
        /// runs the same steps whenever the button's checked state changes in either direction. The
        /// five sibling handlers below follow the same pattern and differ only in which button is
        /// bolded and which browser and rich text box pair is shown.
        /// </summary>
        private void ra_SalesCAN_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the email list and hiding its group stops addresses gathered for the
            // previous view from carrying over into this one.
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;

            // Font is immutable, so restyling needs a new Font built from the current one with the
            // same family and size. Bold marks the selected view, and every other button is reset
            // to Regular, so only one label stays bold whichever button was bold before.
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Bold);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            // In HTML editor mode, the rich text box for the selected view is shown along with its
            // browser, and the refresh button becomes available. Otherwise only the browser is
            // shown.
            if (context_MenuHTMLEditor.Checked)
            {
                // The refresh button is visible only in editor mode; the else branch hides it.
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                // Both branches set all twelve browser and rich text flags, so any pair left
                // visible by an earlier view is hidden here.
                webBrowserSA.Visible = true;
                ri_SalesCAN.Visible = true;
            }
            else
            {
                // Outside editor mode, every rich text box is hidden, including ri_SalesCAN,
                // leaving webBrowserSA as the only visible view.
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = true;
                ri_SalesCAN.Visible = false;
            }
            // Enabled in both branches, so the email button becomes usable once any sales view has
            // been picked.
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// Same steps as ra_SalesCAN_CheckedChanged, but ra_SalesUSA is bolded and webBrowserDC is
        /// shown, with ri_SalesUSA added in editor mode.
        /// </summary>
        private void radioButtonDC_CheckedChanged(object sender, EventArgs e)
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;

            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Bold);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            if (context_MenuHTMLEditor.Checked)
            {
                // The editor-mode pairing here is webBrowserDC with ri_SalesUSA.
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = true;
                ri_SalesUSA.Visible = true;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = true;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// Same steps, but ra_SalesFarms is bolded and webBrowserPH is shown, with ri_SalesFarms
        /// added in editor mode.
        /// </summary>
        private void radioButtonPH_CheckedChanged(object sender, EventArgs e)
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;

            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Bold);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            if (context_MenuHTMLEditor.Checked)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                // The editor-mode pairing here is webBrowserPH with ri_SalesFarms.
                webBrowserPH.Visible = true;
                ri_SalesFarms.Visible = true;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = true;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// Same steps, but ra_SalesRedirect is bolded and webBrowserRE is shown, with
        /// ri_SalesRedirects added in editor mode.
        /// </summary>
        private void ra_SalesRedirect_CheckedChanged(object sender, EventArgs e)
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;

            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Bold);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            if (context_MenuHTMLEditor.Checked)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                // The editor-mode pairing here is webBrowserRE with ri_SalesRedirects.
                webBrowserRE.Visible = true;
                ri_SalesRedirects.Visible = true;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = true;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// Same steps, but ra_SalesCorrections is bolded and webBrowserAR is shown, with
        /// ri_SalesCorrections added in editor mode.
        /// </summary>
        private void ra_SalesCorrections_CheckedChanged(object sender, EventArgs e)
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;

            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Bold);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            if (context_MenuHTMLEditor.Checked)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                // The editor-mode pairing here is webBrowserAR with ri_SalesCorrections.
                webBrowserAR.Visible = true;
                ri_SalesCorrections.Visible = true;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = true;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// Same steps, but ra_SalesCancellations is bolded and webBrowserCA is shown, with
        /// ri_SalesCancellations added in editor mode.
        /// </summary>
        private void ra_SalesCancellations_CheckedChanged(object sender, EventArgs e)
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;

            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Bold);
            if (context_MenuHTMLEditor.Checked)
            {
                bu_SalesHTMLrefresh.Visible = true;
                // The editor-mode pairing here is webBrowserCA with ri_SalesCancellations.
                webBrowserCA.Visible = true;
                ri_SalesCancellations.Visible = true;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = true;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// Shows dg_SalesData alone among the seven grids. Each of the seven grid handlers assigns
        /// all seven Visible flags, so exactly one grid ends up visible no matter which grid was
        /// showing before. The handler ignores the sender's Checked value, like the sales handlers
        /// above.
        /// </summary>
        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = true;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;

            // The four daily report grids, the ones the clipboard helpers copy from, are hidden
            // together with the other two grids.
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_changelog alone among the seven grids.
        /// </summary>
        private void radioButtonD2_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = true;
            dg_changelogfiltered.Visible = false;

            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_changelogfiltered alone among the seven grids.
        /// </summary>
        private void radioButtonD3_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = true;

            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_TodayDetails alone, the grid that copyAlltoClipboard copies from.
        /// </summary>
        private void radioButtonD4_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;

            dg_TodayDetails.Visible = true;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_TodaySummary alone, the grid that copyAlltoClipboard2 copies from.
        /// </summary>
        private void radioButtonD5_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;

            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = true;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_TomorrowDetails alone, the grid that copyAlltoClipboard3 copies from.
        /// </summary>
        private void radioButtonD6_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;

            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = true;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_TomorrowSummary alone, the grid that copyAlltoClipboard4 copies from.
        /// </summary>
        private void radioButtonD7_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;

            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = true;
        }
        #endregion
    }
}
