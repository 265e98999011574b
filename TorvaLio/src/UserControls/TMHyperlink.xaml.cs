using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace TorvaLio.UserControls
{
    /// <summary>
    /// Link to the website, opened in the default browser
    /// </summary>
    public partial class TMHyperlink : UserControl
    {
        public TMHyperlink()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.AbsoluteUri);
            e.Handled = true;
        }
    }
}
