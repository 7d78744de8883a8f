/*
 * Multi-binding converter that formats a number with the format string passed as the converter
 * parameter. An optional second bound flag decides whether unparseable or zero values are shown as
 * text or left blank.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    /// <summary>
    /// Custon converter for formatting decial places
    /// </summary>
    public class DecimalPlacesConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return "";
            }

            // The flag defaults to true, but a non-null second value that is not "True" or "False"
            // gives false, because TryParse writes false when it fails.
            var returnStringIfNoValue = true;
            if (values.Length == 2 && values[1] != null)
                bool.TryParse(values[1].ToString(), out returnStringIfNoValue);

            if (values.Length == 0 || values[0] == DependencyProperty.UnsetValue)
            {
                return string.Empty;
            }

            var studyValue = values[0]?.ToString();
            double formattedValue;

            if (!double.TryParse(studyValue, out formattedValue))
            {
                if (returnStringIfNoValue)
                {
                    return studyValue;
                }
                else
                {
                    return string.Empty;
                }
            }


            // Zero is blanked only when the flag is false.
            if (formattedValue == 0 && !returnStringIfNoValue)
            {
                return string.Empty;
            }

            // The parameter acts as a .NET format string: 2.5 with "0.00" gives "2.50", and a null
            // parameter gives the general format.
            return formattedValue.ToString($@"{parameter}");
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
