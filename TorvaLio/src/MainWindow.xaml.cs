using System.Windows;
using TorvaLio.utility;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            // The pages size themselves from these.
            ExtensionMethods.Width = Width;
            ExtensionMethods.Height = Height;
        }

        /// <summary>
        /// Removes every back entry from the frame's journal.
        /// </summary>
        public void ClearFrame()
        {
            while (MainFrame.RemoveBackEntry() != null) ;
        }

        private void BtnSetting_Click(object sender, RoutedEventArgs e)
        {
            MainFrame.Navigate(new Setting());
        }

        private void BtnRegistration_Click(object sender, RoutedEventArgs e)
        {
            MainFrame.Navigate(new Registration());
        }
    }
}
