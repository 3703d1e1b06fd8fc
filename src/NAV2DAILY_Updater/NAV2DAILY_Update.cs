using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace NAV2DAILY_Updater
{
    /// <summary>
    /// Updates an application from the manifest at its UpdateXmlLocation, which in its plainest
    /// form reads:
    /// &lt;update appId="DailyReport_Updater"&gt;&lt;version&gt;1.0.1.0&lt;/version&gt;&lt;url&gt;https://…/DailyReport_Updater.exe&lt;/url&gt;&lt;md5&gt;…&lt;/md5&gt;&lt;description&gt;…&lt;/description&gt;&lt;/update&gt;
    /// </summary>
    public class NAV2DAILY_Update
    {
        private readonly INAV2DAILY_Updatable applicationInfo;

        public NAV2DAILY_Update(INAV2DAILY_Updatable applicationInfo)
        {
            this.applicationInfo = applicationInfo;
        }

        /// <summary>
        /// Reads the manifest off the UI thread, so the form goes on loading. When it names this
        /// application with a newer version, the user is asked on the UI thread; nothing is shown
        /// when the manifest can't be read, names another application or is not newer.
        /// </summary>
        public void DoUpdate()
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                XElement update;
                Version newVersion;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        update = XElement.Parse(client.DownloadString(applicationInfo.UpdateXmlLocation));
                    }
                    if ((string)update.Attribute("appId") != applicationInfo.ApplicationID)
                    {
                        return;
                    }
                    newVersion = new Version(update.Element("version").Value.Trim());
                }
                catch (Exception)
                {
                    // No manifest, or not one of ours: there is nothing to offer.
                    return;
                }

                if (newVersion <= applicationInfo.ApplicationAssembly.GetName().Version)
                {
                    return;
                }

                try
                {
                    applicationInfo.Context.BeginInvoke((MethodInvoker)(() => AskAndUpdate(update, newVersion)));
                }
                catch (InvalidOperationException)
                {
                    // The form was closed while the manifest was read.
                }
            });
        }

        private void AskAndUpdate(XElement update, Version newVersion)
        {
            Form context = applicationInfo.Context;
            string title = applicationInfo.ApplicationName + " Update";
            string question = "A new version of " + applicationInfo.ApplicationName + " is available.\n\n" +
                "Current version: " + applicationInfo.ApplicationAssembly.GetName().Version + "\n" +
                "New version: " + newVersion + "\n\n" +
                (string)update.Element("description") + "\n\nDo you want to update now?";
            if (MessageBox.Show(context, question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            byte[] file;
            try
            {
                using (WebClient client = new WebClient())
                {
                    file = client.DownloadData(update.Element("url").Value.Trim());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(context, "The update could not be downloaded:\n" + ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string md5;
            using (MD5 hasher = MD5.Create())
            {
                md5 = BitConverter.ToString(hasher.ComputeHash(file)).Replace("-", "");
            }
            if (!string.Equals(md5, ((string)update.Element("md5") ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(context, "The downloaded update is damaged (its MD5 does not match); nothing was changed.", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The running file can be renamed but not overwritten, so it steps aside for the new one.
            string location = applicationInfo.ApplicationAssembly.Location;
            File.WriteAllBytes(location + ".new", file);
            File.Delete(location + ".old");
            File.Move(location, location + ".old");
            File.Move(location + ".new", location);

            try
            {
                Process.Start(location);
            }
            catch (Exception ex)
            {
                MessageBox.Show(context, "The update is installed but could not be started:\n" + ex.Message + "\nStart " + applicationInfo.ApplicationName + " again.", title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            context.Close();
        }
    }
}
