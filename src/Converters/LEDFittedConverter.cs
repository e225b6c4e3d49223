/*
 * Builds an LED status label from two bound values, fitted first and on second, plus the LED
 * number passed as the converter parameter. A fitted LED shows On or Off; any other LED shows Not
 * fitted.
 */
using System;
using System.Windows.Data;

namespace GalroVex.Converters
{
    public class LEDFittedConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            bool isBulbFitted;
            bool isBulbOn;
            // The parameter must be an integer string such as "3". A null parameter or non-numeric
            // text throws here, before any value is read.
            int ledNumber = int.Parse(parameter.ToString());

            string output = string.Format("{0}: Not fitted", ledNumber);


            // A missing value, a null or a non-bool counts as false, so an unbound fitted flag
            // gives Not fitted.
            try { isBulbFitted = (bool)values[0]; }
            catch { isBulbFitted = false; }

            try { isBulbOn = (bool)values[1]; }
            catch { isBulbOn = false; }


            if (isBulbFitted)
            {
                if (isBulbOn)
                {
                    // The trailing space pads "On" to the same length as "Off". For example,
                    // LED 2 gives "2: On " and "2: Off".
                    output = string.Format("{0}: On ", ledNumber);
                }
                else
                {
                    output = string.Format("{0}: Off", ledNumber);
                }
            }
            return output;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
                                      object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
