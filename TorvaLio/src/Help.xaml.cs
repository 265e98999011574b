/*
 * Code-behind for the help page, whose single action, the exit button, leaves through the
 * MoveToRequiredPage extension.
 */
using System.Windows;
using TorvaLio.utility;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for Help.xaml
    /// </summary>
    public partial class Help
    {
        public Help()
        {
            InitializeComponent();
        }

        private void BtnExit_Click(object sender, RoutedEventArgs e)
        {
            this.MoveToRequiredPage();
        }
    }
}
