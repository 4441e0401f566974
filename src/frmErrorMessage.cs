using System;
using System.Windows.Forms;

namespace PelvoNor.Forms
{
    /// <summary>
    /// Shows a message, such as a licence refusal, in a modal window
    /// </summary>
    public partial class frmErrorMessage : Form
    {
        public frmErrorMessage(string message)
        {
            InitializeComponent();
            lblMessage.Text = message;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
