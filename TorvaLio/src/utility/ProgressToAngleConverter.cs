/*
 * Maps a progress value and its ProgressBar to an angle in degrees, one way only.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace TorvaLio.utility
{
    public class ProgressToAngleConverter : IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double doubleValue = (double)values[0];
            ProgressBar progressBarControl = values[1] as ProgressBar;
            // Value 50 on a 0–100 bar gives 179.9995; the full value gives 359.999, just under a
            // whole turn.
            return 359.999 * (doubleValue / (progressBarControl.Maximum - progressBarControl.Minimum));
        }


        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
