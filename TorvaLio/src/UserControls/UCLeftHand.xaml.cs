using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using TorvaLio.Core;

namespace TorvaLio.UserControls
{
    public partial class UCLeftHand : UserControl
    {

        List<Ellipse> ellipseList = new List<Ellipse>();
        public UCLeftHand()
        {
            InitializeComponent();
            // Skip(1) drops LeftHandCenter, the first Ellipse in the canvas, so resets leave the
            // palm white; this depends on XAML order.
            ellipseList = CanvasLeftHand.Children.OfType<Ellipse>().Skip(1).ToList();
        }

        /// <summary>
        ///Fills the colour of the specific Finger for that particular Key which needs to be pressed.
        /// </summary>
        /// <param name="keyName"></param>
        public void FingerHighlighter(string keyName)
        {
            // First match wins, little finger first. A key in no array lights nothing, and earlier
            // highlights stay until ResetColor runs.
            if (Array.IndexOf(GlobalConstant.LFingerLittle, keyName) >= 0)
            {
                EllipseLeftLittle.Fill = GlobalConstant.LittleFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.LFingerRing, keyName) >= 0)
            {
                EllipseLeftRing.Fill = GlobalConstant.RingFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.LFingerMid, keyName) >= 0)
            {
                EllipseLeftMid.Fill = GlobalConstant.MidFingerBrush;
            }
            else if (Array.IndexOf(GlobalConstant.LFingerPointer, keyName) >= 0)
            {
                EllipseLeftPointer.Fill = GlobalConstant.PointerFingerBrush;
            }
        }

        /// <summary>
        /// Reset the Ellipse Colour of the fingers to the default ellipse colour
        /// </summary>
        public void ResetColor()
        {
            // Covers the thumb and the four fingers.
            ellipseList.ForEach(item =>
            {
                item.Fill = GlobalConstant.EllipseColorBrush;
            });
        }

    }
}
