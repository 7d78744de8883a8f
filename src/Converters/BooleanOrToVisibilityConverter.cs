/*
 * Turns several bound values into one Visibility by OR-ing them as booleans. The hidden state and
 * an inversion switch are set through properties, with Collapsed and not-inverted as defaults.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class BooleanOrToVisibilityConverter : IMultiValueConverter
    {
        public Visibility HiddenVisibility
        {
            get;
            set;
        }

        public bool IsInverted
        {
            get;
            set;
        }

        public BooleanOrToVisibilityConverter()
        {
            HiddenVisibility = Visibility.Collapsed;
            IsInverted = false;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that do not implement IConvertible, including null, are skipped, and with
            // none left Any gives false; for example, {false, true} gives true and so Visible.
            var val = values.OfType<IConvertible>().Any(System.Convert.ToBoolean);
            if (IsInverted)
                val = !val;

            return val ? Visibility.Visible : HiddenVisibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
