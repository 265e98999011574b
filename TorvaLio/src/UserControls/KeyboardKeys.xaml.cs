/*
 * Defines a keyboard key control that displays four text labels through data binding.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorvaLio.UserControls
{
    public partial class KeyBoardKeys : UserControl
    {
        public string TextBlockFirst { get; set; }
        public string TextBlockSecond { get; set; }
        public string TextBlockThird { get; set; }
        public string TextBlockFourth { get; set; }
        public KeyBoardKeys()
        {
            InitializeComponent();
            // Binding to itself lets the XAML read the four TextBlock properties directly.
            this.DataContext = this;
        }
    }
}
