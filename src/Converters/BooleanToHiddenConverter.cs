using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    /// <summary>
    /// Converts visibility to hidden rather than collapsed
    /// </summary>
    public class BooleanToHiddenConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Converted value.</returns>
        /// <exception cref="System.InvalidOperationException">The target can not be null</exception>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a bool throws an InvalidCastException. Hidden keeps the
            // element's layout space, unlike Collapsed.
            if (value == null)
            {
                throw new InvalidOperationException("The target can not be null");
            }

            return (bool)value ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>convert back</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

}
