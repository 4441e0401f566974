/*
 * Shows one application's details and lets the user download and install, update, open or
 * uninstall it. The constructor fills the labels from an AppInfo and picks the buttons to show. A
 * download runs through DownloadApplication, then StartDownload, then WebClientEx; ProgressChanged
 * and DownloadComplete react to the client's events, and DownloadComplete runs the setup and
 * records the install. The flags bDownlaoding, bClosed, bAppStore and bStartDownload are shared by
 * these handlers and by FormClosing. While a download is in progress, objWebClientEx is set and
 * bDownlaoding is true, and the other buttons ignore clicks.
 */
using PelvoNor.Common;
using PelvoNor.Forms;
using PelvoNor.Models;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using static PelvoNor.Common.CommonFunctions;

namespace PelvoNor.Forms
{
    public partial class frmAppDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by StartDownload and reset to null at the end of DownloadComplete, so a non-null,
        /// busy client means a download is in progress.
        /// </summary>
        private WebClientEx objWebClientEx;
        private frmDashboard objParent;
        /// <summary>
        /// When true, Shown clicks Download by itself and DownloadApplication skips the download
        /// confirmation.
        /// </summary>
        private bool bStartDownload;

        private PelvoNor.Models.AppInfo objAppInfo { get; set; }
        /// <summary>
        /// Set when the user confirms closing during a download, so DownloadComplete neither logs
        /// the error nor runs the setup.
        /// </summary>
        bool bClosed = false;
        /// <summary>
        /// App-store mode hides Open/Uninstall, skips the running-process prompt, and after setup
        /// signs out and exits instead of recording the install.
        /// </summary>
        bool bAppStore = false;
        bool bDownlaoding = false;

        /// <summary>
        /// Reads localized format strings from the same resource base name the designer uses for
        /// this form.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(
            "PelvoNor.Forms.frmAppDetail",
            System.Reflection.Assembly.GetExecutingAssembly());

        public frmAppDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The icon is passed in separately rather than taken from obj. A version string that
        /// Version cannot parse throws out of this constructor.
        /// </summary>
        public frmAppDetail(frmDashboard parent, PelvoNor.Models.AppInfo obj, Image icon, bool appStore = false, bool startDownload = false)
        {
            InitializeComponent();

            this.objParent = parent;
            this.objAppInfo = obj;

            pbIcon.Image = icon;

            this.lblApplicationName.Text = objAppInfo.ApplicationName;
            // Each resource string is a format with a {0} slot, filled with the matching AppInfo
            // value.
            this.lblAvailableVersion.Text = string.Format(rm.GetString("lblAvailableVersion"), objAppInfo.ApplicationVersion);
            this.lblInstalledVersion.Text = string.Format(rm.GetString("lblInstalledVersion"), objAppInfo.InstalledVersion);
            this.lblSize.Text = string.Format(rm.GetString("lblSize"), objAppInfo.Size);

            this.lblDescriptionText.Text = objAppInfo.Description;
            this.lblReleaseInfoText.Text = objAppInfo.Release;
            this.lblRemarksText.Text = objAppInfo.Remarks;

            // Pulls http, https or ftp links out of the remarks so they are reached through the
            // link button instead of shown as text.
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"((http|ftp|https):\/\/[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?)");
            System.Text.RegularExpressions.MatchCollection matches = rx.Matches(lblRemarksText.Text);
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                // Each match is removed from the label, but Tag is overwritten on every pass, so
                // with two links the button opens the second one.
                lblRemarksText.Text = lblRemarksText.Text.Replace(match.Value, "");
                btnAssessories.Visible = true;
                btnAssessories.Tag = match.Value;
            }

            this.bAppStore = appStore;
            this.bStartDownload = startDownload;

            // "N/A" is the marker for not installed; every action in this form tests
            // InstalledVersion against it.
            if (objAppInfo.InstalledVersion != "N/A")
            {
                if (!appStore)
                    this.btnOpen.Visible = this.btnUninstall.Visible = true;

                Version availableVersion = new Version(objAppInfo.ApplicationVersion);
                Version installedVersion = new Version(objAppInfo.InstalledVersion);

                // Version compares numerically by component, so installed 1.2 against available
                // 1.10 gives a negative result, because 2 is less than 10, and the button reads
                // Update.
                int compareVersion = installedVersion.CompareTo(availableVersion);

                if (compareVersion < 0)
                {
                    btnDownload.Text = "  " + rm.GetString("lblUpdate");
                }
            }
        }

        private void btnUninstall_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignored while a download is running, or when nothing is installed.
                if(objAppInfo.InstalledVersion != "N/A" && !bDownlaoding)
                {
                    if (CommonFunctions.PelvoNorUserExists())
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.FileName = @"msiexec.exe";
                        // Drops the first 11 characters, the length of "MsiExec.exe", so an
                        // uninstall string such as "MsiExec.exe /X{id}" passes " /X{id}" as the
                        // arguments.
                        startInfo.Arguments = objAppInfo.UninstallString.Remove(0, 11);
                        // Running under another account's credentials requires UseShellExecute to
                        // be false, which is set below.
                        startInfo.UserName = "PelvoNor";
                        startInfo.Password = CommonFunctions.GetAdminPassword();
                        startInfo.UseShellExecute = false;

                        Process p = new Process();
                        p.StartInfo = startInfo;
                        p.Start();
                        // Blocks the UI until msiexec exits, so the install state checked next
                        // reflects the finished uninstall.
                        p.WaitForExit();
                        p.Dispose();

                        this.DialogResult = DialogResult.OK;

                        // The following check reads objAppInfo.InstalledVersion after it has been
                        // handed to IsSoftwareInstalled; the download record is deleted only if it
                        // is now "N/A".
                        CommonFunctions.IsSoftwareInstalled(objAppInfo);

                        if (objAppInfo.InstalledVersion == "N/A")
                        {
                            CommonFunctions.Delete_DownloadInfo(objParent.UserId);
                        }
                    }
                    else
                    {
                        CommonFunctions.InformationDialog(rm.GetString("MsgInvalidConfig"));
                        // Setting bExitApp first makes FormClosing skip its stop-download prompt
                        // while the application exits.
                        objParent.bExitApp = true;
                        Application.Exit();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bDownlaoding && objAppInfo.InstalledVersion != "N/A")
                {
                    // For example, ExeName empty and ApplicationName "Viewer" gives "Viewer.exe",
                    // tried first as InstalledPath + "Viewer.exe" and then as
                    // ProgramFiles\Viewer\Viewer.exe.
                    string exeName = objAppInfo.ExeName;

                    if (string.IsNullOrEmpty(exeName))
                    {
                        exeName = objAppInfo.ApplicationName;
                    }

                    if (!exeName.EndsWith(".exe"))
                    {
                        exeName = exeName + ".exe";
                    }

                    // Joined with no separator, so InstalledPath must end in a backslash, as
                    // SetInstallationLocation writes it.
                    string exePath = objAppInfo.InstalledPath + exeName;

                    if (!File.Exists(exePath))
                    {
                        exePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) +
                           "\\" + objAppInfo.ApplicationName + "\\" + exeName;
                    }

                    if (File.Exists(exePath))
                    {
                        if (CommonFunctions.PelvoNorUserExists())
                        {
                            Process.Start(exePath);
                        }
                        else
                        {
                            CommonFunctions.InformationDialog(rm.GetString("MsgInvalidConfig"));
                            objParent.bExitApp = true;
                            Application.Exit();
                        }
                    }
                    else
                    {
                        CommonFunctions.InformationDialog(string.Format(rm.GetString("MsgInvalidPath"), exePath));
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (objAppInfo != null && !bDownlaoding)
                {
                    if (objAppInfo.InstalledVersion == "N/A")
                    {
                        DownloadApplication(objAppInfo);
                    }
                    else
                    {
                        Version availableVersion = new Version(objAppInfo.ApplicationVersion);
                        Version installedVersion = new Version(objAppInfo.InstalledVersion);

                        // A positive result, meaning the installed version is newer, falls through
                        // both branches and does nothing.
                        int compareVersion = installedVersion.CompareTo(availableVersion);

                        if (compareVersion < 0)
                        {
                            DownloadApplication(objAppInfo);
                        }
                        else  if (compareVersion == 0)
                        {
                            CommonFunctions.InformationDialog(string.Format(rm.GetString("MsgLatestVersion"), objAppInfo.ApplicationName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        private void frmAppDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Prompts only when a download is active and the whole application is not already
                // exiting; declining sets e.Cancel and keeps the form open.
                if (objWebClientEx != null && objWebClientEx.IsBusy && !objParent.bExitApp)
                {
                    bool confirmCancel = CommonFunctions.ConfirmationDialog(rm.GetString("MsgStopDownloadConfirmation"));

                    if (confirmCancel)
                    {
                        bClosed = true;

                        if (objWebClientEx != null && objWebClientEx.IsBusy)
                        {
                            objWebClientEx.CancelAsync();
                            objWebClientEx.Dispose();
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        public void DownloadApplication(PelvoNor.Models.AppInfo objAppInfo)
        {
            // Does nothing if a download is already in progress.
            if (objWebClientEx == null || !objWebClientEx.IsBusy)
            {
                string exeName = objAppInfo.ExeName;
                if (string.IsNullOrEmpty(exeName))
                    exeName = objAppInfo.ApplicationName;

                Process isRunning = CommonFunctions.IsProcessAlreadyRunning(exeName, objAppInfo.InstalledPath);

                bool result;
                // A running copy in normal mode must be killed with consent; declining leaves
                // result false and nothing is downloaded. In app-store mode, only the download
                // confirmation applies.
                if (isRunning != null && !bAppStore)
                {
                    result = CommonFunctions.ConfirmationDialog(string.Format(rm.GetString("MsgAlreadyRunning"), objAppInfo.ApplicationName));

                    if (result)
                    {
                        isRunning.Kill();
                    }
                }
                else
                {
                    // When the form was opened to start a download at once, the user has already
                    // chosen it, so no confirmation is asked.
                    if (!bStartDownload)
                        result = CommonFunctions.ConfirmationDialog(string.Format(rm.GetString("MsgDownloadConfirmation"), objAppInfo.ApplicationName));
                    else
                        result = true;
                }

                if (result)
                {
                    if (CommonFunctions.CheckForInternetConnection())
                    {
                        pbDownload.Visible = true;
                        lblPercent.Visible = true;

                        StartDownload();
                    }
                    else
                    {
                        CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
                    }
                }
            }
        }

        public void StartDownload()
        {
            string fileExtension = "";

            // ApplicationCode "2" is fetched as an .exe installer; any other code as an .msi.
            if (objAppInfo.ApplicationCode.Equals("2"))
                fileExtension = ".exe";
            else
                fileExtension = ".msi";

            string strURL = CreateAppDownloadURL(objAppInfo.AppID, fileExtension);

            string strDownloadFilePath = CreateTempDownloadDirectoryPath();

            // The temp folder is created or emptied so that it holds only this download;
            // DownloadComplete empties it again afterwards.
            if (!Directory.Exists(strDownloadFilePath))
            {
                Directory.CreateDirectory(strDownloadFilePath);
            }
            else
            {
                CommonFunctions.ClearDirectory(strDownloadFilePath);
            }

            // Set before the download starts so that Open, Uninstall and Download ignore clicks
            // until DownloadComplete clears it.
            bDownlaoding = true;

            // Directory, AppID and extension are concatenated with no separator added, e.g. AppID
            // "42" with ".msi" ends in "42.msi".
            string strDownloadFile = strDownloadFilePath + objAppInfo.AppID + fileExtension;

            objWebClientEx = new WebClientEx(strURL, strDownloadFile);
            objWebClientEx.DownloadProgressChanged += (senderWebClient, eWebClient) => ProgressChanged(senderWebClient, eWebClient);
            // The lambda captures the file path so the completion handler knows which setup to
            // run.
            objWebClientEx.DownloadFileCompleted += (senderWebClient, eWebClient) => DownloadComplete(senderWebClient, eWebClient, strDownloadFile);

            objWebClientEx.DownloadFile();
        }

        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Skips updates once the form is disposed; Invoke runs each control change on the
                // form's UI thread.
                if (!this.IsDisposed)
                {
                    this.Invoke(new Action(() => this.pbDownload.Value = e.ProgressPercentage));
                    this.Invoke(new Action(() => this.lblPercent.Text = (e.ProgressPercentage.ToString() + "%")));

                    if (e.ProgressPercentage == 100)
                    {
                        // At 100% the thread raising the event pauses one second before returning.
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Progress failures are only written to the console and never stop the download.
                Console.WriteLine(ex.Message);
            }
        }

        private void DownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e, string strDownloadFilePath)
        {
            try
            {
                // A failed download leaves no setup file to run; its error is shown instead.
                if (e.Error != null && !bClosed)
                {
                    Program.LogException(e.Error, true);
                }
                else if (strDownloadFilePath != null && !bClosed)
                {
                    // Repaints the progress bar and pumps messages so the final state shows before
                    // the setup blocks.
                    pbDownload.Refresh();
                    Application.DoEvents();

                    if (CommonFunctions.PelvoNorUserExists())
                    {
                        if (bAppStore)
                        {
                            CommonFunctions.ExecuteSetupFile(strDownloadFilePath, false);
                            // Closes the form, triggers the dashboard's sign-out button, then
                            // exits the application.
                            this.Close();
                            objParent.btnSignout.PerformClick();
                            System.Windows.Forms.Application.Exit();
                        }
                        else
                        {
                            CommonFunctions.ExecuteSetupFile(strDownloadFilePath, true);

                            this.DialogResult = DialogResult.OK;

                            // A fresh AppInfo holding only the name is checked, and the download
                            // is recorded only if the version now installed equals the one
                            // offered.
                            PelvoNor.Models.AppInfo objInfo = new PelvoNor.Models.AppInfo();
                            objInfo.ApplicationName = objAppInfo.ApplicationName;
                            CommonFunctions.IsSoftwareInstalled(objInfo);

                            if (objInfo.InstalledVersion == objAppInfo.ApplicationVersion)
                            {
                                string dateTime = DateTime.Now.ToString("yyyy-MM-dd h:mm tt");
                                CommonFunctions.Save_DownloadInfo(objAppInfo.ApplicationName, objParent.UserId, objInfo.InstalledVersion, dateTime);
                            }
                            SetInstallationLocation();
                        }
                    }
                    else
                    {
                        CommonFunctions.InformationDialog(rm.GetString("MsgInvalidConfig"));
                        objParent.bExitApp = true;
                        Application.Exit();
                    }
                }

                // Runs after the error, cancel and success paths alike, so the temp folder is
                // emptied even when nothing was installed.
                bDownlaoding = false;

                string strDownloadDir = CreateTempDownloadDirectoryPath();
                if (Directory.Exists(strDownloadDir))
                {
                    CommonFunctions.ClearDirectory(strDownloadDir);
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }

            // Outside the try so the progress UI is hidden and the client is released even when
            // cleanup throws; a null client lets DownloadApplication start again.
            pbDownload.Visible = false;
            lblPercent.Visible = false;
            objWebClientEx = null;
        }

        public void SetInstallationLocation()
        {
            string installedVersion = this.objAppInfo.InstalledVersion;
            if (installedVersion != "N/A")
            {
                string installLocation, path;

                // An empty InstalledPath is filled by probing the 32-bit Program Files folder for
                // the executable; the path is stored with a trailing backslash for btnOpen.
                if (this.objAppInfo.InstalledPath == string.Empty)
                {
                    string exeName = objAppInfo.ExeName;
                    if (string.IsNullOrEmpty(exeName))
                        exeName = objAppInfo.ApplicationName;
                    if (!exeName.EndsWith(".exe"))
                    {
                        exeName = exeName + ".exe";
                    }

                    string exePath = "C:\\Program Files (x86)\\" + objAppInfo.ApplicationName + "\\" + exeName;
                    if (File.Exists(exePath))
                    {
                        this.objAppInfo.InstalledPath = "C:\\Program Files (x86)\\" + objAppInfo.ApplicationName + "\\";
                    }
                }

                installLocation = objAppInfo.UninstallString;
                installLocation = installLocation.Replace("MsiExec.exe /I", "");
                path = (objAppInfo.SubkeyPath) + "\\" + (installLocation);
            }
        }

        private void frmAppDetail_Shown(object sender, EventArgs e)
        {
            // Opened with startDownload, the download begins as soon as the form is shown, through
            // the same checks as a click.
            if (bStartDownload)
            {
                this.btnDownload_Click(sender, e);
            }
        }

        private void btnAssessories_Click(object sender, EventArgs e)
        {
            // Tag holds the last link the constructor took from the remarks; the button is made
            // visible only when one was found.
            string url = btnAssessories.Tag.ToString();
            Process.Start(url);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string key = "Set-ItemProperty -Path \"HKLM:\\SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{6D0163C6-0564-46E3-93D2-61F20C22B8BA}\" -Name InstallLocation -Value test";
            CommonFunctions.AddRegistryKey(key);

            var strDownloadFilePath = @"F:\SAW\Ixberia App Store\Phase 3\PelvoNor Windows\PelvoNor\PelvoNor\PelvoNor\bin\Release\temporary-dir\173.exe";
            if (CommonFunctions.PelvoNorUserExists())
            {
                if (bAppStore)
                {
                    CommonFunctions.ExecuteSetupFile(strDownloadFilePath, false);
                    objParent.bExitApp = true;

                    if (File.Exists(TokenCacheHelper.CacheFilePath))
                    {
                        File.Delete(TokenCacheHelper.CacheFilePath);
                    }
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    CommonFunctions.ExecuteSetupFile(strDownloadFilePath, true);

                    this.DialogResult = DialogResult.OK;

                    PelvoNor.Models.AppInfo objInfo = new PelvoNor.Models.AppInfo();
                    objInfo.ApplicationName = objAppInfo.ApplicationName;
                    CommonFunctions.IsSoftwareInstalled(objInfo);

                    if (objInfo.InstalledVersion == objAppInfo.ApplicationVersion)
                    {
                        string dateTime = DateTime.Now.ToString("yyyy-MM-dd h:mm tt");
                        CommonFunctions.Save_DownloadInfo(objAppInfo.ApplicationName, objParent.UserId, objInfo.InstalledVersion, dateTime);
                    }
                    SetInstallationLocation();
                }
            }
            else
            {
                CommonFunctions.InformationDialog(rm.GetString("MsgInvalidConfig"));
                objParent.bExitApp = true;
                Application.Exit();
            }
        }
    }
}
