/*
 * Turns a bound bool into a brush: true gives a new MediumSeaGreen solid brush, while false, null
 * or any non-bool value gives a brush parsed from one fixed hex colour string. Each call builds a
 * fresh brush.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace GalroVex.Converters
{
    public class BoolToColourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            Brush result;
            if (value is bool)
            {
                if ((bool)value)
                {
                    result = new SolidColorBrush(Colors.MediumSeaGreen);
                }
                else
                {
                    // The false branch and the non-bool branch parse the same string, so changing
                    // one colour without the other makes them look different.
                    result = (Brush)new BrushConverter().ConvertFrom("#2D2D2D");
                }
            }
            else
            {
                result = (Brush)new BrushConverter().ConvertFrom("#2D2D2D");
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
