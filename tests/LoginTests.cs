using PelvoNor.Common;
using PelvoNor.Forms;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelvoNor.Tests
{
    public class LoginTests : UiTest, IClassFixture<Service>
    {
        private readonly Service service;

        public LoginTests(Service service)
        {
            this.service = service;
        }

        private frmLogin Start()
        {
            frmContainer container = new frmContainer();
            container.OpenLoginForm();
            frmLogin login = container.objfrmLogin;
            Ui.WaitFor(() => Ui.Get<ComboBox>(login, "cmbRegions").Items.Count > 0 && !Ui.Get<Panel>(login, "pnlLoading").Visible);
            return login;
        }

        [Fact]
        public void Start_ShowsLoginWindowWithVersion()
        {
            frmLogin login = Start();
            Assert.True(login.Visible);
            Assert.Equal("Version " + typeof(frmLogin).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Ui.Get<Label>(login, "lblVersion").Text);
        }
    }
}
