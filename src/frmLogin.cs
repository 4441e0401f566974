/*
 * Signs a user in through one of two paths and then opens the dashboard in the parent container.
 * btnLogin awaits a token-based Authenticate call, and btnLoginPelvoNor sends user ID, password
 * and region through bgworkerAuthenticateUser. Both paths end by starting bgGetApplications with a
 * user ID; it records the device, checks the license and fetches the application list, and its
 * completion passes that list to frmContainer. When the form is first shown, bgworkerGetRegions
 * fills the region list, and its completion may then start either login path by itself. A user
 * close before sign-in hides the form to the tray and starts MyTimer for sign-in reminders.
 */
using PelvoNor.Common;
using PelvoNor.Models;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PelvoNor.Forms
{
    /// <summary>
    /// This frmLogin code will handle the Login Functionlity
    /// </summary>
    public partial class frmLogin : Form
    {
        /// <summary>
        /// objParent will hold the main container from where all others will be loaded
        /// </summary>
        private frmContainer objParent;

        /// <summary>
        /// Set by bgGetApplications_DoWork from the worker argument and by a successful password
        /// login from the response. bgGetApplications_RunWorkerCompleted reads it to open the
        /// dashboard.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Created only in frmLogin_FormClosing. Each handler that stops it sets Enabled false
        /// before Dispose, so the Enabled test in later checks skips the disposed instance the
        /// field still holds.
        /// </summary>
        private System.Windows.Forms.Timer MyTimer = null;

        /// <summary>
        /// Same base name as typeof(frmLogin), so the keys read here (messages, version pattern)
        /// come from the resource set the designer applies to this form.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("PelvoNor.Forms.frmLogin", System.Reflection.Assembly.GetExecutingAssembly());

        #region Constructor
        /// <summary>
        /// Constructor which will assign the supplied parent to local variable
        /// </summary>
        /// <param name="parent"></param>
        public frmLogin(frmContainer parent)
        {
            // InitializeComponent must run first because it creates lblVersion, which the next
            // lines write.
            InitializeComponent();
            objParent = parent;
            // The lblVersion resource string is used as a composite format pattern whose {0}
            // placeholder receives Application.ProductVersion.
            lblVersion.Text = string.Format(rm.GetString("lblVersion"), Application.ProductVersion);
        }
        #endregion Constructor

        #region btnLogin_Click
        /// <summary>
        /// btnLogin_Click event handles the click event on the Login button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // Because the handler is async void, this try is the only place that catches a failure
            // from the awaited Authenticate call.
            try
            {
                AzureAuthentication objAzureAuthentication = new AzureAuthentication();
                // Any sign-in attempt ends the tray reminder cycle.
                if ((MyTimer != null) && (MyTimer.Enabled))
                {
                    MyTimer.Enabled = false;
                    MyTimer.Dispose();
                }
                // When offline, the spinner is never shown, so this branch needs no Hideloading.
                if (CommonFunctions.CheckForInternetConnection())
                {
                    Showloading();
                    // A null or empty result ends the attempt with the spinner hidden. Any other
                    // value is treated as the user ID.
                    string strUserId = await objAzureAuthentication.Authenticate();                    
                    // Set before the empty check, so an empty result also overwrites the global.
                    Program.gUserId = strUserId;                    
                    //To display buyer/dealer applications
                    if (!string.IsNullOrEmpty(strUserId))
                    {                        
                        // RunWorkerAsync throws if the worker is already busy. The catch below
                        // logs it and restores the buttons.
                        bgGetApplications.RunWorkerAsync(strUserId);
                    }
                    else
                    {
                        Hideloading();
                    }
                }
                else
                {
                    CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
                Hideloading();
            }
        }
        #endregion btnLogin_Click

        #region bgGetApplications_DoWork
        /// <summary>
        /// bgGetApplications_DoWork 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgGetApplications_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // With these defaults, a license reply that deserializes to null yields an empty
            // result, and the completion handler then only hides the spinner.
            string strApplicationDetailsResult = string.Empty;
            string strCheckAppAccessResult = string.Empty;
            LicenseInfo licenseInfo = new LicenseInfo();
            try
            {
                // The argument is always a user ID string, whichever login path started the
                // worker.
                UserId = (string)e.Argument;
                string strLicenseResult = CommonFunctions.SaveDeviceInfoAndGetLicenseData(UserId);
                licenseInfo = JsonConvert.DeserializeObject<LicenseInfo>(strLicenseResult);
                if (licenseInfo != null)
                {
                    // Code "0" fetches the applications, and "400" fetches them and also shows an
                    // API error. Any other code becomes the result itself, so "7" or "8" reaches
                    // the completion handler unchanged.
                    if (licenseInfo.license_VerificationResult.Trim().Equals("0"))
                    {
                        strApplicationDetailsResult = CommonFunctions.GetApplications(UserId);
                    }
                    else if (licenseInfo.license_VerificationResult.Trim().Equals("400"))
                    {
                        strApplicationDetailsResult = CommonFunctions.GetApplications(UserId);
                        CommonFunctions.InformationDialog(rm.GetString("MsgErrorAPI"));
                    }
                    else
                    {
                        strApplicationDetailsResult = licenseInfo.license_VerificationResult;
                    }

                }
                // If an exception skips this line, e.Result stays null. The completion handler's
                // Equals call then throws, and its catch logs it before Hideloading runs.
                e.Result = strApplicationDetailsResult;
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        #endregion bgGetApplications_DoWork

        #region bgGetApplications_RunWorkerCompleted
        /// <summary>
        /// bgGetApplications_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgGetApplications_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                frmErrorMessage frmErrorMessage;
                string strApplicationDetailsResult = (string)e.Result;
                // "7" and "8" are license codes passed through from DoWork. Any other non-empty
                // string is parsed as application JSON. An empty string opens nothing.
                if (strApplicationDetailsResult.Equals("7"))
                {
                    frmErrorMessage = new frmErrorMessage(rm.GetString("MsgMaxUsersLimit"));
                    frmErrorMessage.ShowDialog();
                }
                else if (strApplicationDetailsResult.Equals("8"))
                {
                    frmErrorMessage = new frmErrorMessage(rm.GetString("MsgLicenseExpired"));
                    frmErrorMessage.ShowDialog();
                }
                else if (!string.IsNullOrEmpty(strApplicationDetailsResult))
                {                    
                    ApplicationData applicationData = JsonConvert.DeserializeObject<ApplicationData>(strApplicationDetailsResult);
            
                    // Control moves to the parent container, which receives both the parsed
                    // application data and the user ID kept on this form.
                    objParent.OpenDashboardForm(applicationData, UserId);
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
            // Placed outside the try, so the spinner and buttons are restored on every path,
            // including a failed parse.
            Hideloading();
        }
        #endregion bgGetApplications_RunWorkerCompleted

        #region frmLogin_Shown
        /// <summary>
        /// Handles the form loaded event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogin_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load, so the window is already visible with the spinner
            // while the regions load.
            try
            {
                Showloading();
                if ((MyTimer != null) && (MyTimer.Enabled))
                {
                    MyTimer.Enabled = false;
                    MyTimer.Dispose();
                }
                bgworkerGetRegions.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        #endregion frmLogin_Shown

        #region btnLoginPelvoNor_Click
        /// <summary>
        /// Login to the PelvoNor with the credentials to authernticate the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoginPelvoNor_Click(object sender, EventArgs e)
        {
            // This form's AcceptButton, so Enter triggers it. The regions completion handler also
            // calls it directly for automatic login.
            if (CommonFunctions.CheckForInternetConnection())
            {
                if ((MyTimer != null) && (MyTimer.Enabled))
                {
                    MyTimer.Enabled = false;
                    MyTimer.Dispose();
                }
                AuthentiateRequestModel authentiateRequestModel = new AuthentiateRequestModel();
                // Labels of filled fields are reset to black here, and the checks further down
                // turn the labels of empty fields red.
                if (!string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    lblUserId.ForeColor = System.Drawing.Color.Black;
                }
                if (!string.IsNullOrEmpty(txtPassword.Text))
                {
                    lblPassword.ForeColor = System.Drawing.Color.Black;
                }
                if (cmbRegions.SelectedValue != null)
                {
                    lblRegion.ForeColor = System.Drawing.Color.Black;
                }
                // Login proceeds only when user ID, password and region are all present.
                if (!string.IsNullOrEmpty(txtUserId.Text.Trim()) && !string.IsNullOrEmpty(txtPassword.Text) && cmbRegions.SelectedValue != null)
                {
                    Showloading();
                    authentiateRequestModel.UserID = txtUserId.Text.Trim();
                    authentiateRequestModel.Password = txtPassword.Text;
                    authentiateRequestModel.Region = cmbRegions.SelectedValue.ToString();
                    // RegionID "0" is rejected and the regions are reloaded. The spinner stays up
                    // until that reload's completion handler hides it.
                    if (authentiateRequestModel.Region == "0")
                    {
                        CommonFunctions.ErrorDialog(rm.GetString("MsgInvalidRegion"));
                        bgworkerGetRegions.RunWorkerAsync();
                    }
                    else
                    {
                        // Lets the spinner panel paint before the worker starts.
                        Application.DoEvents();
                        bgworkerAuthenticateUser.RunWorkerAsync(authentiateRequestModel);
                    }
                }

                // The spinner is shown only when all fields are filled, so for a missing field
                // Hideloading only re-enables the buttons.
                if (string.IsNullOrEmpty(txtUserId.Text))
                {
                    lblUserId.ForeColor = System.Drawing.Color.Red;
                    Hideloading();
                }
                if (string.IsNullOrEmpty(txtPassword.Text))
                {
                    lblPassword.ForeColor = System.Drawing.Color.Red;
                    Hideloading();
                }
                if (cmbRegions.SelectedValue == null)
                {
                    lblRegion.ForeColor = System.Drawing.Color.Red;
                    Hideloading();
                }
            }
            else
            {
                CommonFunctions.InformationDialog(rm.GetString("MsgNoInternet"));
            }
        }
        #endregion btnLoginPelvoNor_Click

        #region bgworkerGetRegions_DoWork

        /// <summary>
        /// bgworkerGetRegions_DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerGetRegions_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A string result holds region JSON. When offline the result stays null, and the
            // completion handler treats that like an empty result.
            try
            {
                //Get the available regions from the  API 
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
                // An empty result makes the completion handler skip binding, but its auto-login
                // logic still runs.
                e.Result = "";
                Program.LogException(ex, true);
            }
        }
        #endregion bgworkerGetRegions_DoWork

        #region bgworkerGetRegions_RunWorkerCompleted
        /// <summary>
        /// bgworkerGetRegions_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerGetRegions_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Parse errors are caught by the inner catch, so the finally below still runs the
                // auto-login step after any outcome.
                try
                {
                    string strGetRegionsResult = (string)e.Result;
                    if (!string.IsNullOrEmpty(strGetRegionsResult))
                    {
                        RegionsData regionsData = JsonConvert.DeserializeObject<RegionsData>(strGetRegionsResult);                        

                        // RegionName is displayed and RegionID becomes SelectedValue, which the
                        // password login reads and compares with "0".
                        cmbRegions.DataSource = regionsData.GetRegion_InfoResult;
                        cmbRegions.DisplayMember = "RegionName";
                        cmbRegions.ValueMember = "RegionID";

                        // The MFA flag is taken from the first region's RegionURL field: "true" in
                        // any letter case enables it, and any other or empty value disables it. An
                        // empty list throws here and is logged by the inner catch.
                        string regionurl = regionsData.GetRegion_InfoResult[0].RegionURL;
                        if (!string.IsNullOrEmpty(regionurl) && regionurl.ToLower().Equals("true"))
                        {
                            CommonFunctions.bEnforceMFA = true;
                        }
                        else
                        {
                            CommonFunctions.bEnforceMFA = false;
                        }

                    }

                    Hideloading();
                }
                catch(Exception ex)
                {
                    Program.LogException(ex, true);
                    Hideloading();
                }
            }
            finally
            {
                Hideloading();

                // Hideloading must run first, because PerformClick does nothing on a disabled
                // button. An existing token cache file takes precedence over saved credentials,
                // and both are skipped right after an update run.
                if (System.IO.File.Exists(TokenCacheHelper.CacheFilePath)&& !Properties.Settings.Default.AppUpdate)
                {
                    btnLogin.PerformClick();
                }
                //To Login Automatically after clicking on Update Application button
                else if (!string.IsNullOrEmpty(Properties.Settings.Default.UserID) && !string.IsNullOrEmpty(Properties.Settings.Default.Password) && !string.IsNullOrEmpty(Properties.Settings.Default.Region) && !Properties.Settings.Default.AppUpdate)
                {
                    // Reached only when all three saved settings are non-empty and AppUpdate is
                    // false.
                    txtUserId.Text = Properties.Settings.Default.UserID;
                    // Reverses the storage step of a successful login: Base64 decode, then DPAPI
                    // unprotect in CurrentUser scope, so only the Windows user who saved the
                    // password can read it back.
                    txtPassword.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Properties.Settings.Default.Password), null, DataProtectionScope.CurrentUser));
                    cmbRegions.SelectedValue = Properties.Settings.Default.Region;
                    // The handler is called directly, so the missing-field and region-"0" checks
                    // apply to the saved values as well.
                    btnLoginPelvoNor_Click(sender, e);
                }

                // The update flag holds for a single startup: after this pass, the next start may
                // log in automatically again.
                Properties.Settings.Default.AppUpdate = false;
                Properties.Settings.Default.Save();
            }
        }
        #endregion bgworkerGetRegions_RunWorkerCompleted

        #region bgworkerAuthenticateUser_DoWork
        /// <summary>
        /// bgworkerAuthenticateUser_DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerAuthenticateUser_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Created up front, so a throw from AuthenticateUser still leaves this object as the
            // worker result rather than null.
            AuthentiateResponseModel authentiateResponseModel = new AuthentiateResponseModel();
            try
            {
                // The as-cast yields null if the argument is of any other type.
                AuthentiateRequestModel authentiateRequestModel = e.Argument as AuthentiateRequestModel;
               
                authentiateResponseModel = CommonFunctions.AuthenticateUser(authentiateRequestModel);
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
            e.Result = authentiateResponseModel;
        }
        #endregion bgworkerAuthenticateUser_DoWork

        #region bgworkerAuthenticateUser_RunWorkerCompleted
        /// <summary>
        /// bgworkerAuthenticateUser_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerAuthenticateUser_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                AuthentiateResponseModel authentiateResponseModel = (AuthentiateResponseModel)e.Result;
                // UserStatus "0" means success, "1" an inactive account, and "5" or "6" invalid
                // credentials. Any other value is reported as an unreachable server. Every failure
                // branch clears the saved credentials so automatic login does not replay them.
                if (authentiateResponseModel.UserStatus == "0")
                {
                    UserId = authentiateResponseModel.UserID;
                    Program.gUserName = authentiateResponseModel.FirstName + " " + authentiateResponseModel.LastName;
                    // Saves the typed user ID, not the ID returned in the response.
                    Properties.Settings.Default.UserID = txtUserId.Text;                    
                    // Kept encrypted for this Windows user (DPAPI), never as clear text.
                    Properties.Settings.Default.Password = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(txtPassword.Text), null, DataProtectionScope.CurrentUser));
                    Properties.Settings.Default.Region = cmbRegions.SelectedValue.ToString();
                                       
                    Properties.Settings.Default.Save();
                    // Setting bSignOut stops FormClosing from hiding the form to the tray and
                    // stops MyTimer_Tick from showing reminders.
                    CommonFunctions.bSignOut = true;
                    string user_id = UserId;
                    Program.gUserId = user_id;
                    if (!string.IsNullOrEmpty(user_id))
                    {                                            
                        // Continues into the same application fetch that the token path uses.
                        bgGetApplications.RunWorkerAsync(user_id);
                    }
                    else
                    {
                        Hideloading();
                    }
                }
                else if (authentiateResponseModel.UserStatus == "1")
                {
                    Properties.Settings.Default.UserID = "";
                    Properties.Settings.Default.Password = "";
                    Properties.Settings.Default.Region = "";
                    Properties.Settings.Default.Save();
                    CommonFunctions.ErrorDialog(rm.GetString("MsgInactive"));
                    Hideloading();
                }
                else if (authentiateResponseModel.UserStatus == "5" || authentiateResponseModel.UserStatus == "6")
                {
                    Properties.Settings.Default.UserID = "";
                    Properties.Settings.Default.Password = "";
                    Properties.Settings.Default.Region = "";
                    Properties.Settings.Default.Save();
                    CommonFunctions.ErrorDialog(rm.GetString("MsgInvalidCredentials"));
                    Hideloading();
                }
                else
                {
                    Properties.Settings.Default.UserID = "";
                    Properties.Settings.Default.Password = "";
                    Properties.Settings.Default.Region = "";
                    Properties.Settings.Default.Save();
                    CommonFunctions.ErrorDialog("Login failed! Server is not reachable. Please try again.");
                    Hideloading();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
                Hideloading();
            }
        }
        #endregion bgworkerAuthenticateUser_RunWorkerCompleted

        #region Showloading
        /// <summary>
        /// Shows the loading image
        /// </summary>
        public void Showloading()
        {
            // Disabling all three buttons stops a second click from starting a worker that is
            // still busy. Hideloading undoes this and may be called repeatedly.
            pnlLoading.Visible = true;
            btnLogin.Enabled = false;
            btnLoginPelvoNor.Enabled = false;
            btnRefresh.Enabled = false;
        }
        #endregion Showloading

        #region Hideloading
        /// <summary>
        /// Hides the loading image
        /// </summary>
        public void Hideloading()
        {
            pnlLoading.Visible = false;
            btnLogin.Enabled = true;
            btnLoginPelvoNor.Enabled = true;
            btnRefresh.Enabled = true;
        }
        #endregion Hideloading

        #region btnRefresh_Click
        /// <summary>
        /// btnRefresh_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                //Get the available regions from the  API 
                Showloading();
                // Throws if a region load is already running. The catch only logs it.
                bgworkerGetRegions.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        #endregion btnRefresh_Click

        #region openToolStripMenuItem_Click
        /// <summary>
        /// openToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops the reminder before the window is restored.
                if ((MyTimer != null) && (MyTimer.Enabled))
                {
                    MyTimer.Enabled = false;
                    MyTimer.Dispose();
                }
                ShowApplicationfromTray();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        #endregion openToolStripMenuItem_Click

        #region notifyIcon1_MouseClick
        /// <summary>
        /// Application.Exit raises FormClosing with ApplicationExitCall as the reason, so
        /// frmLogin_FormClosing does not cancel this close.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }

        /// <summary>
        /// Undoes HideApplicationToTray followed by Hide: the form is shown maximized and raised,
        /// and the tray icon is hidden.
        /// </summary>
        public void ShowApplicationfromTray()
        {
            Show();
            WindowState = FormWindowState.Maximized;
            notifyIcon1.Visible = false;
            this.BringToFront();
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens the window as the tray menu's Open does, which also stops the login reminder timer.
                openToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
        #endregion notifyIcon1_MouseClick

        #region Login-Timer Apps

        /// <summary>
        /// Only a user-initiated close before sign-in is intercepted; any other close proceeds. The
        /// interval converts minutes to milliseconds; for example, iTimerValue 5 gives 5 × 60 ×
        /// 1000 = 300000 ms. Setting Cancel keeps the form alive while it is hidden, and exceptions
        /// here are swallowed.
        /// </summary>
        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing && !CommonFunctions.bSignOut)
                {
                    MyTimer = new System.Windows.Forms.Timer();
                    MyTimer.Interval = CommonFunctions.iTimerValue * 60 * 1000;
                    MyTimer.Enabled = true;
                    MyTimer.Tick += MyTimer_Tick;
                    MyTimer.Start();
                    HideApplicationToTray();
                    this.Hide();
                    e.Cancel = true;
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// bSignOut is checked on each tick, so a sign-in made after hiding silences later
        /// reminders.
        /// </summary>
        private void MyTimer_Tick(object sender, EventArgs e)
        {
            if (!CommonFunctions.bSignOut)
                Displaynotify();
        }

        /// <summary>
        /// Each tick makes the tray icon visible and shows a sign-in reminder balloon with a 500 ms
        /// timeout.
        /// </summary>
        protected void Displaynotify()
        {
            try
            {
                notifyIcon1.Text = "Ixberia App Store";
                notifyIcon1.Visible = true;
                notifyIcon1.BalloonTipTitle = "Please sign-in to Ixberia App Store to get the latest updates.";
                notifyIcon1.ShowBalloonTip(500);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shows the tray icon, through which openToolStripMenuItem_Click and a double-click bring
        /// the form back.
        /// </summary>
        public void HideApplicationToTray()
        {            
            notifyIcon1.Visible = true;
            notifyIcon1.BalloonTipText = "PelvoNor is running in the background.";
            notifyIcon1.ShowBalloonTip(1000);
        }
        #endregion Login-Timer Apps

        /// <summary>
        /// A new form has no timer yet, so this only acts if Load fires again while a reminder
        /// timer is running.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                if ((MyTimer != null) && (MyTimer.Enabled))
                {
                    MyTimer.Enabled = false;
                    MyTimer.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
