using System;

namespace GalroVex.Converters
{
    /// <summary>
    /// Maps true to 1 and anything else to 0, the form the controller takes for an enabled flag.
    /// </summary>
    public class BoolToIntConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            return value is bool && (bool)value ? 1 : 0;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return value is int && (int)value == 1;
        }
    }
}
