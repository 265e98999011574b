/*
 * Finds the Constant.NextCharValue entry for a pressed key, keyed by the key name with a Shift
 * prefix when a modifier is held.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace TorvaLio.utility
{
    public static class UniqueMethods
    {
        public static KeyValuePair<string, string> GetKeyNameAndValue(KeyEventArgs e)
        {
            KeyValuePair<string, string> pair = new KeyValuePair<string, string>();
            // Alt uses the LeftShift prefix too, so Alt+A looks up "LeftShift|A"; Alt is tested
            // before Shift.
            if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
            {
                pair = Constant.NextCharValue.FirstOrDefault(o => o.Key == Key.LeftShift.ToString() + "|" + e.Key.ToString());
            }
            else if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                if (e.KeyboardDevice.IsKeyDown(Key.LeftShift))
                {
                    pair = Constant.NextCharValue.FirstOrDefault(o => o.Key == Key.LeftShift.ToString() + "|" + e.Key.ToString());
                }
                // With both Shift keys down, this lookup overwrites the LeftShift result.
                if (e.KeyboardDevice.IsKeyDown(Key.RightShift))
                {
                    pair = Constant.NextCharValue.FirstOrDefault(o => o.Key == Key.RightShift.ToString() + "|" + e.Key.ToString());
                }
            }
            else
            {
                // No match yields a default pair whose Key and Value are null.
                pair = Constant.NextCharValue.FirstOrDefault(o => o.Key == e.Key.ToString());
            }
            return pair;
        }
    }
}
