using System.Windows.Forms;

namespace PelvoNor.Forms
{
    /// <summary>
    /// One application on the dashboard: badge, icon, name, versions and the View button
    /// </summary>
    public partial class AppPanel : UserControl
    {
        public AppPanel()
        {
            InitializeComponent();
        }
    }
}
