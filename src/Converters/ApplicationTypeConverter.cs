/*
 * One-way WPF binding converter that turns a bound value into its application display name. Null
 * becomes an empty string before the lookup, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Pegasus.Client.Core.Infrastructure.Util;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    [ValueConversion(typeof (string), typeof (string))]
    public class ApplicationTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Helper.GetApplicationDisplayName((value ?? string.Empty).ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
