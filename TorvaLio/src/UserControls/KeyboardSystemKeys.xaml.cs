/*
 * Defines a system key control whose XAML binds its label to ButtonText, using itself as
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorvaLio.UserControls
{
    public partial class KeyboardSystemKeys : UserControl
    {
        public string ButtonText { get; set; }

        public KeyboardSystemKeys()
        {
            InitializeComponent();
            this.DataContext = this;
        }
    }
}
