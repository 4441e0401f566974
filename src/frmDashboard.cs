/*
 * Main dashboard window that renders the user's application list, keeps it current and stays
 * resident in the system tray. Data arrives as a JSON string from CommonFunctions.GetApplications
 * on background workers, is deserialized into objApplicationData, and LoadAllApplications turns it
 * into AppPanel tiles, tracks the distinct group IDs and records whether the store's own entry is
 * newer than the running version. A SignalR connection keyed by those groups pushes update notices
 * that trigger a refetch, and a 20-second System.Timers timer retries that connection while it is
 * disconnected. A Windows Forms timer refetches in the background at a set interval and raises a
 * tray balloon when an update or install is pending. Closing the window hides it to the tray
 * unless sign-out or the tray Exit item set their flags first.
 */
using Microsoft.AspNet.SignalR.Client;
using PelvoNor.Common;
using PelvoNor.Models;
using PelvoNor.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace PelvoNor.Forms
{
    public partial class frmDashboard : Form
    {
        /// <summary>
        /// Owning container; FormClosed calls its OpenLoginForm after a sign-out.
        /// </summary>
        private frmContainer frmParent;
        /// <summary>
        /// Latest deserialized application list, replaced on each server fetch (manual, pushed or
        /// timed) and read by rendering and by the SignalR group list. A list holding exactly one
        /// entry whose AppID is null means the user has no applications.
        /// </summary>
        private ApplicationData objApplicationData;
        /// <summary>
        /// User ID sent with every application fetch and placed in the self-update request path.
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// Set only by sign-out; it lets FormClosing through and makes FormClosed reopen the login
        /// form.
        /// </summary>
        private bool bLogOut = false;
        /// <summary>
        /// When true, FormClosing lets the window close instead of hiding it to the tray.
        /// </summary>
        public bool bExitApp { get; set; } = false;
        /// <summary>
        /// Reconnect timer: OnTimedEvent runs on a thread-pool thread each interval, and
        /// connection_StateChanged enables it only while the connection is disconnected.
        /// </summary>
        private System.Timers.Timer aTimer = new System.Timers.Timer();
        /// <summary>
        /// Current SignalR connection; null until InitialzeSignalR first finds applications, and
        /// replaced whenever the group set changes.
        /// </summary>
        private Connection connection;
        /// <summary>
        /// ID of the last pushed update that was handled, so a repeated delivery of the same notice
        /// does not refetch or toast twice; only the most recent ID is kept.
        /// </summary>
        private string strLastNotificationId = string.Empty;
        /// <summary>
        /// Set while rendering when the server lists a newer store version; consumed and cleared by
        /// UpdatePelvoNor.
        /// </summary>
        private bool bPelvoNorUpdate = false;
        /// <summary>
        /// Store entry recorded together with bPelvoNorUpdate; its Priority string picks the prompt
        /// in UpdatePelvoNor.
        /// </summary>
        private AppInfo PelvoNorUpdateAppInfo = null;
        /// <summary>
        /// Loads this form's localized message strings by resource base name.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PelvoNor.Forms.frmDashboard", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Set on sign-out so that no later timed check or tray balloon acts for a user who has
        /// left.
        /// </summary>
        private bool blStopCheckingUpdates = false;
        /// <summary>
        /// Written by the timed worker's DoWork and read by its completion handler to tell whether
        /// a fetch was attempted.
        /// </summary>
        private bool blConnectionStatus = false;
        /// <summary>
        /// Distinct non-empty GroupID values the current connection was opened with, compared
        /// against fresh data to decide whether to reconnect.
        /// </summary>
        private List<string> lstUserGroups = new List<string>();
        /// <summary>
        /// After building the designer controls it only stores its arguments; data is the list
        /// shown on Load before any server fetch.
        /// </summary>
        public frmDashboard(frmContainer parent, ApplicationData data, string user)
        {
            InitializeComponent();
            frmParent = parent;
            objApplicationData = data;
            UserId = user;
        }

        private void frmDashboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Unhooked before Stop, and the reconnect timer stopped, so the closed form's
                // connection is not started again.
                if (connection != null)
                {
                    connection.Received -= connection_Received;
                    connection.StateChanged -= connection_StateChanged;
                    connection.Stop();
                }
                aTimer.Stop();
                // Only after sign-out does the container return to the login form; closing through
                // Exit does not.
                if (bLogOut)
                {
                    frmParent.OpenLoginForm();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }

        }

        /// <summary>
        /// Order matters: the cached data is rendered first, which with no connection yet only
        /// records the groups, then InitialzeSignalR opens the connection for those groups, and
        /// only then does the periodic update check start.
        /// </summary>
        private void frmDashboard_Load(object sender, EventArgs e)
        {
            // Hooked here but left disabled; connection_StateChanged turns it on when the
            // connection drops, so retries run every 20 000 ms only while disconnected.
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            aTimer.Interval = 20000; // 20 seconds;
            aTimer.Enabled = false;
            GetApplications(false);
            InitialzeSignalR();
            tsmUserName.Text = Program.gUserName + "\n" + Program.gUserId;
            // Set true here and set false again by btnSignout_Click.
            CommonFunctions.bSignOut = true;
            AutomaticallyCheckForUpdates();
        }

        private void btnDashboard_Click(object sender, EventArgs e)
        {
            // Opens the options menu at the mouse pointer rather than under the button.
            cmsOptions.Show(Cursor.Position);
        }

        private void btnSignout_Click(object sender, EventArgs e)
        {
            // Sign-out clears the cached token file, the device info, the global user fields and
            // the saved credentials, then stops periodic checks before Close. bLogOut must be set
            // before Close so FormClosing does not cancel the close and FormClosed reopens the
            // login form.
            if (File.Exists(TokenCacheHelper.CacheFilePath))
            {
                File.Delete(TokenCacheHelper.CacheFilePath);
            }
            CommonFunctions.DeleteDeviceInfo(Program.gUserId);
            bLogOut = true;
            Program.gUserId = null;
            Program.gUserName = null;
            Settings.Default.UserID = "";
            Settings.Default.Password = "";
            Settings.Default.Save();
            CommonFunctions.bSignOut = false;
            // Blocks tray balloons and timed checks whose completion handlers may still run after
            // this point.
            blStopCheckingUpdates = true;
            if (MyTimer.Enabled)
            {
                MyTimer.Stop();
            }
            Close();
        }

        private void Delete_LicenseInfo(string strUserID, string strDeviceID, string strDeviceOS)
        {
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Filtering runs on every keystroke; the search button applies the same filter.
            SearchApplications();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchApplications();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's Tag holds the AppInfo set in LoadAllApplications, and the cast
                // assumes the button sits two levels below its AppPanel so that tile's icon can be
                // passed on.
                Button btn = (Button)sender;
                AppPanel pnlApp = (AppPanel)btn.Parent.Parent;
                AppInfo appInfo = (AppInfo)btn.Tag;
                if (appInfo != null)
                {

                    if (CommonFunctions.ShowAppDetails(this, appInfo, pnlApp.pbIcon.Image, false, false))
                    {
                        // Re-renders from the cached objApplicationData rather than fetching,
                        // which also recomputes installed versions through IsSoftwareInstalled.
                        GetApplications(false); // Refresh Apps Data
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void cmsitemAppUpdates_Click(object sender, EventArgs e)
        {
            if (CommonFunctions.CheckForInternetConnection())
            {
                // A server fetch starts only when none is running; a click during a fetch does
                // nothing.
                if (!bgWorkerGetApplicationsData.IsBusy)
                {
                    GetApplications();
                }
            }
            else
            {
                CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
            }
        }

        private void cmsitemAbout_Click(object sender, EventArgs e)
        {
            try
            {
                frmAbout frmAbout = new frmAbout();
                frmAbout.ShowDialog();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void cmsitemSettings_Click(object sender, EventArgs e)
        {
            try
            {
                frmSettings frmSettings = new frmSettings();
                frmSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void cmsitemHelp_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommonFunctions.CheckForInternetConnection())
                {
                    // Opens the HelpURL value from application configuration with the shell's
                    // default handler.
                    string url = ConfigurationManager.AppSettings.Get("HelpURL");
                    Process.Start(url);
                }
                else
                {
                    CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void frmDashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The window's close button and other close requests hide the form to the tray and
                // cancel the close, so the app keeps running; only sign-out or the tray Exit item
                // let it close.
                if (!bLogOut && !bExitApp)
                {
                    HideApplicationToTray(true);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }


        private void tsmMenuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                ShowApplicationfromTray();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void tsmMenuExit_Click(object sender, EventArgs e)
        {
            try
            {
                bExitApp = true; // This is to allow the form to close, as we cancel the form close event
                Application.Exit();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void niApps_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ShowApplicationfromTray();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void cmsitemAppStoreUpdates_Click(object sender, EventArgs e)
        {
            if (CommonFunctions.CheckForInternetConnection())
            {
                // Showloading disables this menu item until Hideloading runs in the completion
                // handler, so the worker cannot be started a second time while busy.
                Showloading();
                bgWorkerAppStoreUpdates.RunWorkerAsync();
            }
            else
            {
                CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
            }
        }

        private void bgWorkerAppStoreUpdates_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread; an exception is logged and leaves Result null, which the
            // completion handler treats as no data.
            try
            {
                e.Result = CheckPelvoNorUpdates();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void bgWorkerAppStoreUpdates_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Shows details for the first entry of the self-update result; Hideloading sits
                // after the try so the spinner clears even when parsing fails.
                string data = (string)e.Result;
                if (!string.IsNullOrEmpty(data))
                {
                    PelvoNorUpdate objPelvoNorUpdate = JsonConvert.DeserializeObject<PelvoNorUpdate>(data);
                    AppInfo appInfo = objPelvoNorUpdate.GetSelfUpdate_WindowsVersionResult[0];
                    // Called before ShowAppDetails, as elsewhere before an entry's
                    // InstalledVersion is read.
                    CommonFunctions.IsSoftwareInstalled(appInfo);
                    if (appInfo != null)
                    {
                        CommonFunctions.ShowAppDetails(this, appInfo, Resources.appstore, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
            Hideloading();
        }

        private void bgWorkerGetApplicationsData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Same contract as the self-update worker: a logged exception leaves Result null
                // and nothing is re-rendered.
                e.Result = CommonFunctions.GetApplications(UserId);
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        /// <summary>
        /// The store's own update is found while rendering, so LoadAllApplications must run before
        /// UpdatePelvoNor.
        /// </summary>
        private void bgWorkerGetApplicationsData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                string data = (string)e.Result;
                if (!string.IsNullOrEmpty(data))
                {
                    // Replacing the cached data here means later renders and group checks work
                    // from the server copy.
                    objApplicationData = JsonConvert.DeserializeObject<ApplicationData>(data);
                    LoadAllApplications();
                    UpdatePelvoNor();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
            Hideloading();
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Restarts only a connection that is fully disconnected and only when
            // CheckForInternetConnection succeeds; failures are logged with the second argument
            // false, as in connection_Received.
            try
            {
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Disconnected)
                    {
                        if (CommonFunctions.CheckForInternetConnection())
                        {
                            connection.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, false);
            }
        }

        public void GetApplications(bool bGetDataFromServer = true)
        {
            try
            {
                // With the default true it starts a server fetch whose completion handler renders;
                // with false, or when a fetch is already running, it renders the cached data at
                // once. Either way the spinner shown here is cleared by LoadAllApplications or by
                // the worker's completion handler.
                Showloading();
                // Lets the spinner paint before the work begins.
                Application.DoEvents();
                if (bGetDataFromServer && !bgWorkerGetApplicationsData.IsBusy)
                    bgWorkerGetApplicationsData.RunWorkerAsync();
                else
                {
                    // Before the first connection, rebuilding the group list from the same data it
                    // renders keeps LoadAllApplications from opening one; frmDashboard_Load opens it
                    // right after. Later, a group change in the cached data reconnects.
                    if (connection == null)
                        lstUserGroups = objApplicationData.GetApplications_InfoResult.Select(x => x.GroupID)
                        .Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
                    LoadAllApplications();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        public void Showloading()
        {
            // Disables every options-menu item and the tile area while the spinner panel is up;
            // Refresh and DoEvents paint the spinner immediately because the work that follows may
            // run on the UI thread.
            cmsitemAppUpdates.Enabled = cmsitemAbout.Enabled = cmsitemSettings.Enabled = cmsitemHelp.Enabled = cmsitemAppStoreUpdates.Enabled = false;
            pnlLoading.Visible = true;
            flpApps.Enabled = false;
            pbLoading.Refresh();
            Application.DoEvents();
        }
        public void Hideloading()
        {
            // Reverses Showloading; it is called at the end of every render and every worker
            // completion, so an extra call does no harm.
            pnlLoading.Visible = false;
            flpApps.Enabled = true;
            cmsitemAppUpdates.Enabled = cmsitemAbout.Enabled = cmsitemSettings.Enabled = cmsitemHelp.Enabled = cmsitemAppStoreUpdates.Enabled = true;
        }

        public void AutomaticallyCheckForUpdates()
        {
            // Replaces the designer interval of 1 ms with iTimerValue minutes before starting; for
            // example 30 gives 30 × 60 × 1000 = 1 800 000 ms between background checks.
            MyTimer.Interval = CommonFunctions.iTimerValue * 60 * 1000;
            MyTimer.Enabled = true;
            MyTimer.Start();
        }

        public void SearchApplications()
        {
            try
            {
                // Case-insensitive substring match on each tile's application name, read from the
                // AppInfo in btnView's Tag; an empty box shows every tile. For example "mail"
                // keeps a tile named "WebMail" visible and hides "Calendar". Controls that are not
                // AppPanel tiles, such as the banner, are left alone.
                var userControls = flpApps.Controls.OfType<AppPanel>();
                string sAppName = txtSearch.Text.ToLower();
                foreach (var control in userControls)
                {
                    AppInfo appinfo = (AppInfo)control.btnView.Tag;

                    if (sAppName == string.Empty || appinfo.ApplicationName.ToLower().Contains(sAppName))
                    {
                        control.Visible = true;
                    }
                    else if (!appinfo.ApplicationName.ToLower().Contains(sAppName))
                        control.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        public void HideApplicationToTray(bool blHide)
        {
            try
            {
                // Returns at once after sign-out has set blStopCheckingUpdates. With blHide true
                // the window is hidden and the balloon announces background running; with false
                // the window is left as it is and the balloon only announces pending updates.
                // ShowBalloonTip's argument is a timeout in milliseconds.
                if (blStopCheckingUpdates)
                {
                    return;
                }
                if (blHide)
                {
                    Hide();

                    niApps.Visible = true;
                    niApps.BalloonTipText = rm.GetString("MsgRunningInBackground");
                    niApps.ShowBalloonTip(1000);
                }
                else
                {
                    // blHide = false, This is called from Timer event where updates are available
                    niApps.Visible = true;
                    niApps.BalloonTipText = "Latest updates are available and ready to download.";
                    niApps.ShowBalloonTip(1000);
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        public void ShowApplicationfromTray()
        {
            // Reverses hiding to the tray: the form is shown maximized and brought to the front,
            // and the tray icon is removed.
            Show();
            this.WindowState = FormWindowState.Maximized;
            niApps.Visible = false;
            this.BringToFront();
        }
        public string CheckPelvoNorUpdates()
        {
            // Builds the request path from user and tenant with '/' separators, for example user
            // "u1" and tenant "t1" give "/u1/t1", and returns APIHandler's raw response string for
            // GetSelfUpdate_WindowsVersion, which the caller parses.
            string apiUrl = Path.AltDirectorySeparatorChar + UserId + Path.AltDirectorySeparatorChar + CommonFunctions.GetTenantId();

            APIHandler apiHandler = new APIHandler();
            return apiHandler.GetRequest(apiUrl, "GetSelfUpdate_WindowsVersion");
        }

        public void LoadAllApplications()
        {
            // Rebuilds the tile area from objApplicationData, records a pending self-update and
            // reconnects SignalR when the group set differs; Hideloading runs at the end even when
            // a step throws.
            try
            {
                // Copied to a list first so that removing from Controls does not alter the
                // collection being looped over; each old tile is disposed as it is removed.
                List<AppPanel> ctrlView = flpApps.Controls.OfType<AppPanel>().ToList(); // apps
                                                                                        //remove old applications controls
                ctrlView.ForEach(x => { flpApps.Controls.Remove(x); x.Dispose(); });
                // The single null-AppID entry is the no-applications answer: the empty panel is
                // shown, the group list cleared and the connection stopped so no notices arrive
                // for groups the user no longer has.
                if (objApplicationData.GetApplications_InfoResult.Count == 1 && objApplicationData.GetApplications_InfoResult[0].AppID == null)
                {
                    pnlNoApps.Visible = true;
                    lstUserGroups = new List<string>();
                    if (connection != null)
                    {
                        connection.Received -= connection_Received;
                        connection.StateChanged -= connection_StateChanged;
                        connection.Stop();
                    }
                }
                else
                {
                    pnlNoApps.Visible = false;
                    objApplicationData.GetApplications_InfoResult.ForEach(x =>
                    {
                        // The store's own entry, matched by name, gets no tile; it is only
                        // compared with the running version.
                        if (!x.ApplicationName.Contains("Ixberia App Store"))
                        {
                            AppPanel objAppPanel = new AppPanel();
                            objAppPanel.Name = "apps";
                            objAppPanel.lblApplicationName.Text = x.ApplicationName;
                            objAppPanel.lblAvailableVersion.Text = string.Format(rm.GetString("lblAvailableVersion"), x.ApplicationVersion);
                            // Must run before InstalledVersion is read on the next line.
                            CommonFunctions.IsSoftwareInstalled(x);
                            objAppPanel.lblInstalledVersion.Text = string.Format(rm.GetString("lblInstalledVersion"), x.InstalledVersion);
                            // "N/A" means not installed and shows the install badge; an installed
                            // version older than the available one (compared with Version, part by
                            // part as numbers) shows the update badge.
                            if (x.InstalledVersion.Trim().Equals("N/A"))
                            {
                                objAppPanel.pbNotification.Visible = true;
                                objAppPanel.pbNotification.Image = Resources.install_v3;
                            }
                            else if (new Version(x.InstalledVersion).CompareTo(new Version(x.ApplicationVersion)) < 0)
                            {
                                objAppPanel.pbNotification.Visible = true;
                                objAppPanel.pbNotification.Image = Resources.update_v3;
                            }
                            else
                            {
                                // Without a badge the icon is moved to a fixed position in the
                                // tile.
                                objAppPanel.pbIcon.Location = new Point(13, 50);
                                objAppPanel.pbNotification.Visible = false;
                            }
                            // This Tag is what btnView_Click and SearchApplications read back.
                            objAppPanel.btnView.Tag = x;
                            objAppPanel.pbIcon.Image = CommonFunctions.GetImage(x.IconData);
                            objAppPanel.btnView.Click += new System.EventHandler(this.btnView_Click);
                            flpApps.Controls.Add(objAppPanel);
                        }
                        else
                        {
                            string strPresentVersion = Application.ProductVersion;
                            Version version1 = new Version(x.ApplicationVersion);
                            Version version2 = new Version(strPresentVersion);

                            var result = version2.CompareTo(version1);
                            if (result < 0)
                            {
                                bPelvoNorUpdate = true;
                                PelvoNorUpdateAppInfo = x;
                            }
                        }
                    });
                    // Reconnects when any fresh group is missing from lstUserGroups or the counts
                    // differ. For example going from {A,B} to {A,B,C} differs in count on the
                    // first pass and reconnects, while {B,A} matches and keeps the connection.
                    // When the fresh list has no groups the loop body never runs and the
                    // connection is left as it is.
                    var lstGroups = objApplicationData.GetApplications_InfoResult.Select(x => x.GroupID)
                       .Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
                    for (int i = 0; i < lstGroups.Count; i++)
                    {
                        if (!lstUserGroups.Contains(lstGroups[i]) || !(lstGroups.Count == lstUserGroups.Count))
                        {
                            if (connection != null)
                            {
                                connection.Received -= connection_Received;
                                connection.StateChanged -= connection_StateChanged;
                                connection.Stop();
                            }
                            // InitialzeSignalR rebuilds lstUserGroups from the same data, so the
                            // next render finds them equal.
                            InitialzeSignalR();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
            Hideloading();
        }

        #region SignalR Part
        public void InitialzeSignalR()
        {
            try
            {
                // A connection is opened only when the first entry has an AppID, so not for the
                // no-applications answer or an empty list. The groups go into the query string
                // joined by commas, for example "group=A,B", and the handlers are attached before
                // Start so state changes raised by Start reach connection_StateChanged.
                if (objApplicationData.GetApplications_InfoResult.Count >= 1 && objApplicationData.GetApplications_InfoResult[0].AppID != null)
                {
                    lstUserGroups = objApplicationData.GetApplications_InfoResult.Select(x => x.GroupID)
                        .Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
                    string sGroups = string.Join(",", lstUserGroups);
                    string Url = ConfigurationManager.AppSettings.Get("SignalRURL");
                    connection = new Connection(Url, "group=" + sGroups);
                    connection.Received += connection_Received;
                    connection.StateChanged += connection_StateChanged;

                    Console.WriteLine("Connecting...");
                    connection.Start();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void connection_StateChanged(StateChange state)
        {
            try
            {
                // Drives the reconnect timer: disconnected turns it on and connected turns it off,
                // while other states such as connecting leave it unchanged.
                if (state.NewState == ConnectionState.Connected)
                {
                    aTimer.Enabled = false;

                }
                else if (state.NewState == ConnectionState.Disconnected)
                {
                    aTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void connection_Received(string data)
        {
            try
            {
                // The message is JSON, and only ApplicationUpdate notices carrying a new ID act.
                // Invoke marshals the refetch and the toast onto the form's UI thread, which the
                // controls they touch require.
                SingalRNotification notification = JsonConvert.DeserializeObject<SingalRNotification>(data);
                if (notification.NotificationId == NotificationType.ApplicationUpdate)
                {
                    if (notification.ID != strLastNotificationId)
                    {
                        this.Invoke((Action)(() => GetApplications()));
                        this.Invoke((Action)(() => CommonFunctions.ShowToasterNotification(rm.GetString("lblApplicationUpdates"), notification.Message, this)));
                        // Recorded after both calls, so if either throws the ID stays unrecorded
                        // and a repeat of the notice is tried again.
                        strLastNotificationId = notification.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, false);
            }
        }
        #endregion

        public void UpdatePelvoNor()
        {
            // Runs after Shown and after each server fetch, and does nothing unless
            // LoadAllApplications recorded a newer store version. Priority "1" picks the medium
            // message, "2" the high message with the required title, and any other value the low
            // one. The flag is cleared at the end so the prompt is not shown again until a render
            // sets it.
            if (bPelvoNorUpdate)
            {
                string sMsg = rm.GetString("MsgLowPriorityUpdate");
                string sTitle = rm.GetString("TitleUpdatesAvailable");
                if (PelvoNorUpdateAppInfo.Priority == "1")
                {
                    sMsg = rm.GetString("MsgMediumPriorityUpdate");
                }
                else if (PelvoNorUpdateAppInfo.Priority == "2")
                {
                    sMsg = rm.GetString("MsgHighPriorityUpdate");
                    sTitle = rm.GetString("TitleUpdatesRequired");
                }

                bool blConfirmation = CommonFunctions.ConfirmationDialog(sMsg, sTitle);

                // For priority "2", declining the prompt, or ShowAppDetails returning false after
                // accepting, signs the user out through btnSignout.
                if (PelvoNorUpdateAppInfo.Priority == "2")
                {
                    if (!blConfirmation)
                    {
                        // PerformClick runs btnSignout_Click, which closes the form; control still
                        // returns here and clears the flag.
                        btnSignout.PerformClick();
                    }
                }
                if (blConfirmation)
                {
                    CommonFunctions.IsSoftwareInstalled(PelvoNorUpdateAppInfo);
                    if (PelvoNorUpdateAppInfo != null)
                    {
                        if (!CommonFunctions.ShowAppDetails(this, PelvoNorUpdateAppInfo, Resources.appstore, true, true))
                        {
                            if (PelvoNorUpdateAppInfo.Priority == "2")
                            {
                                btnSignout.PerformClick();
                            }
                        }
                    }
                }
                bPelvoNorUpdate = false;
            }
        }

        private void frmDashboard_Shown(object sender, EventArgs e)
        {
            // On first show this prompts for an update recorded by the initial render in
            // frmDashboard_Load.
            UpdatePelvoNor();
        }

        #region niApps
        private void niApps_BalloonTipClicked(object sender, EventArgs e)
        {
            try
            {
                ShowApplicationfromTray();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        #endregion

        #region AppStore Updates

        private void bgAutomaticallyCheckForUpdates_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread for each MyTimer tick; blConnectionStatus tells the
            // completion handler whether Result was filled.
            if (CommonFunctions.CheckForInternetConnection())
            {
                e.Result = CommonFunctions.GetApplications(UserId);
                blConnectionStatus = true;
            }
            else
            {
                blConnectionStatus = false;
            }
        }
        private void bgAutomaticallyCheckForUpdates_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Replaces the cached data without re-rendering and raises at most one tray balloon
            // per run: an installed app older than its listed version, or a listed app that is not
            // installed, triggers it, and the next such item ends the loop. Installed entries with
            // an empty listed version are skipped, as is the store's own entry, and parsing errors
            // are dropped.
            if (blConnectionStatus)
            {
                string data = (string)e.Result;
                if (!string.IsNullOrEmpty(data) && !blStopCheckingUpdates)
                {
                    try
                    {
                        objApplicationData = JsonConvert.DeserializeObject<ApplicationData>(data);
                        if (!(objApplicationData.GetApplications_InfoResult.Count == 1 && objApplicationData.GetApplications_InfoResult[0].AppID == null))
                        {
                            int iAlertCount = 0;
                            foreach (var item in objApplicationData.GetApplications_InfoResult.ToList())
                            {
                                CommonFunctions.IsSoftwareInstalled(item);
                                if (!item.ApplicationName.Contains("Ixberia App Store") && !item.InstalledVersion.Equals("N/A") && !string.IsNullOrEmpty(item.ApplicationVersion))
                                {
                                    var result = new Version(item.InstalledVersion).CompareTo(new Version(item.ApplicationVersion));
                                    if (result < 0)
                                    {
                                        if (iAlertCount > 0)
                                        {
                                            break;
                                        }
                                        if (!blStopCheckingUpdates)
                                        {
                                            HideApplicationToTray(false);
                                            iAlertCount++;
                                        }
                                    }
                                }
                                else if (!item.ApplicationName.Contains("Ixberia App Store") && item.InstalledVersion.Equals("N/A"))
                                {
                                    if (iAlertCount > 0)
                                    {
                                        break;
                                    }
                                    if (!blStopCheckingUpdates)
                                    {
                                        HideApplicationToTray(false);
                                        iAlertCount++;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Reset so a later completion without a fetch is not read as a successful one.
                blConnectionStatus = false;
            }
        }

        private void MyTimer_Tick_1(object sender, EventArgs e)
        {
            // A Windows Forms timer, so this runs on the UI thread; a tick while offline or while
            // the previous check is still running is skipped.
            if (CommonFunctions.CheckForInternetConnection())
            {
                if (!bgAutomaticallyCheckForUpdates.IsBusy)
                    bgAutomaticallyCheckForUpdates.RunWorkerAsync();
            }
        }
        #endregion

        private void bgWorkerCheckAppPriority_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (CommonFunctions.CheckForInternetConnection())
                {
                    e.Result = CommonFunctions.GetRegionsData();
                }
                else
                {
                    CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
                }
            }
            catch (Exception ex)
            {
                // On failure Result becomes an empty string so the completion handler sees no
                // data.
                e.Result = "";
                Program.LogException(ex, true);
            }
        }

        private void bgWorkerCheckAppPriority_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Sets Priority "2", the value UpdatePelvoNor treats as required, on the recorded
                // store entry; if no entry was recorded this assignment throws and the catch still
                // hides the spinner.
                PelvoNorUpdateAppInfo.Priority = "2"; // Dummy Data
                string sPriority = (string)e.Result;
                if (!string.IsNullOrEmpty(sPriority))
                {
                }
                Hideloading();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
                Hideloading();
            }

        }
    }
}
