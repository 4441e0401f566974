/*
 * Exercises the login form against the local service. Start opens the form through the container
 * and waits until the regions have loaded and the loading panel is hidden. SignIn fills in the
 * fields and clicks the password sign-in button. Results are read from the dialogs that Dialogs
 * records, from the saved settings and from the service's request log through Count. Password
 * sign-ins here end at a licence refusal, so the tests check what is saved and sent before that
 * point.
 */
using PelvoNor.Common;
using PelvoNor.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace PelvoNor.Tests
{
    public class LoginTests : UiTest
    {
        private static readonly ResourceManager rm = new ResourceManager("PelvoNor.Forms.frmLogin", typeof(frmLogin).Assembly);
        private frmLogin Start()
        {
            frmContainer container = new frmContainer();
            container.OpenLoginForm();
            frmLogin login = container.objfrmLogin;
            Ui.WaitFor(() => Ui.Get<ComboBox>(login, "cmbRegions").Items.Count > 0 && !Ui.Get<Panel>(login, "pnlLoading").Visible);
            return login;
        }

        private void SignIn(frmLogin login, string user, string password, string region)
        {
            Ui.Get<TextBox>(login, "txtUserId").Text = user;
            Ui.Get<TextBox>(login, "txtPassword").Text = password;
            // SelectedValue picks the region by its value, not by its display text.
            Ui.Get<ComboBox>(login, "cmbRegions").SelectedValue = region;
            Ui.Get<Button>(login, "btnLoginPelvoNor").PerformClick();
        }

        [Fact]
        public void Start_ShowsLoginWindowWithVersion()
        {
            frmLogin login = Start();
            Assert.True(login.Visible);
            // The label must show the assembly's informational version.
            Assert.Equal("Version " + typeof(frmLogin).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Ui.Get<Label>(login, "lblVersion").Text);
        }

        [Fact]
        public void Regions_LoadIntoCombo_RefreshLoadsAgain_MfaFollowsFirstRegion()
        {
            // Set to true first, so the test can see that loading the regions takes the flag from
            // the first region.
            CommonFunctions.bEnforceMFA = true;
            frmLogin login = Start();
            ComboBox cmbRegions = Ui.Get<ComboBox>(login, "cmbRegions");
            // Three regions load, and the first one, value "0", is selected.
            Assert.Equal(3, cmbRegions.Items.Count);
            Assert.Equal("0", cmbRegions.SelectedValue);
            Assert.False(CommonFunctions.bEnforceMFA);
            int before = Count("GetRegion_Info");
            Ui.Get<Button>(login, "btnRefresh").PerformClick();
            Ui.WaitFor(() => Count("GetRegion_Info") == before + 1 && Ui.Get<Button>(login, "btnRefresh").Enabled);
            Assert.Equal(3, cmbRegions.Items.Count);
        }

        [Fact]
        public void SignIn_EmptyFields_TurnTheirLabelsRed_AndSendNothing()
        {
            frmLogin login = Start();
            int before = Count("Authenticate");
            // The user id is filled in and the password is empty, so only the password label turns
            // red.
            SignIn(login, "jdoe", "", "1");
            Assert.Equal(Color.Black, login.lblUserId.ForeColor);
            Assert.Equal(Color.Red, login.lblPassword.ForeColor);
            // Pumps 300 ms so that a request sent in the background would have time to reach the
            // log.
            Ui.Pump(300);
            Assert.Equal(before, Count("Authenticate"));
        }

        [Fact]
        public void SignIn_RegionZero_IsRefused_AndRegionsReload()
        {
            frmLogin login = Start();
            int before = Count("GetRegion_Info"), authenticated = Count("Authenticate");
            // Region "0" must be refused before any Authenticate request, and the regions are
            // fetched again.
            SignIn(login, "jdoe", "Secret#1", "0");
            Ui.WaitFor(() => Count("GetRegion_Info") == before + 1 && !Ui.Get<Panel>(login, "pnlLoading").Visible);
            Assert.Contains(rm.GetString("MsgInvalidRegion"), dialogs.Seen);
            Assert.Equal(authenticated, Count("Authenticate"));
        }

        [Theory]
        [InlineData("jdoe", "wrong", "1", "MsgInvalidCredentials")]
        [InlineData("nobody", "Secret#1", "1", "MsgInvalidCredentials")]
        [InlineData("msmith", "Secret#2", "2", "MsgInactive")]
        public void SignIn_Refused_ShowsItsMessage_AndClearsSavedSignIn(string user, string password, string region, string message)
        {
            // A saved user id set beforehand must be cleared by every refused sign-in.
            Properties.Settings.Default.UserID = "someone";
            frmLogin login = Start();
            SignIn(login, user, password, region);
            Ui.WaitFor(() => dialogs.Seen.Count > 0);
            Assert.Equal(new[] { rm.GetString(message) }, dialogs.Seen);
            Assert.Equal("", Properties.Settings.Default.UserID);
        }

        [Fact]
        public void SignIn_RightUser_SavesSignIn_AndEndsAtLicenceRefusal()
        {
            frmLogin login = Start();
            int before = Count("Authenticate");
            SignIn(login, "jdoe", "Secret#1", "1");
            Ui.WaitFor(() => dialogs.Seen.Count > 0);
            Assert.Equal(new[] { rm.GetString("MsgLicenseExpired") }, dialogs.Seen);
            Assert.Equal("Jane Doe", Program.gUserName);
            Assert.Equal("jdoe", Properties.Settings.Default.UserID);
            Assert.Equal("1", Properties.Settings.Default.Region);
            // The password is saved, but not as the plain text that was typed.
            Assert.NotEqual("", Properties.Settings.Default.Password);
            Assert.DoesNotContain("Secret#1", Properties.Settings.Default.Password);
            // The device is registered with the service under the machine name.
            Assert.Contains("\"DeviceID\":\"" + System.Environment.MachineName + "\"", service.Get("/state"));

            // The saved sign-in signs in again at the next start.
            Start();
            Ui.WaitFor(() => dialogs.Seen.Count > 1);
            // The second Start signs in from the saved settings without a click, which makes two
            // Authenticate requests in all.
            Assert.Equal(before + 2, Count("Authenticate"));
        }

        [Fact]
        public void MicrosoftSignIn_AsksForAccount_ThenSignsInSilentlyAtNextStart()
        {
            // Fills the first text box of any dialog with the account name; this is how the
            // account prompt gets answered.
            dialogs.Answer = form =>
            {
                TextBox account = form.Controls.OfType<TextBox>().FirstOrDefault();
                if (account != null)
                    account.Text = "jdoe";
                return DialogResult.OK;
            };
            frmLogin login = Start();
            int before = Count("SaveDeviceInfo");
            Ui.Get<Button>(login, "btnLogin").PerformClick();
            Ui.WaitFor(() => dialogs.Seen.Contains(rm.GetString("MsgLicenseExpired")));
            Assert.Equal("jdoe", File.ReadAllText(TokenCacheHelper.CacheFilePath));
            Assert.Equal("jdoe", Program.gUserId);

            dialogs.Seen.Clear();
            Start();
            Ui.WaitFor(() => dialogs.Seen.Count > 0);
            Assert.Equal(new[] { rm.GetString("MsgLicenseExpired") }, dialogs.Seen);
            // Both the interactive sign-in and the silent one at the next start save device info,
            // two requests in all.
            Assert.Equal(before + 2, Count("SaveDeviceInfo"));
        }

        [Fact]
        public void MicrosoftSignIn_Cancelled_StopsBeforeLicenceCheck()
        {
            dialogs.Answer = form => DialogResult.Cancel;
            frmLogin login = Start();
            int before = Count("SaveDeviceInfo");
            Ui.Get<Button>(login, "btnLogin").PerformClick();
            Ui.WaitFor(() => dialogs.Seen.Count > 0 && Ui.Get<Button>(login, "btnLogin").Enabled);
            // Cancelling leaves no cache file behind and sends no device info.
            Assert.False(File.Exists(TokenCacheHelper.CacheFilePath));
            Assert.Equal(before, Count("SaveDeviceInfo"));
        }

        [Theory]
        [InlineData("7", "MsgMaxUsersLimit")]
        [InlineData("8", "MsgLicenseExpired")]
        public void LicenceRefusal_ShowsItsMessage(string result, string message)
        {
            frmLogin login = Start();
            // Feeds a licence result straight to the completed handler; "7" and "8" must each show
            // their own message in an error form.
            Ui.Call(login, "bgGetApplications_RunWorkerCompleted", login, new RunWorkerCompletedEventArgs(result, null, false));
            Assert.Equal(new[] { rm.GetString(message) }, dialogs.Seen);
            Assert.Equal(new[] { typeof(frmErrorMessage) }, dialogs.Types);
        }

        [Fact]
        public void Closing_HidesToTray_ExitCloses()
        {
            frmLogin login = Start();
            // Close only hides the login form to the tray; the exit menu handler disposes it.
            login.Close();
            Assert.False(login.IsDisposed);
            Assert.False(login.Visible);
            Assert.True(login.notifyIcon1.Visible);
            Assert.NotNull(login.notifyIcon1.Icon);
            Ui.Call(login, "exitToolStripMenuItem_Click", login, System.EventArgs.Empty);
            Assert.True(login.IsDisposed);
        }
    }
}
