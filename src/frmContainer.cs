/*
 * Acts as a hidden, zero-opacity owner that swaps the login and dashboard windows.
 * OpenDashboardForm must follow OpenLoginForm, because it closes and clears objfrmLogin.
 */
using PelvoNor.Forms;
using System.Windows.Forms;

namespace PelvoNor.Forms
{
    public partial class frmContainer : Form
    {
        public frmLogin objfrmLogin { get; set; } = null;

        public frmDashboard objfrmDashboard { get; set; } = null;

        public frmContainer()
        {
            InitializeComponent();
        }

        public void OpenLoginForm()
        {
            objfrmLogin = new frmLogin(this);
            objfrmLogin.Show();

            this.Hide();
        }

        public void OpenDashboardForm(PelvoNor.Models.ApplicationData data, string UserId)
        {
            objfrmDashboard = new frmDashboard(this,data, UserId);
            objfrmDashboard.Show();

            objfrmLogin.Close();
            objfrmLogin = null;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the tool-window extended style, which keeps this hidden window off the
                // taskbar and the Alt+Tab list.
                cp.ExStyle |= 0x80;
                return cp;
            }
        }
    }
}
