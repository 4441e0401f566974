// STAND-IN: Microsoft's sign-in service (Azure AD) cannot be had here. This plain stand-in is
// compiled into the program in its place (see README): it returns the account stored in the
// sign-in cache file when that file exists; otherwise it asks for the account in a small prompt,
// standing in for Microsoft's sign-in window, and stores it in the cache file.
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PelvoNor.Common
{
    public class AzureAuthentication
    {
        /// <summary>
        /// The signed-in user's id, or empty when sign-in is cancelled
        /// </summary>
        public Task<string> Authenticate()
        {
            if (File.Exists(TokenCacheHelper.CacheFilePath))
            {
                return Task.FromResult(File.ReadAllText(TokenCacheHelper.CacheFilePath).Trim());
            }
            string strAccount = string.Empty;
            using (Form frmPrompt = new Form())
            {
                TextBox txtAccount = new TextBox { Name = "txtAccount", Location = new Point(12, 32), Width = 296 };
                Button btnOk = new Button { Text = "Sign in", DialogResult = DialogResult.OK, Location = new Point(152, 64) };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 64) };
                frmPrompt.Text = "Sign in with a Microsoft account";
                frmPrompt.ClientSize = new Size(320, 100);
                frmPrompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmPrompt.StartPosition = FormStartPosition.CenterScreen;
                frmPrompt.Controls.AddRange(new Control[] { new Label { Text = "Account:", Location = new Point(12, 10), AutoSize = true }, txtAccount, btnOk, btnCancel });
                frmPrompt.AcceptButton = btnOk;
                frmPrompt.CancelButton = btnCancel;
                if (frmPrompt.ShowDialog() == DialogResult.OK)
                {
                    strAccount = txtAccount.Text.Trim();
                }
            }
            if (!string.IsNullOrEmpty(strAccount))
            {
                File.WriteAllText(TokenCacheHelper.CacheFilePath, strAccount);
            }
            return Task.FromResult(strAccount);
        }
    }
}
