/*
 * Drives install, open and uninstall through the details dialog. The msiexec program on PATH
 * writes and removes real uninstall keys and a ProgramFiles folder beside the tests. OnDetails
 * sets how the details dialog is handled: a modal dialog runs its own message loop, so the action
 * is posted with BeginInvoke and runs while ShowDialog is active. After each step the test waits
 * for the dashboard to render both panels again, then checks the installed version, the folder and
 * the service's state.
 */
using Microsoft.Win32;
using PelvoNor.Common;
using PelvoNor.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace PelvoNor.Tests
{
    public class InstallTests : DashboardTest
    {
        private static readonly ResourceManager rm = new ResourceManager("PelvoNor.Forms.frmAppDetail", typeof(frmAppDetail).Assembly);

        /// <summary>
        /// Answers the details dialog once with act (run from the message loop), then leaves it
        /// open until the code closes it; every message box is answered Yes
        /// </summary>
        private void OnDetails(Action<frmAppDetail> act)
        {
            // done limits act to one run per form, because Dialogs asks Answer again on every tick
            // while the dialog stays open.
            HashSet<Form> done = new HashSet<Form>();
            dialogs.Answer = form =>
            {
                // Every other dialog, such as a confirmation, is answered Yes.
                if (!(form is frmAppDetail))
                    return DialogResult.Yes;
                if (done.Add(form))
                    form.BeginInvoke(new Action(() => act((frmAppDetail)form)));
                // null keeps the dialog open; act or the code under test closes it.
                return null;
            };
        }

        public override void Dispose()
        {
            base.Dispose();
            // Clears the accounts variable that one test points at a temporary file, so later
            // tests see it unset.
            Environment.SetEnvironmentVariable("PELVONOR_ACCOUNTS", null);
        }

        [Fact]
        public void InstallOpenUninstall_ThroughTheStandIns()
        {
            frmDashboard dashboard = Open();
            // Download first shows a confirmation naming the application; the Yes from OnDetails
            // lets the install go ahead.
            OnDetails(details => details.btnDownload.PerformClick());
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Assert.Contains(string.Format(rm.GetString("MsgDownloadConfirmation"), "Contoso Notes"), dialogs.Seen);
            Ui.WaitFor(() => Panels(dashboard).Count == 2);
            Assert.Equal("Installed version: 2.1.0", Panel(dashboard, "Contoso Notes").lblInstalledVersion.Text);
            Assert.Contains("\"ApplicationName\":\"Contoso Notes\"", service.Get("/state"));
            // Installed now equals available, so the update badge must be gone.
            Assert.False(Panel(dashboard, "Contoso Notes").pbNotification.Visible);

            // The installed program is a copy of msiexec.exe, which, run with no arguments,
            // appends a line to run.log in its folder; the file appearing shows that Open started
            // it.
            string log = Path.Combine(Service.Dir, "ProgramFiles", "Contoso Notes", "run.log");
            OnDetails(details => { Assert.True(Ui.Get<Button>(details, "btnUninstall").Visible); Ui.Call(details, "btnOpen_Click", details, EventArgs.Empty); details.Close(); });
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Ui.WaitFor(() => File.Exists(log));

            OnDetails(details => Ui.Call(details, "btnUninstall_Click", details, EventArgs.Empty));
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Ui.WaitFor(() => Panels(dashboard).Count == 2);
            Assert.Equal("Installed version: N/A", Panel(dashboard, "Contoso Notes").lblInstalledVersion.Text);
            // Uninstall must remove the install folder as well as the key.
            Assert.False(Directory.Exists(Path.GetDirectoryName(log)));
            Assert.DoesNotContain("Contoso Notes", service.Get("/state"));
        }

        [Theory]
        [InlineData("btnDownload_Click")]
        [InlineData("btnOpen_Click")]
        [InlineData("btnUninstall_Click")]
        public void WithoutPelvoNorAccount_ShowsInvalidConfigAndExits(string button)
        {
            frmDashboard dashboard = Open();
            // Open and uninstall need an installed application, so one is installed first;
            // download needs none.
            if (button != "btnDownload_Click")
            {
                OnDetails(details => details.btnDownload.PerformClick());
                Panel(dashboard, "Contoso Notes").btnView.PerformClick();
                Ui.WaitFor(() => Panels(dashboard).Count == 2);
            }
            // Points the accounts variable at a new, empty temporary file; each button must then
            // show the invalid-configuration message and close the dashboard.
            string accounts = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("PELVONOR_ACCOUNTS", accounts);
            OnDetails(details => Ui.Call(details, button, details, EventArgs.Empty));
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Assert.Contains(rm.GetString("MsgInvalidConfig"), dialogs.Seen);
            Assert.True(dashboard.IsDisposed);
            File.Delete(accounts);
        }

        [Fact]
        public void FailedDownload_ShowsItsError_RunsNoSetup()
        {
            // With the changed id, the download is expected to fail with a 404 error; nothing may
            // be installed and no download may be recorded with the service.
            frmDashboard dashboard = Open(change: data => { data.GetApplications_InfoResult.First(a => a.ApplicationName == "Contoso Notes").AppID = "999"; return data; });
            OnDetails(details => { details.btnDownload.PerformClick(); Ui.WaitFor(() => dialogs.Seen.Any(text => text.Contains("404"))); details.Close(); });
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Assert.Contains(dialogs.Seen, text => text.Contains("404"));
            Assert.Equal("N/A", Installed("Contoso Notes"));
            Assert.Equal(0, Count("Save_DownloadInfo"));
        }

        [Fact]
        public void ClosingDuringDownload_AsksAndCancels()
        {
            frmDashboard dashboard = Open();
            frmAppDetail opened = null;
            // Closing while the download runs must ask whether to stop it, then dispose the
            // dialog.
            OnDetails(details => { opened = details; details.btnDownload.PerformClick(); details.Close(); });
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Assert.Contains(rm.GetString("MsgStopDownloadConfirmation"), dialogs.Seen);
            Assert.True(opened.IsDisposed);
        }

        [Fact]
        public void AppStoreUpdatesMenu_InstallsNewerStore_SignsOutAndExits()
        {
            // A newer store version is published before Open, so the dashboard finds an update for
            // the store itself on opening; No declines that first prompt, and the test waits for
            // it.
            service.Post("/publish", "{\"AppID\":\"100\",\"ApplicationVersion\":\"9.0.0\"}");
            dialogs.Answer = form => DialogResult.No;
            frmDashboard dashboard = Open();
            Ui.WaitFor(() => dialogs.Seen.Count == 1);
            string name = null;
            OnDetails(details => { name = details.lblApplicationName.Text; details.btnDownload.PerformClick(); });
            Ui.Get<ToolStripMenuItem>(dashboard, "cmsitemAppStoreUpdates").PerformClick();
            Ui.WaitFor(() => dashboard.IsDisposed);
            Assert.Equal("Ixberia App Store", name);
            // Installing the store ends the session: the dashboard is disposed and the user id is
            // cleared.
            Ui.WaitFor(() => Installed("Ixberia App Store") == "9.0.0");
            Assert.Null(Program.gUserId);
        }

        [Fact]
        public void RequiredStoreUpdate_Declined_SignsOut()
        {
            service.Post("/publish", "{\"AppID\":\"100\",\"ApplicationVersion\":\"9.0.0\",\"Priority\":\"2\"}");
            dialogs.Answer = form => DialogResult.No;
            frmDashboard dashboard = Open();
            Ui.WaitFor(() => dashboard.IsDisposed);
            // Only the high-priority message may appear, and declining it must delete the device
            // record exactly once.
            Assert.Equal(new[] { new ResourceManager("PelvoNor.Forms.frmDashboard", typeof(frmDashboard).Assembly).GetString("MsgHighPriorityUpdate") }, dialogs.Seen);
            Assert.Null(Program.gUserId);
            Assert.Equal(1, Count("DeleteDeviceInfo"));
        }

        private static string Installed(string name)
        {
            // Uses the application's own registry lookup, which fills InstalledVersion on the
            // object passed in.
            Models.AppInfo app = new Models.AppInfo { ApplicationName = name };
            CommonFunctions.IsSoftwareInstalled(app);
            return app.InstalledVersion;
        }
    }
}
