using PelvoNor.Common;
using System;
using System.Windows.Forms;

namespace PelvoNor.Forms
{
    /// <summary>
    /// Sets the minutes between update checks and sign-in reminders, kept as a user setting
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
            nudTimerValue.Value = CommonFunctions.iTimerValue;
        }

        /// <summary>
        /// The control's minimum of 1 keeps the interval at a value the timers accept
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFunctions.iTimerValue = (int)nudTimerValue.Value;
                Properties.Settings.Default.TimerValue = CommonFunctions.iTimerValue;
                Properties.Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Program.LogException(ex, true);
            }
        }
    }
}
