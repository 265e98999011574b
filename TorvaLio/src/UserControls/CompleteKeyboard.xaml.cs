using TorvaLio.Core;
using System.Windows.Controls;

namespace TorvaLio.UserControls
{
    /// <summary>
    /// This user control shows the complete keyboard between the left and the right hand
    /// </summary>
    public partial class CompleteKeyboard : UserControl
    {
        /// <summary>
        /// Constructor of Complete keyboard
        /// </summary>
        public CompleteKeyboard()
        {
            // Most key controls are named like Key members, e.g. D1, Oem3, LeftShift.
            InitializeComponent();
        }
    }


}
