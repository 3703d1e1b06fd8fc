using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DailyReport_Updater;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DailyReport_Updater.Tests
{
    /// <summary>
    /// Runs every test body on one long-lived UI thread, as the program runs on its own.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(5)))
                {
                    throw new TimeoutException("The UI thread did not finish the test.");
                }
            }
            failure?.Throw();
        }

        /// <summary>Lets the form handle its messages until the condition holds.</summary>
        public static void Pump(Func<bool> until, double seconds = 20)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!until())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    throw new TimeoutException("Condition not reached in " + seconds + " s.");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(double seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            Pump(() => clock.Elapsed.TotalSeconds >= seconds, seconds + 5);
        }
    }

    /// <summary>
    /// The test run's home (test.runsettings sets HOME, which Mono reads once): the program's
    /// "Daily Email" folder and the stand-in Outlook's outbox live there.
    /// </summary>
    internal static class Home
    {
        public static readonly string Root = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static readonly string DailyEmail = Path.Combine(Root, "Daily Email");
        public static readonly string Outbox = Path.Combine(Root, "Outbox");
        public static readonly string Repository = FindRepository();

        private static string FindRepository()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "workbooks")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return folder;
        }

        /// <summary>Empties the home, then copies in the named sample workbooks.</summary>
        public static void Prepare(params string[] workbooks)
        {
            foreach (string folder in new[] { DailyEmail, Outbox })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            Directory.CreateDirectory(DailyEmail);
            foreach (string workbook in workbooks)
            {
                File.Copy(Path.Combine(Repository, "stubs", "workbooks", workbook), Path.Combine(DailyEmail, workbook));
            }
        }

        /// <summary>A copy of the sample ERP data with each text put in after its anchor.</summary>
        public static string SampleWith(params string[] anchorThenText)
        {
            string data = File.ReadAllText(Path.Combine(Repository, "stubs", "nav", "sample.json"));
            for (int i = 0; i < anchorThenText.Length; i += 2)
            {
                Assert.Contains(anchorThenText[i], data);
                data = data.Replace(anchorThenText[i], anchorThenText[i] + anchorThenText[i + 1]);
            }
            string path = Path.Combine(Root, "erp-data.json");
            File.WriteAllText(path, data);
            return path;
        }

        /// <summary>
        /// Sets one of the program's settings for this run, as a .config file would, and returns
        /// the value it had.
        /// </summary>
        public static string Setting(string name, string value)
        {
            object settings = typeof(Form1).Assembly.GetType("DailyReport_Updater.Properties.Settings").GetProperty("Default").GetValue(null);
            PropertyInfo item = settings.GetType().GetProperty("Item", new[] { typeof(string) });
            string before = (string)item.GetValue(settings, new object[] { name });
            item.SetValue(settings, value, new object[] { name });
            return before;
        }

        public static readonly string[] AllWorkbooks = { "QC-One_Creditials_DB.xlsx", "QC-One_Items_DB.xlsx", "QC-One_UOM_DB.xlsx" };
    }

    /// <summary>A stand-in server from stubs/, running for the life of this object.</summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;
        public readonly List<string> Log = new List<string>();

        public StandIn(string script, int port, params string[] arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(Home.Repository, "stubs", script) + "\" " + string.Join(" ", arguments.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            process = Process.Start(start);
            process.ErrorDataReceived += (sender, e) => { lock (Log) { if (e.Data != null) Log.Add(e.Data); } };
            process.OutputDataReceived += (sender, e) => { lock (Log) { if (e.Data != null) Log.Add(e.Data); } };
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
            // Each stand-in prints one line once it listens; one that cannot bind its port exits.
            Stopwatch clock = Stopwatch.StartNew();
            while (!Logged(" on https://127.0.0.1:" + port))
            {
                if (process.HasExited || clock.Elapsed.TotalSeconds > 15)
                {
                    throw new InvalidOperationException(script + " did not start: " + string.Join("\n", Log));
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>The ERP stand-in on the sample data, or on a data file in the arguments.</summary>
        public static StandIn Erp(params string[] arguments)
        {
            string data = arguments.FirstOrDefault(a => a.EndsWith(".json")) ?? Path.Combine(Home.Repository, "stubs", "nav", "sample.json");
            return new StandIn(Path.Combine("nav", "server.py"), 7448, new[] { data, "--quiet" }.Concat(arguments.Where(a => a != data)).ToArray());
        }

        public bool Logged(string text)
        {
            lock (Log)
            {
                return Log.Any(line => line.Contains(text));
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
            process.Dispose();
        }
    }

    /// <summary>
    /// Answers the program's message boxes as a user would: a timer on the UI thread notes each
    /// one's text and presses the chosen button.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly string answer;
        public readonly List<string> Seen = new List<string>();

        public Dialogs(string answer = "OK")
        {
            this.answer = answer;
            timer.Tick += (sender, e) => Answer();
            timer.Start();
        }

        private void Answer()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1) && f.Visible).ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Seen.Add(text != null ? (string)text.GetValue(box) : box.Text);
                List<Button> buttons = box.Controls.OfType<Button>().ToList();
                (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? buttons.First()).PerformClick();
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    internal static class Program
    {
        /// <summary>Creates and shows the real form, which runs Form1_Load.</summary>
        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Ui.Pump(() => form.Visible);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Starts the program on the sample workbooks and the ERP stand-in's sample data, and
        /// answers its message boxes with OK while the test runs.
        /// </summary>
        public static void WithSampleData(string[] erpArguments, Action<Form1, Dialogs> test)
        {
            Home.Prepare(Home.AllWorkbooks);
            using (StandIn.Erp(erpArguments))
            {
                Ui.Run(() =>
                {
                    using (Dialogs dialogs = new Dialogs())
                    using (Form1 form = Start())
                    {
                        test(form, dialogs);
                    }
                });
            }
        }

        public static T Get<T>(this Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Open(this Form1 form, string tab)
        {
            TabControl tabs = form.Get<TabControl>("tab_Main");
            tabs.SelectedTab = form.Get<TabPage>(tab);
            Application.DoEvents();
        }

        public static void Press(this Form1 form, string button)
        {
            form.Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public static void Choose(this Form1 form, string radio)
        {
            form.Get<RadioButton>(radio).Checked = true;
            Application.DoEvents();
        }

        /// <summary>The grid's rows without the empty new row, each as its cells' text.</summary>
        public static List<string[]> Rows(this Form1 form, string grid)
        {
            return form.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
        }

        /// <summary>Which of the named controls are shown.</summary>
        public static string[] Visible(this Form1 form, params string[] controls)
        {
            return controls.Where(c => form.Get<Control>(c).Visible).ToArray();
        }
    }
}
