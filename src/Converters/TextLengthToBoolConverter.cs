/*
 * Reports whether a bound value is a non-empty string. It returns false for null, for an empty
 * string and for any value that is not a string, and converting back is unsupported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    public class TextLengthToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var stringValue = value as string;
                if (stringValue != null)
                {
                    return stringValue.Length > 0;
                }

            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
