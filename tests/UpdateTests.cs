/*
 * Runs the self-update check against a local server that serves a folder holding a manifest and a
 * new program file, then checks whether the program file on disk was replaced. The constructor
 * saves the program's bytes and prepares the folder. Each test writes the manifest and calls Run,
 * and Dispose puts the saved bytes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace DailyReport_Updater.Tests
{
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test instance, so tests never share served files.
        /// </summary>
        private readonly string served = Path.Combine(Path.GetTempPath(), "dailyreport-updates-" + Guid.NewGuid().ToString("N"));
        private readonly string program = typeof(Form1).Assembly.Location;
        private readonly byte[] original;
        private readonly byte[] newBuild = Encoding.ASCII.GetBytes("the next build of the program");

        public UpdateTests()
        {
            original = File.ReadAllBytes(program);
            Directory.CreateDirectory(Path.Combine(served, "Repo", "master"));
            File.WriteAllBytes(Path.Combine(served, "Repo", "master", "DailyReport_Updater.exe"), newBuild);
            Home.Prepare();
        }

        /// <summary>
        /// The manifest's md5 is the lowercase hex of the given bytes; passing bytes other than
        /// newBuild makes the downloaded file fail the check.
        /// </summary>
        private void Manifest(string version, byte[] md5Of)
        {
            string md5;
            using (MD5 hasher = MD5.Create())
            {
                md5 = BitConverter.ToString(hasher.ComputeHash(md5Of)).Replace("-", "").ToLowerInvariant();
            }
            File.WriteAllText(Path.Combine(served, "Repo", "master", "updateDAILY.xml"),
                "<update appId=\"DailyReport_Updater\"><version>" + version + "</version>" +
                "<url>https://updates.example/Repo/master/DailyReport_Updater.exe</url><md5>" + md5 + "</md5>" +
                "<description>Faster loads report.</description></update>");
        }

        /// <summary>Starts the program against the served folder and answers what it asks.</summary>
        private Dialogs Run(string answer, Func<StandIn, bool> until)
        {
            Dialogs dialogs = null;
            // The server serves the folder on port 443 and is stopped only after the form and
            // dialogs are gone.
            using (StandIn server = new StandIn(Path.Combine("updates", "server.py"), 443, served))
            {
                Ui.Run(() =>
                {
                    // dialogs is created before Program.Start and returned after disposal, so its
                    // Seen list can still be read by the test.
                    dialogs = new Dialogs(answer);
                    using (Form1 form = Program.Start())
                    {
                        // Pumps messages until the server has logged the awaited request, then
                        // pumps once more so the reply is handled before the form closes.
                        Ui.Pump(() => until(server));
                        Ui.Pump(1);
                    }
                    dialogs.Dispose();
                });
            }
            return dialogs;
        }

        [Fact]
        public void NewerVersionIsAskedForAndYesReplacesTheProgramWithTheCheckedDownload()
        {
            Manifest("9.9.9.9", newBuild);
            Dialogs dialogs = Run("Yes", server => server.Logged("GET /Repo/master/DailyReport_Updater.exe"));

            string question = dialogs.Seen.First();
            Assert.Contains("DailyReport_Updater", question);
            Assert.Contains("1.0.0.0", question);
            Assert.Contains("9.9.9.9", question);
            Assert.Contains("Faster loads report.", question);
            Assert.Equal(newBuild, File.ReadAllBytes(program));
        }

        [Fact]
        public void DownloadWithAnotherMd5ReplacesNothing()
        {
            Manifest("9.9.9.9", Encoding.ASCII.GetBytes("some other build"));
            Dialogs dialogs = Run("Yes", server => server.Logged("GET /Repo/master/DailyReport_Updater.exe"));

            // The first dialog is the update question and the second reports the MD5 mismatch.
            Assert.Equal(2, dialogs.Seen.Count);
            Assert.Contains("MD5", dialogs.Seen[1]);
            Assert.Equal(original, File.ReadAllBytes(program));
        }

        [Fact]
        public void ManifestThatIsNotNewerAsksNothing()
        {
            // An equal version raises no question, so the test waits only for the manifest
            // request.
            Manifest("1.0.0.0", newBuild);
            Dialogs dialogs = Run("Yes", server => server.Logged("GET /Repo/master/updateDAILY.xml"));

            Assert.Empty(dialogs.Seen);
            Assert.Equal(original, File.ReadAllBytes(program));
        }

        public void Dispose()
        {
            // The original is written beside the program and then moved over it, so a full copy
            // exists before the program file is deleted; the .old file and the served folder are
            // removed either way.
            if (!File.ReadAllBytes(program).SequenceEqual(original))
            {
                File.WriteAllBytes(program + ".restore", original);
                File.Delete(program);
                File.Move(program + ".restore", program);
            }
            File.Delete(program + ".old");
            Directory.Delete(served, true);
        }
    }
}
