/*
 * Static helpers shared by the forms. They show message boxes with a fixed caption and wrap
 * APIHandler calls, serializing anonymous objects to JSON for the store's service. They also fill
 * an AppInfo's installed state from the registry, find running programs, manage the download
 * folder and start installers or PowerShell under a separate local account. Each service call
 * creates a new APIHandler, and WebClient errors reach the caller, except in DeleteDeviceInfo,
 * which logs them. ExecuteSetupFile and AddRegistryKey both go through RunAsPelvoNor, which takes
 * the account password from configuration.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using PelvoNor.Forms;
using PelvoNor.Models;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security;
using System.Windows.Forms;

namespace PelvoNor.Common
{
    /// <summary>
    /// Functions shared by the forms: dialogs, the store's service calls, installed software and installers
    /// </summary>
    public static class CommonFunctions
    {
        public static bool bSignOut = false;
        public static bool bEnforceMFA = false;

        /// <summary>
        /// Minutes between update checks and sign-in reminders
        /// </summary>
        public static int iTimerValue = Properties.Settings.Default.TimerValue > 0 ? Properties.Settings.Default.TimerValue : int.Parse(ConfigurationManager.AppSettings.Get("TimerValue"));

        /// <summary>
        /// strCaption titles the dialogs; strPelvoNorUser is both the account queried by "net user"
        /// and the UserName given to every process RunAsPelvoNor starts.
        /// </summary>
        private const string strCaption = "PelvoNor";
        private const string strPelvoNorUser = "PelvoNor";

        #region CheckForInternetConnection
        /// <summary>
        /// True when the store's service answers at all
        /// </summary>
        /// <returns></returns>
        public static bool CheckForInternetConnection()
        {
            // Only a failed connection counts as offline. An HTTP error such as 404 or 500 still
            // carries a response and returns true, while a timeout or name-resolution failure
            // leaves Response null and returns false. Other exceptions, such as a missing APIURL,
            // are not caught.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings.Get("APIURL"));
                // Waits at most 5000 ms, so an unreachable server answers false within about five
                // seconds.
                request.Timeout = 5000;
                // The response is only disposed, never read; reaching the server is all that
                // matters.
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
        }
        #endregion CheckForInternetConnection

        #region Dialogs
        public static void InformationDialog(string msg)
        {
            MessageBox.Show(msg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ErrorDialog(string msg)
        {
            MessageBox.Show(msg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ConfirmationDialog(string msg)
        {
            return ConfirmationDialog(msg, strCaption);
        }

        public static bool ConfirmationDialog(string msg, string title)
        {
            // Only Yes returns true; No returns false.
            return MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion Dialogs

        #region Service calls
        public static string GetRegionsData()
        {
            // The empty apiUrl gives APIURL/GetRegion_Info; the raw JSON body is returned
            // unparsed.
            return new APIHandler().GetRequest("", "GetRegion_Info");
        }

        public static AuthentiateResponseModel AuthenticateUser(AuthentiateRequestModel authentiateRequestModel)
        {
            // Serializes to UserID, Password and Region properties; a network or HTTP error throws
            // before any deserialization.
            string strResult = new APIHandler().PostRequest("Authenticate", JsonConvert.SerializeObject(authentiateRequestModel));
            return JsonConvert.DeserializeObject<AuthentiateResponseModel>(strResult);
        }

        /// <summary>
        /// Records this device for the user and returns the licence answer (JSON of LicenseInfo)
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string SaveDeviceInfoAndGetLicenseData(string userId)
        {
            // The machine name is the device key; DeleteDeviceInfo and Delete_DownloadInfo send
            // the same value, so they address the record saved here.
            var device = new { UserID = userId, DeviceID = Environment.MachineName, DeviceOS = Environment.OSVersion.ToString() };
            return new APIHandler().PostRequest("SaveDeviceInfo", JsonConvert.SerializeObject(device));
        }

        public static string GetApplications(string userId)
        {
            // For userId "u1" and tenant "t9" the URL is APIURL/GetApplications_Info/u1/t9. A
            // missing TenantId setting makes GetTenantId return null, leaving "/u1/" at the end.
            return new APIHandler().GetRequest("/" + userId + "/" + GetTenantId(), "GetApplications_Info");
        }

        /// <summary>
        /// Removes this device of the user on sign-out; a failure is only logged
        /// </summary>
        /// <param name="userId"></param>
        public static void DeleteDeviceInfo(string userId)
        {
            try
            {
                var device = new { UserID = userId, DeviceID = Environment.MachineName };
                new APIHandler().PostRequest("DeleteDeviceInfo", JsonConvert.SerializeObject(device));
            }
            catch (Exception ex)
            {
                // Logged without a dialog, so the caller carries on even when the service cannot
                // be reached.
                Program.LogException(ex, false);
            }
        }

        public static void Save_DownloadInfo(string appName, string userId, string version, string dateTime)
        {
            // dateTime is sent exactly as the caller formatted it.
            var download = new { ApplicationName = appName, UserID = userId, Version = version, DateTime = dateTime, DeviceID = Environment.MachineName };
            new APIHandler().PostRequest("Save_DownloadInfo", JsonConvert.SerializeObject(download));
        }

        public static void Delete_DownloadInfo(string userId)
        {
            var download = new { UserID = userId, DeviceID = Environment.MachineName };
            new APIHandler().PostRequest("Delete_DownloadInfo", JsonConvert.SerializeObject(download));
        }

        public static string GetTenantId()
        {
            return ConfigurationManager.AppSettings.Get("TenantId");
        }
        #endregion Service calls

        #region ShowAppDetails
        /// <summary>
        /// Shows the details dialog over the dashboard; true when it closed after an install or uninstall
        /// </summary>
        public static bool ShowAppDetails(frmDashboard parent, AppInfo appInfo, Image icon, bool appStore, bool startDownload)
        {
            using (frmAppDetail objfrmAppDetail = new frmAppDetail(parent, appInfo, icon, appStore, startDownload))
            {
                // Modal over the dashboard; any result other than OK, including closing the
                // window, gives false, and the using block disposes the form afterwards.
                return objfrmAppDetail.ShowDialog(parent) == DialogResult.OK;
            }
        }
        #endregion ShowAppDetails

        #region IsSoftwareInstalled
        /// <summary>
        /// Fills the installed version, path, uninstall string and key path from the Windows uninstall keys
        /// </summary>
        /// <param name="appInfo"></param>
        public static void IsSoftwareInstalled(AppInfo appInfo)
        {
            // Defaults are set first, so a program that is not found reads "N/A" with no path or
            // uninstall data, and values from an earlier call are cleared.
            appInfo.InstalledVersion = "N/A";
            appInfo.InstalledPath = string.Empty;
            appInfo.UninstallString = null;
            appInfo.SubkeyPath = null;
            string[] strUninstallKeys = { @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall" };
            // The 64-bit view keeps the WOW6432Node path literal rather than redirected; where
            // that key does not exist, OpenSubKey returns null and the loop skips it.
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                foreach (string strUninstallKey in strUninstallKeys)
                {
                    using (RegistryKey uninstallKey = baseKey.OpenSubKey(strUninstallKey))
                    {
                        if (uninstallKey == null)
                            continue;
                        foreach (string strSubkeyName in uninstallKey.GetSubKeyNames())
                        {
                            using (RegistryKey subkey = uninstallKey.OpenSubKey(strSubkeyName))
                            {
                                // DisplayName must match ApplicationName exactly, case included; a
                                // missing or non-string value reads as null and fails the match.
                                // ApplicationName must not be null.
                                if (subkey == null || !appInfo.ApplicationName.Equals(subkey.GetValue("DisplayName") as string))
                                    continue;
                                // The first match wins, and the native key is searched before
                                // WOW6432Node.
                                appInfo.InstalledVersion = subkey.GetValue("DisplayVersion") as string ?? "N/A";
                                string strInstallLocation = subkey.GetValue("InstallLocation") as string;
                                if (!string.IsNullOrEmpty(strInstallLocation))
                                {
                                    // "C:\App" and "C:\App\" both become "C:\App\", so a prefix
                                    // test like the one in IsProcessAlreadyRunning does not also
                                    // match "C:\App2\x.exe".
                                    appInfo.InstalledPath = strInstallLocation.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                                }
                                appInfo.UninstallString = subkey.GetValue("UninstallString") as string;
                                // Stores the full name of the parent Uninstall key, not the
                                // matched subkey.
                                appInfo.SubkeyPath = uninstallKey.Name;
                                return;
                            }
                        }
                    }
                }
            }
        }
        #endregion IsSoftwareInstalled

        #region GetImage
        /// <summary>
        /// The image of a base64 icon, or null when there is none
        /// </summary>
        /// <param name="iconData"></param>
        /// <returns></returns>
        public static Image GetImage(string iconData)
        {
            if (string.IsNullOrEmpty(iconData))
                return null;
            // Invalid base64 throws FormatException. The stream is left open because GDI+ needs it
            // for the image's lifetime.
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(iconData)));
        }
        #endregion GetImage

        #region ShowToasterNotification
        /// <summary>
        /// Shows a balloon on the dashboard's tray icon
        /// </summary>
        public static void ShowToasterNotification(string title, string message, frmDashboard parent)
        {
            // The balloon appears only while the tray icon is visible, so visibility is set first;
            // Windows may override the 3000 ms display time.
            parent.niApps.Visible = true;
            parent.niApps.BalloonTipTitle = title;
            parent.niApps.BalloonTipText = message;
            parent.niApps.ShowBalloonTip(3000);
        }
        #endregion ShowToasterNotification

        #region PelvoNor account
        /// <summary>
        /// Whether the local account that runs the installers exists ("net user PelvoNor" succeeds)
        /// </summary>
        /// <returns></returns>
        public static bool PelvoNorUserExists()
        {
            // "net user <name>" exits with 0 only when the account exists.
            ProcessStartInfo startInfo = new ProcessStartInfo("net", "user " + strPelvoNorUser);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            using (Process p = Process.Start(startInfo))
            {
                // Reading all output before WaitForExit prevents a deadlock when the redirected
                // pipe fills.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0;
            }
        }

        public static SecureString GetAdminPassword()
        {
            SecureString password = new SecureString();
            // SecureString has no string constructor, so characters are appended one at a time; a
            // missing AdminPassword setting makes this loop throw.
            foreach (char c in ConfigurationManager.AppSettings.Get("AdminPassword"))
            {
                password.AppendChar(c);
            }
            return password;
        }
        #endregion PelvoNor account

        #region IsProcessAlreadyRunning
        /// <summary>
        /// The running process of the program, or null
        /// </summary>
        public static Process IsProcessAlreadyRunning(string exeName, string installedPath)
        {
            // Process names have no extension: "tool.exe" searches for "tool". With an empty
            // installedPath, the first process of that name is returned.
            foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exeName)))
            {
                try
                {
                    if (string.IsNullOrEmpty(installedPath) || process.MainModule.FileName.StartsWith(installedPath, StringComparison.OrdinalIgnoreCase))
                        return process;
                }
                catch (Exception)
                {
                    // MainModule can throw, for example when access is denied; that process is
                    // then treated as a match.
                    return process;
                }
            }
            return null;
        }
        #endregion IsProcessAlreadyRunning

        #region Downloads
        public static string CreateAppDownloadURL(string appId, string extension)
        {
            // For appId "42" and extension ".msi" this gives DownloadURL/42.msi, so extension must
            // include its dot.
            return ConfigurationManager.AppSettings.Get("DownloadURL") + "/" + appId + extension;
        }

        /// <summary>
        /// The "temporary-dir" folder beside the program, ending with a separator
        /// </summary>
        /// <returns></returns>
        public static string CreateTempDownloadDirectoryPath()
        {
            // The trailing separator lets callers append a file name directly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temporary-dir") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Empties the folder but keeps it. A missing folder throws DirectoryNotFoundException, and
        /// a locked file throws IOException, leaving earlier deletions done.
        /// </summary>
        public static void ClearDirectory(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                subDirectory.Delete(true);
            }
        }
        #endregion Downloads

        #region Installers
        /// <summary>
        /// Runs an .msi through msiexec, or an .exe setup directly, as the PelvoNor account
        /// </summary>
        /// <param name="path"></param>
        /// <param name="wait"></param>
        public static void ExecuteSetupFile(string path, bool wait)
        {
            ProcessStartInfo startInfo;
            // The extension check ignores case. msiexec's /i installs the package and /qn
            // suppresses its UI; the path is quoted for spaces. Any other file starts directly
            // with no arguments.
            if (path.EndsWith(".msi", StringComparison.OrdinalIgnoreCase))
                startInfo = new ProcessStartInfo("msiexec.exe", "/i \"" + path + "\" /qn");
            else
                startInfo = new ProcessStartInfo(path);
            RunAsPelvoNor(startInfo, wait);
        }

        /// <summary>
        /// Runs the given PowerShell command as the PelvoNor account
        /// </summary>
        /// <param name="command"></param>
        public static void AddRegistryKey(string command)
        {
            // Inner double quotes are backslash-escaped so the whole command stays one -Command
            // argument.
            RunAsPelvoNor(new ProcessStartInfo("powershell.exe", "-Command \"" + command.Replace("\"", "\\\"") + "\""), true);
        }

        private static void RunAsPelvoNor(ProcessStartInfo startInfo, bool wait)
        {
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.UserName = strPelvoNorUser;
            startInfo.Password = GetAdminPassword();
            // Starting a process under another user's credentials requires UseShellExecute false.
            startInfo.UseShellExecute = false;
            using (Process p = Process.Start(startInfo))
            {
                // Without wait, the Process object is disposed at once while the program keeps
                // running; with wait, there is no timeout.
                if (wait)
                    p.WaitForExit();
            }
        }
        #endregion Installers
    }
}
