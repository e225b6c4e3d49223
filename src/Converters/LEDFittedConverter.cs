using System;
using System.Windows.Data;

namespace GalroVex.Converters
{
    /// <summary>
    /// values[0] is the fitted flag and values[1] is the on flag. The binding parameter is the
    /// number shown in the label.
    /// </summary>
    public class LEDFittedConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            bool IsBulbFitted;
            bool IsBulbOn;
            // The parameter must parse as an integer; null or non-numeric text throws.
            int component = int.Parse(parameter.ToString());

            string Output = string.Format("{0}: Not fitted", component);


            // A missing or non-bool value, such as an unset binding, is treated as false rather
            // than throwing.
            try { IsBulbFitted = (bool)values[0]; }
            catch { IsBulbFitted = false; }

            try { IsBulbOn = (bool)values[1]; }
            catch { IsBulbOn = false; }


            // Not fitted overrides the on flag, so an unfitted LED always shows "Not fitted".
            if (IsBulbFitted)
            {
                if (IsBulbOn)
                {
                    // The trailing space pads "On" to the same length as "Off". For example,
                    // component 2 gives "2: On " and "2: Off".
                    Output = string.Format("{0}: On ", component);
                }
                else
                {
                    Output = string.Format("{0}: Off", component);
                }
            }
            return Output;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
                                      object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
