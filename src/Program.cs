using PelvoNor.Common;
using PelvoNor.Forms;
using System;
using System.IO;
using System.Windows.Forms;

namespace PelvoNor
{
    /// <summary>
    /// Entry point of the application; holds the signed-in user and writes the error log
    /// </summary>
    static class Program
    {
        /// <summary>
        /// ID of the signed-in user
        /// </summary>
        public static string gUserId;

        /// <summary>
        /// First and last name of the signed-in user
        /// </summary>
        public static string gUserName;

        #region Main
        /// <summary>
        /// The main entry point for the application: the hidden container opens the login form
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmContainer objfrmContainer = new frmContainer();
            objfrmContainer.OpenLoginForm();
            Application.Run();
        }
        #endregion Main

        #region LogException
        /// <summary>
        /// Appends the exception to the log file beside the program and optionally shows its message
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="bShowMessage"></param>
        public static void LogException(Exception ex, bool bShowMessage)
        {
            try
            {
                string strLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelvoNor.log");
                File.AppendAllText(strLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex.ToString() + Environment.NewLine);
            }
            catch (Exception)
            {
            }
            if (bShowMessage)
            {
                CommonFunctions.ErrorDialog(ex.Message);
            }
        }
        #endregion LogException
    }
}
