using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using TorvaLio.Core;

namespace TorvaLio.UserControls
{
    public partial class UCRightHand : UserControl
    {

        List<Ellipse> ellipseList = new List<Ellipse>();
        public UCRightHand()
        {
            InitializeComponent();
            // Skip(1) drops RightHandCenter, the first Ellipse in the canvas, so resets leave the
            // palm white.
            ellipseList = CanvasRightHand.Children.OfType<Ellipse>().Skip(1).ToList();
        }

        /// <summary>
        ///Fills the colour of the specific Finger for that particular Key which needs to be pressed.
        /// </summary>
        /// <param name="keyName"></param>
        public void FingerHighlighter(string keyName)
        {
            if (Array.IndexOf(GlobalConstant.RFingerlittle, keyName) >= 0)
            {
                EllipseRightLittle.Fill = GlobalConstant.LittleFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.RFingerRing, keyName) >= 0)
            {
                EllipseRightRing.Fill = GlobalConstant.RingFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.RFingerMid, keyName) >= 0)
            {
                EllipseRightMid.Fill = GlobalConstant.MidFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.RFingerPointer, keyName) >= 0)
            {
                EllipseRightPointer.Fill = GlobalConstant.PointerFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.RThumb, keyName) >= 0)
            {
                EllipseRightThumb.Fill = GlobalConstant.blueBrush;
            }
        }

        /// <summary>
        /// Reset the Ellipse Colour of the fingers to the default ellipse colour
        /// </summary>
        public void ResetColor()
        {
            ellipseList.ForEach(item =>
            {
                item.Fill = GlobalConstant.EllipseColorBrush;
            });
        }

    }
}
