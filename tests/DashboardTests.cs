/*
 * Exercises the dashboard form against the local service process. Each test opens it through
 * DashboardTest.Open, reads its private controls through Ui by reflection, and drives its buttons,
 * menus and handlers directly. Installed versions are faked with SetInstalled before Open, because
 * the dashboard reads uninstall keys when it renders. A POST to /publish changes what the service
 * reports as available. Modal dialogs are answered by the shared Dialogs instance, whose Seen list
 * records which messages appeared.
 */
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using PelvoNor.Common;
using PelvoNor.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace PelvoNor.Tests
{
    public class DashboardTests : DashboardTest
    {
        /// <summary>
        /// Expected tray texts come from the dashboard's own resources, so the assertions follow
        /// the resource strings instead of copies of them.
        /// </summary>
        private static readonly ResourceManager rm = new ResourceManager("PelvoNor.Forms.frmDashboard", typeof(frmDashboard).Assembly);

        [Fact]
        public void Dashboard_ShowsUserApplications_WithInstallAndUpdateBadges_NotTheStore()
        {
            // Installed below the available 1.10.0, so this application should get an update
            // badge; the other has no uninstall key after the constructor's cleanup, so it reports
            // N/A.
            SetInstalled("Fabrikam Viewer", "1.9.0");
            frmDashboard dashboard = Open();
            // The store's own entry must not get a panel: only the user's two applications appear,
            // in this order.
            Assert.Equal(new[] { "Contoso Notes", "Fabrikam Viewer" }, Panels(dashboard).Select(p => p.lblApplicationName.Text));
            Assert.Equal("Installed version: N/A", Panel(dashboard, "Contoso Notes").lblInstalledVersion.Text);
            Assert.Equal("Installed version: 1.9.0", Panel(dashboard, "Fabrikam Viewer").lblInstalledVersion.Text);
            Assert.Equal("Available version: 1.10.0", Panel(dashboard, "Fabrikam Viewer").lblAvailableVersion.Text);
            // Both badges are expected: one application is not installed, and the other is older
            // than the version on offer.
            Assert.All(Panels(dashboard), p => Assert.True(p.pbNotification.Visible));
            Assert.False(Ui.Get<Panel>(dashboard, "pnlNoApps").Visible);
            // A plain render must open no dialog at all.
            Assert.Empty(dialogs.Seen);
        }

        [Fact]
        public void Versions_AreComparedAsNumbers_ForBadgeAndBalloon()
        {
            // Installed equals the available 2.1.0 here, so only the second application decides
            // whether a balloon appears.
            SetInstalled("Contoso Notes", "2.1.0");
            SetInstalled("Fabrikam Viewer", "1.10.0");
            // Lowers application 102's available version to 1.9.0. Compared as text, "1.9.0" sorts
            // after "1.10.0"; compared part by part, 10 > 9, so the installed copy is newer and no
            // badge or balloon may show.
            service.Post("/publish", "{\"AppID\":\"102\",\"ApplicationVersion\":\"1.9.0\"}");
            frmDashboard dashboard = Open();
            AppPanel fabrikam = Panel(dashboard, "Fabrikam Viewer");
            Assert.False(fabrikam.pbNotification.Visible);
            Assert.Equal(new Point(13, 50), fabrikam.pbIcon.Location);
            CheckForUpdates(dashboard);
            Assert.False(UpdateBalloon(dashboard));

            // The reverse case: installed 1.9.0 against available 1.10.0 gives 9 < 10, so both the
            // badge and the update balloon must appear.
            SetInstalled("Fabrikam Viewer", "1.9.0");
            service.Post("/publish", "{\"AppID\":\"102\",\"ApplicationVersion\":\"1.10.0\"}");
            dashboard = Open();
            Assert.True(Panel(dashboard, "Fabrikam Viewer").pbNotification.Visible);
            CheckForUpdates(dashboard);
            Assert.True(UpdateBalloon(dashboard));
        }

        [Fact]
        public void UserWithoutApplications_SeesNoApplicationsPanel()
        {
            // This user has no applications on the service; the test expects the empty-list panel
            // and no connection object at all.
            frmDashboard dashboard = Open("anew");
            Assert.True(Ui.Get<Panel>(dashboard, "pnlNoApps").Visible);
            Assert.Empty(Panels(dashboard));
            Assert.Null(Ui.Get<Connection>(dashboard, "connection"));
        }

        [Fact]
        public void Search_MatchesNameWithoutCase_EmptyShowsAll()
        {
            frmDashboard dashboard = Open();
            TextBox txtSearch = Ui.Get<TextBox>(dashboard, "txtSearch");
            // Mixed case must still match, so the filter has to compare names without regard to
            // case.
            txtSearch.Text = "fabRIKAM";
            Assert.Equal(new[] { "Fabrikam Viewer" }, Panels(dashboard).Where(p => p.Visible).Select(p => p.lblApplicationName.Text));
            txtSearch.Text = "";
            Assert.All(Panels(dashboard), p => Assert.True(p.Visible));
        }

        [Fact]
        public void ApplicationUpdatesMenu_FetchesFromServiceAndRendersAgain()
        {
            // change edits the data before the first render, so the panel starts at 2.0.0 while
            // the service still serves 2.1.0; only a fresh fetch from the menu can show 2.1.0.
            frmDashboard dashboard = Open(change: data => { data.GetApplications_InfoResult[0].ApplicationVersion = "2.0.0"; return data; });
            Assert.Equal("Available version: 2.0.0", Panel(dashboard, "Contoso Notes").lblAvailableVersion.Text);
            Ui.Get<ToolStripMenuItem>(dashboard, "cmsitemAppUpdates").PerformClick();
            // The menu fetches in the background, so the test waits for the new render instead of
            // asserting at once.
            Ui.WaitFor(() => Panels(dashboard).Count == 2 && Panel(dashboard, "Contoso Notes").lblAvailableVersion.Text == "Available version: 2.1.0");
        }

        [Fact]
        public void Notification_RefreshesAndShowsToaster_RepeatDropped_NewGroupsReconnect()
        {
            // Dropping group G2 from the first render means a later full fetch brings a group that
            // the open connection has not joined.
            frmDashboard dashboard = Open(change: data => { data.GetApplications_InfoResult.RemoveAll(a => a.GroupID == "G2"); return data; });
            Connection connection = Ui.Get<Connection>(dashboard, "connection");
            Ui.WaitFor(() => connection.State == ConnectionState.Connected);

            // The service's data holds group G2 too: rendering it reconnects with the new groups.
            dashboard.GetApplications();
            // A different Connection object in the field shows that the dashboard reconnected, and
            // the request log must hold a connect request naming G2.
            Ui.WaitFor(() => Ui.Get<Connection>(dashboard, "connection") != connection && Ui.Get<Connection>(dashboard, "connection").State == ConnectionState.Connected);
            Assert.Contains(service.Requests, r => r.Contains("/signalr/connect") && r.Contains("G2"));

            // The publish answer carries the notification the service pushed, and it is reused
            // below to replay the same message.
            string published = service.Post("/publish", "{\"AppID\":\"101\",\"ApplicationVersion\":\"2.2.0\",\"Message\":\"Contoso Notes 2.2.0 is out.\"}");
            Ui.WaitFor(() => Panel(dashboard, "Contoso Notes").lblAvailableVersion.Text == "Available version: 2.2.0");
            Assert.Equal("Contoso Notes 2.2.0 is out.", dashboard.niApps.BalloonTipText);
            Assert.Equal(rm.GetString("lblApplicationUpdates"), dashboard.niApps.BalloonTipTitle);

            // Notes the fetch count, then hands the same notification to the receive handler
            // again; after 500 ms of pumping the count must be unchanged, so a repeated
            // notification is dropped without a refetch.
            int fetched = Count("GetApplications_Info");
            // The Notification property is taken out of the publish answer and passed as JSON
            // text, the form the receive handler takes.
            Ui.Call(dashboard, "connection_Received", JsonConvert.DeserializeAnonymousType(published, new { Notification = new object() }).Notification.ToString());
            Ui.Pump(500);
            Assert.Equal(fetched, Count("GetApplications_Info"));
        }

        [Fact]
        public void Details_ShowVersionsSizeTexts_AndLinkFromRemarks()
        {
            frmDashboard dashboard = Open();
            frmAppDetail details = null;
            // Keeps a reference to the details form and closes it with Cancel, so its labels can
            // still be read after the click returns.
            dialogs.Answer = form => { details = (frmAppDetail)form; return DialogResult.Cancel; };
            Panel(dashboard, "Contoso Notes").btnView.PerformClick();
            Assert.Equal("Contoso Notes", details.lblApplicationName.Text);
            Assert.Equal("Available version: 2.1.0", details.lblAvailableVersion.Text);
            Assert.Equal("Installed version: N/A", details.lblInstalledVersion.Text);
            Assert.Equal("Size: 1.2 MB", details.lblSize.Text);
            Assert.Equal("Takes and shares notes.", details.lblDescriptionText.Text);
            Assert.Equal("2.1.0: faster search.", details.lblReleaseInfoText.Text);
            // The remarks label is expected to keep only the text before the link, while the link
            // itself ends up in the button's Tag.
            Assert.Equal("Templates: ", details.lblRemarksText.Text);
            Assert.True(details.btnAssessories.Visible);
            Assert.Equal("http://127.0.0.1:5080/help#notes", details.btnAssessories.Tag);
        }

        [Fact]
        public void Settings_KeepsInterval_LessThanOneIsNotAccepted()
        {
            // The interval is static state shared by all tests, so it is saved here and restored
            // at the end together with the stored setting.
            int saved = CommonFunctions.iTimerValue;
            frmDashboard dashboard = Open();
            foreach (string value in new[] { "5", "0" })
            {
                // The answer fills in the settings dialog and clicks Save itself, returning null
                // so that Dialogs does not also set a result.
                dialogs.Answer = form => { ((frmSettings)form).nudTimerValue.Text = value; ((frmSettings)form).btnSave.PerformClick(); return null; };
                Ui.Get<ToolStripMenuItem>(dashboard, "cmsitemSettings").PerformClick();
                // 5 is kept as entered; 0 is below 1 and must end up as 1, both in the static
                // value and in the saved setting.
                Assert.Equal(value == "0" ? 1 : 5, CommonFunctions.iTimerValue);
                Assert.Equal(CommonFunctions.iTimerValue, Properties.Settings.Default.TimerValue);
            }
            CommonFunctions.iTimerValue = saved;
            Properties.Settings.Default.TimerValue = 0;
            Properties.Settings.Default.Save();
        }

        [Fact]
        public void About_ShowsVersion()
        {
            frmDashboard dashboard = Open();
            string version = null;
            dialogs.Answer = form => { version = ((frmAbout)form).lblVersion.Text; return DialogResult.OK; };
            Ui.Get<ToolStripMenuItem>(dashboard, "cmsitemAbout").PerformClick();
            Assert.Equal("Version 1.0.0", version);
        }

        [Fact]
        public void SignOut_DeletesCacheAndDevice_OpensLogin()
        {
            // A cache file and a device record exist before sign-out, so the test can see that
            // both are removed.
            File.WriteAllText(TokenCacheHelper.CacheFilePath, "jdoe");
            CommonFunctions.SaveDeviceInfoAndGetLicenseData("jdoe");
            frmDashboard dashboard = Open();
            Assert.Contains("jdoe", service.Get("/state"));
            Ui.WaitFor(() => Ui.Get<Connection>(dashboard, "connection").State == ConnectionState.Connected);
            // Sign-out must stop the timer, dispose the dashboard, delete the cache file, remove
            // the device from the service state and show the login form again with no user id.
            dashboard.btnSignout.PerformClick();
            Assert.False(Ui.Get<System.Timers.Timer>(dashboard, "aTimer").Enabled);
            Assert.True(dashboard.IsDisposed);
            Assert.False(File.Exists(TokenCacheHelper.CacheFilePath));
            Assert.DoesNotContain("jdoe", service.Get("/state"));
            Assert.True(container.objfrmLogin.Visible);
            Assert.Null(Program.gUserId);
        }

        [Fact]
        public void Closing_HidesToTray_ExitCloses()
        {
            frmDashboard dashboard = Open();
            // Close only hides the dashboard to the tray; only the tray menu's exit handler
            // disposes it.
            dashboard.Close();
            Assert.False(dashboard.IsDisposed);
            Assert.False(dashboard.Visible);
            Assert.True(dashboard.niApps.Visible);
            Assert.NotNull(dashboard.niApps.Icon);
            Assert.Equal(rm.GetString("MsgRunningInBackground"), dashboard.niApps.BalloonTipText);
            Ui.Call(dashboard, "tsmMenuExit_Click", dashboard, EventArgs.Empty);
            Assert.True(dashboard.IsDisposed);
        }

        [Fact]
        public void PeriodicCheck_ShowsBalloonForMissingApplication_NotAfterSignOut()
        {
            frmDashboard dashboard = Open();
            // With nothing installed, the first check finds updates and raises the balloon.
            CheckForUpdates(dashboard);
            Assert.True(UpdateBalloon(dashboard));
            // An answer that is not JSON is dropped; the data held renders as before.
            System.ComponentModel.DoWorkEventArgs check = new System.ComponentModel.DoWorkEventArgs(null);
            Ui.Call(dashboard, "bgAutomaticallyCheckForUpdates_DoWork", dashboard, check);
            Ui.Call(dashboard, "bgAutomaticallyCheckForUpdates_RunWorkerCompleted", dashboard, new System.ComponentModel.RunWorkerCompletedEventArgs("<html>Service Unavailable</html>", null, false));
            dashboard.GetApplications(false);
            Assert.Equal(2, Panels(dashboard).Count);

            dashboard = Open();
            System.ComponentModel.DoWorkEventArgs work = new System.ComponentModel.DoWorkEventArgs(null);
            // The check's work finishes before sign-out but its result arrives afterwards; the
            // completed handler must then show no balloon.
            Ui.Call(dashboard, "bgAutomaticallyCheckForUpdates_DoWork", dashboard, work);
            dashboard.btnSignout.PerformClick();
            Ui.Call(dashboard, "bgAutomaticallyCheckForUpdates_RunWorkerCompleted", dashboard, new System.ComponentModel.RunWorkerCompletedEventArgs(work.Result, null, false));
            Assert.False(UpdateBalloon(dashboard));
        }
    }
}
