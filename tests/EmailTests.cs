using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace DailyReport_Updater.Tests
{
    public class EmailTests
    {
        [Fact]
        public void RecipientsComeFromTheShownNoticesSavedListOrTheTestAddress()
        {
            Home.Prepare();
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    form.Open("tab_salesorders");
                    ListBox recipients = form.Get<ListBox>("li_SalesEmail");
                    GroupBox group = form.Get<GroupBox>("gro_Email");
                    Button email = form.Get<Button>("bu_SalesEmail");

                    form.Choose("ra_SalesFarms");
                    form.Press("bu_SalesEmail");
                    Assert.Equal(new[] { "farms.phases@mail.example", "farm.shipping@mail.example" }, recipients.Items.Cast<string>());
                    Assert.True(group.Visible);
                    Assert.False(email.Enabled);

                    // Test mode hides the group and enables the button again; with it on,
                    // ra_SalesCAN lists only the test address.
                    form.Get<CheckBox>("ch_TEST").Checked = true;
                    Application.DoEvents();
                    Assert.False(group.Visible);
                    Assert.True(email.Enabled);

                    form.Choose("ra_SalesCAN");
                    form.Press("bu_SalesEmail");
                    Assert.Equal(new[] { "report.tester@mail.example" }, recipients.Items.Cast<string>());
                    Assert.True(group.Visible);

                    // A saved list of one address, and one of more than 21.
                    form.Get<CheckBox>("ch_TEST").Checked = false;
                    // Twenty-three addresses, two more than 21, each quoted and joined with commas
                    // as the setting holds them.
                    string[] many = Enumerable.Range(1, 23).Select(i => "farm" + i + "@mail.example").ToArray();
                    // The settings object lives for the whole test run, so the earlier value is
                    // kept and restored in finally for later tests.
                    string before = Home.Setting("outstandingPH", "\"solo@mail.example\"");
                    try
                    {
                        form.Choose("ra_SalesFarms");
                        form.Press("bu_SalesEmail");
                        Assert.Equal(new[] { "solo@mail.example" }, recipients.Items.Cast<string>());

                        Home.Setting("outstandingPH", string.Join(",", many.Select(m => "\"" + m + "\"")));
                        // Toggling test mode resets the group and the button, and choosing
                        // ra_SalesCAN first lets ra_SalesFarms change state again, since checking
                        // a radio that is already checked raises no change.
                        form.Get<CheckBox>("ch_TEST").Checked = true;
                        form.Get<CheckBox>("ch_TEST").Checked = false;
                        form.Choose("ra_SalesCAN");
                        form.Choose("ra_SalesFarms");
                        form.Press("bu_SalesEmail");
                        Assert.Equal(many, recipients.Items.Cast<string>());
                    }
                    finally
                    {
                        Home.Setting("outstandingPH", before);
                    }
                }
            });
        }

        [Fact]
        public void ChangeLogMailGoesToTheTesterInTestModeOtherwiseToManagerAndTester()
        {
            Home.Prepare();
            // Twelve 38-character paragraphs inside 45 characters of frame make a 501-character
            // report, longer than the 356 characters tried first.
            string report = "<HTML><BODY><h1>Change Log</h1>" + string.Concat(Enumerable.Repeat("<p>SO-2001 Quantity 100 &rarr; 160</p>", 12)) + "</BODY></HTML>";
            Ui.Run(() =>
            {
                using (Form1 form = Program.Start())
                {
                    form.Open("tab_changelog");
                    RichTextBox log = form.Get<RichTextBox>("ri_Changelog");
                    CheckBox test = form.Get<CheckBox>("ch_TEST");

                    // A log of 356 plain characters sends nothing: the outbox is either never made
                    // or stays empty.
                    log.Text = new string('x', 356);
                    form.Press("button1");
                    Assert.False(Directory.Exists(Home.Outbox) && Directory.GetFiles(Home.Outbox).Any());

                    log.Text = report;
                    test.Checked = true;
                    form.Press("button1");
                    var sent = Directory.GetFiles(Home.Outbox, "*.eml");
                    Assert.Single(sent);
                    string message = File.ReadAllText(sent[0]);
                    // In multiline mode $ matches before \n, so \r? lets a header match whether
                    // lines end in CRLF or LF.
                    Assert.Matches(new Regex(@"^To: report\.tester@mail\.example\r?$", RegexOptions.Multiline), message);
                    Assert.Matches(new Regex(@"^Subject: Change Logs\r?$", RegexOptions.Multiline), message);
                    Assert.Matches(new Regex(@"^X-Priority: 1\r?$", RegexOptions.Multiline), message);
                    Assert.Contains("text/html", message);
                    Assert.Contains(report, Body(message));
                    // Deleting the message lets the next check see only the mail of the next
                    // press.
                    File.Delete(sent[0]);

                    test.Checked = false;
                    form.Press("button1");
                    sent = Directory.GetFiles(Home.Outbox, "*.eml");
                    Assert.Single(sent);
                    Assert.Matches(new Regex(@"^To: report\.manager@mail\.example, report\.tester@mail\.example\r?$", RegexOptions.Multiline), File.ReadAllText(sent[0]));
                }
            });
        }

        /// <summary>The message body, decoded from its transfer encoding.</summary>
        private static string Body(string message)
        {
            // Headers end at the first blank line; any blank lines within the body are joined back
            // in.
            string[] parts = Regex.Split(message, @"\r?\n\r?\n", RegexOptions.None);
            string head = parts[0], body = string.Join("\n\n", parts.Skip(1));
            if (Regex.IsMatch(head, "Content-Transfer-Encoding: base64", RegexOptions.IgnoreCase))
            {
                // Base64 lines are broken with whitespace, which is stripped before the bytes are
                // decoded as UTF-8.
                return Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, @"\s", "")));
            }
            if (Regex.IsMatch(head, "Content-Transfer-Encoding: quoted-printable", RegexOptions.IgnoreCase))
            {
                // Soft line breaks go first; each =XX escape then becomes the char of byte XX, and
                // casting every char back to a byte rebuilds the UTF-8 bytes, so a character
                // spread over several escapes decodes as one.
                body = Regex.Replace(body, @"=\r?\n", "");
                return Encoding.UTF8.GetString(Regex.Replace(body, "=([0-9A-F]{2})", m => ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString())
                    .Select(c => (byte)c).ToArray());
            }
            // Any other transfer encoding leaves the body as written.
            return body;
        }
    }
}
