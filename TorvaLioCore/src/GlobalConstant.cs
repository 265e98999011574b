/*
 * Supplies shared read-only brushes and the key-name lists that assign keys to fingers. The arrays
 * hold WPF Key names as strings, such as "D1" for the 1 key, so they match e.Key.ToString() and
 * can be tested with Delegates.hasFinger. The finger brushes and blueBrush are created colourless
 * and get their colours in the static constructor, which runs before any member is first used.
 * EllipseColorBrush is parsed from a hex string instead.
 */
using System.Windows.Media;

namespace TorvaLio.Core
{
    public static class GlobalConstant
    {
        public static readonly SolidColorBrush blueBrush = new SolidColorBrush();
        public static readonly SolidColorBrush LittleFingerBrush = new SolidColorBrush();
        public static readonly SolidColorBrush MidFingerBrush = new SolidColorBrush();
        public static readonly SolidColorBrush PointerFingerBrush = new SolidColorBrush();
        public static readonly SolidColorBrush RingFingerBrush = new SolidColorBrush();
        public static readonly Brush EllipseColorBrush = (Brush)new BrushConverter().ConvertFromString("#FFECF2DE");
        #region LeftFingerKeyName
        public static readonly string[] LFingerLittle = new string[] { "D1", "Q", "A", "Z", "LeftShift", "Oem3" };
        public static readonly string[] LFingerRing = new string[] { "D2", "W", "S", "X" };

        public static readonly string[] LFingerMid = new string[] { "D3", "E", "D", "C" };
        public static readonly string[] LFingerPointer = new string[] { "D4", "D5", "R", "T", "F", "G","V", "B"};
        #endregion LeftFingerKeyName
        #region RightFingerKeyName
        /// <summary>
        /// The right little finger carries the longest list: the Oem punctuation keys plus
        /// RightShift.
        /// </summary>
        public static readonly string[] RFingerlittle = new string[] {"D0", "P", "Oem1", "OemQuestion", "Oem6", "OemMinus", "OemPlus", "RightShift", "OemQuotes"
                                                                            , "Oem5", "OemOpenBrackets"};
        public static readonly string[] RFingerRing = new string[] { "D9", "O", "L", "OemPeriod" };
        public static readonly string[] RFingerMid = new string[] { "D8", "I", "K", "OemComma" };
        /// <summary>
        /// RightAlt belongs to the right pointer finger, the same name GetKeyNameAndValue uses as a
        /// prefix.
        /// </summary>
        public static readonly string[] RFingerPointer = new string[] { "D6", "D7", "Y", "U", "H", "J", "N", "M", "RightAlt" };
        #endregion RightFingerKeyName

        public static readonly string[] RThumb = new string[] { "Space" };
        static GlobalConstant()
        {
            blueBrush.Color = Color.FromRgb(206, 66, 28);
            LittleFingerBrush.Color = Color.FromRgb(182, 3, 168);
            MidFingerBrush.Color = Color.FromRgb(6, 38, 165);
            PointerFingerBrush.Color = Color.FromRgb(1, 130, 148);
            RingFingerBrush.Color = Color.FromRgb(11, 139, 1);

        }
    }
}
