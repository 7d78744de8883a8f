/*
 * Maps a bound boolean to visibility in reverse: true hides the element but keeps its layout
 * space, and false shows it. Null throws, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    public class InvertBooleanToHiddenConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                throw new InvalidOperationException("The target can not be null");
            }

            // A value that is not a boolean throws on the cast.
            return (bool)value ? Visibility.Hidden : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
