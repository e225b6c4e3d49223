/*
 * Builds a shutter status label from two bound values, fitted and open, plus the shutter number
 * taken from the converter parameter. Converting back is not supported.
 */
namespace GalroVex.Converters
{
    using System;
    using System.Windows.Data;
    using System.Globalization;

    public class ShuttersFittedConverter : IMultiValueConverter
    {
        public Object Convert(object[] values, Type targetType, Object parameter, CultureInfo culture)
        {
            bool fitted, open;
            // This parse sits outside the try blocks, so a null or non-numeric parameter throws
            // here.
            int shutterNumber = Int32.Parse(parameter.ToString());
            string result = $"{shutterNumber}: Not fitted";

            try
            {
                // A missing, null or non-bool value falls to false, so the shutter reads as not
                // fitted.
                fitted = (bool)values[0];
            }
            catch
            {
                fitted = false;
            }

            try
            {
                open = (bool)values[1];
            }
            catch
            {
                open = false;
            }

            // Open only matters when fitted; for example, fitted true, open false and parameter 3
            // give "3: Closed".
            if (fitted)
            {
                if (open)
                {
                    result = $"{shutterNumber}: Open ";
                }
                else
                {
                    result = $"{shutterNumber}: Closed";
                }
            }

            return result;
        }

        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
