/*
 * Fills the version label with the application's product version once the designer has built the
 * controls; OK closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace PelvoNor.Forms
{
    /// <summary>
    /// Shows the product name and version
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
