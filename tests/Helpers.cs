/*
 * Shared test fixture built on UiTest. For each test it starts a fresh service process and a
 * Dialogs answerer, resets the sign-in state and installs a WinForms synchronization context;
 * Dispose closes every open form and stops both. DashboardTest adds opening the dashboard behind a
 * sign-in and faking installed applications through uninstall registry keys. Ui pumps the message
 * loop while a test waits and reaches private fields and methods by reflection. Tests run one at a
 * time, because they share the registry, static settings, PATH and one service port.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using PelvoNor.Common;
using PelvoNor.Forms;
using PelvoNor.Models;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelvoNor.Tests
{
    /// <summary>
    /// Starts the store's service stand-in (stubs/Server) at the port of the tests' APIURL, one per
    /// test, and puts the host stand-ins (msiexec, net) on PATH.
    /// </summary>
    public sealed class Service : IDisposable
    {
        /// <summary>
        /// Folder of the test assembly. The server, its data file and msiexec.exe are taken from
        /// here, and installed programs land under ProgramFiles in it.
        /// </summary>
        public static readonly string Dir = Path.GetDirectoryName(typeof(Service).Assembly.Location);
        /// <summary>
        /// One entry per output line of the server, added from the output reader's thread; readers
        /// must lock it, as Count does.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        private readonly Process server;

        public Service()
        {
            // Walks up from the assembly folder to the first ancestor that holds stubs/bin.
            string stubsBin = Dir;
            while (!Directory.Exists(Path.Combine(stubsBin, "stubs", "bin")))
                stubsBin = Path.GetDirectoryName(stubsBin);
            // PATH is extended once per process: once it starts with Dir, later tests leave it as
            // is. Dir comes first, so the msiexec.exe found there wins over any other.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Dir))
                Environment.SetEnvironmentVariable("PATH", Dir + Path.PathSeparator + Path.Combine(stubsBin, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Marks msiexec.exe executable so that the application can start it, and waits so the
            // mode is set before any test runs.
            Process.Start("chmod", "+x \"" + Path.Combine(Dir, "msiexec.exe") + "\"").WaitForExit();
            string port = new Uri(ConfigurationManager.AppSettings["APIURL"]).Port.ToString();
            // The server gets the port and its data file, and its standard output is redirected so
            // each request line can be collected.
            server = Process.Start(new ProcessStartInfo("mono", "Server.exe " + port + " data.json") { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { lock (Requests) if (e.Data != null) Requests.Add(e.Data); };
            server.BeginOutputReadLine();
            // Blocks for up to 20 seconds until the application's own connection check succeeds,
            // so the server is listening before the test starts.
            Ui.WaitFor(CommonFunctions.CheckForInternetConnection, 20000);
        }

        public string Get(string path)
        {
            using (WebClient client = new WebClient())
                return client.DownloadString(ConfigurationManager.AppSettings["APIURL"].Replace("/api", path));
        }

        public string Post(string path, string body)
        {
            using (WebClient client = new WebClient())
                return client.UploadString(ConfigurationManager.AppSettings["APIURL"].Replace("/api", path), body);
        }

        public void Dispose()
        {
            // Kills the server and waits, so the port is free for the next test's server.
            server.Kill();
            server.WaitForExit();
        }
    }

    /// <summary>
    /// Opens the dashboard behind the licence check, as frmLogin does after a password sign-in
    /// </summary>
    public abstract class DashboardTest : UiTest
    {
        /// <summary>
        /// The same 32-bit uninstall branch that the msiexec program writes to.
        /// </summary>
        protected const string Uninstall = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";
        protected frmContainer container;

        protected DashboardTest()
        {
            // Clears the known applications' keys first, so keys left by an earlier run don't show
            // as installed.
            RemoveInstalled();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Runs after base.Dispose has closed the forms, so no dashboard is left to read the
            // keys while they go.
            RemoveInstalled();
        }

        private static void RemoveInstalled()
        {
            foreach (string name in new[] { "Contoso Notes", "Fabrikam Viewer", "Ixberia App Store" })
                SetInstalled(name, null);
        }

        /// <summary>
        /// Mirrors a password sign-in: it opens the login form and waits for its loading panel to
        /// hide, fetches the user's application data from the service, sets the globals the
        /// dashboard reads, and then opens the dashboard. change can edit the data before the first
        /// render.
        /// </summary>
        protected frmDashboard Open(string user = "jdoe", Func<ApplicationData, ApplicationData> change = null)
        {
            container = new frmContainer();
            container.OpenLoginForm();
            Ui.WaitFor(() => !Ui.Get<Panel>(container.objfrmLogin, "pnlLoading").Visible);
            ApplicationData data = JsonConvert.DeserializeObject<ApplicationData>(CommonFunctions.GetApplications(user));
            Program.gUserId = user;
            Program.gUserName = "Test User";
            CommonFunctions.bSignOut = true;
            container.OpenDashboardForm(change == null ? data : change(data), user);
            // Pumps 200 ms so that the first render and its background work run before the test
            // looks at the panels.
            Ui.Pump(200);
            return container.objfrmDashboard;
        }

        protected static List<AppPanel> Panels(frmDashboard dashboard)
        {
            return Ui.Get<FlowLayoutPanel>(dashboard, "flpApps").Controls.OfType<AppPanel>().ToList();
        }

        protected static AppPanel Panel(frmDashboard dashboard, string name)
        {
            // Single throws if no panel, or more than one panel, has this name.
            return Panels(dashboard).Single(p => p.lblApplicationName.Text == name);
        }

        /// <summary>
        /// Writes (or with a null version removes) the uninstall key of an application, as its installer would
        /// </summary>
        protected static void SetInstalled(string name, string version)
        {
            // Deletes every subkey whose DisplayName equals the name, whatever the key is called,
            // so keys msiexec wrote under a product code go too; for a non-null version it then
            // writes a fresh key named after the application.
            using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(Uninstall))
            {
                foreach (string subkey in uninstall.GetSubKeyNames())
                    using (RegistryKey key = uninstall.OpenSubKey(subkey))
                        if (name.Equals(key.GetValue("DisplayName")))
                            uninstall.DeleteSubKeyTree(subkey);
                if (version != null)
                    using (RegistryKey key = uninstall.CreateSubKey("{Test-" + name + "}"))
                    {
                        key.SetValue("DisplayName", name);
                        key.SetValue("DisplayVersion", version);
                    }
                uninstall.Flush();
            }
        }

        protected bool UpdateBalloon(frmDashboard dashboard)
        {
            // The update balloon is recognised by its text alone, and the tray icon must also be
            // visible.
            return dashboard.niApps.Visible && dashboard.niApps.BalloonTipText == "Latest updates are available and ready to download.";
        }

        /// <summary>
        /// Runs one periodic update check, as the timer does
        /// </summary>
        protected void CheckForUpdates(frmDashboard dashboard)
        {
            // Invokes the timer's tick handler directly, waits until the background worker it
            // starts is idle, then pumps 200 ms so the completed handler's UI changes land.
            Ui.Call(dashboard, "MyTimer_Tick_1", dashboard, EventArgs.Empty);
            Ui.WaitFor(() => !Ui.Get<BackgroundWorker>(dashboard, "bgAutomaticallyCheckForUpdates").IsBusy);
            Ui.Pump(200);
        }
    }

    /// <summary>
    /// Runs the message loop for the forms under test and answers their modal dialogs
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Polls condition every 20 ms while processing window messages, so handlers and background
        /// completions on this thread keep running; throws TimeoutException after milliseconds (15
        /// seconds by default).
        /// </summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Runs the message loop for a fixed time by waiting on the clock itself.
            WaitFor(() => watch.ElapsedMilliseconds > milliseconds);
        }

        public static T Get<T>(object owner, string name)
        {
            // Reads a field of the owner's runtime type, public or not; an unknown name gives a
            // null FieldInfo, and the call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            // Invokes a handler by name with the given arguments, so tests can reach event
            // handlers the forms keep private.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// The text that a modal dialog shows: a message box's message, a label's text, or its title
        /// </summary>
        public static string Text(Form form)
        {
            // Checked in this order: a msgbox_text field, then a label named lblMessage, then the
            // window title.
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null)
                return (string)message.GetValue(form);
            Label label = form.Controls.OfType<Label>().FirstOrDefault(l => l.Name == "lblMessage");
            return label != null ? label.Text : form.Text;
        }
    }

    /// <summary>
    /// While alive, answers each modal dialog that opens on this thread with Answer (null leaves it
    /// open for now) and records its text in Seen.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public readonly List<Type> Types = new List<Type>();
        /// <summary>
        /// By default every dialog is answered OK.
        /// </summary>
        public Func<Form, DialogResult?> Answer = form => DialogResult.OK;
        /// <summary>
        /// Forms that already have a result are skipped on later ticks while they close.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Forms already recorded: a dialog kept open by a null answer is recorded once, even
        /// though Answer is asked again on every tick.
        /// </summary>
        private readonly HashSet<Form> seenForms = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so dialogs are answered only while a test pumps
        /// messages or a modal loop is running.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                // The forms are copied to a list first, because setting DialogResult closes forms
                // and changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    if (seenForms.Add(form))
                    {
                        Seen.Add(Ui.Text(form));
                        Types.Add(form.GetType());
                    }
                    DialogResult? result = Answer(form);
                    if (result != null)
                    {
                        answered.Add(form);
                        // Setting DialogResult on a modal form ends its ShowDialog with that
                        // value.
                        form.DialogResult = result.Value;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Each test starts signed out, with no saved sign-in, no sign-in cache and a WinForms message loop context
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly Dialogs dialogs = new Dialogs();
        protected readonly Service service = new Service();

        protected UiTest()
        {
            // With the WinForms context installed, BackgroundWorker completions and async
            // continuations come back to this thread through the message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            if (File.Exists(TokenCacheHelper.CacheFilePath))
                File.Delete(TokenCacheHelper.CacheFilePath);
            // Clears any saved sign-in, so that the login form does not sign in by itself.
            Properties.Settings.Default.UserID = Properties.Settings.Default.Password = Properties.Settings.Default.Region = "";
            Properties.Settings.Default.AppUpdate = false;
            CommonFunctions.bSignOut = false;
            Program.gUserId = Program.gUserName = null;
        }

        /// <summary>
        /// How many requests the service has served whose line holds the given text
        /// </summary>
        protected int Count(string request)
        {
            // Locked because the server's output reader adds lines from another thread.
            lock (service.Requests)
                return service.Requests.Count(r => r.Contains(request));
        }

        public virtual void Dispose()
        {
            CommonFunctions.bSignOut = true;
            // Copies the list first, since closing forms changes OpenForms; bExitApp is set on the
            // dashboard so that Close does not merely hide it to the tray.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is Forms.frmDashboard)
                    ((Forms.frmDashboard)form).bExitApp = true;
                form.Close();
                form.Dispose();
            }
            // Dialogs is stopped before the server process is killed.
            dialogs.Dispose();
            service.Dispose();
        }
    }
}
