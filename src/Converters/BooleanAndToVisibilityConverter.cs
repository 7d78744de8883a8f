using System;
using System.Windows;
using System.Linq;
using System.Globalization;
using System.Windows.Data;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    /// <summary>
    /// Provides the functionality for binding a visibility property to multiple boolean properties
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public class BooleanAndToVisibilityConverter : IMultiValueConverter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanAndToVisibilityConverter" /> class.
        /// </summary>
        public BooleanAndToVisibilityConverter()
        {
            // By default, false collapses the element, and true is not inverted.
            this.HiddenVisibility = Visibility.Collapsed;
            this.IsInverted = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the visibility for false conditions
        /// </summary>
        public Visibility HiddenVisibility { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the output should be inverted. Default is false.
        /// </summary>
        public bool IsInverted { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Converts a multi-binding value according the visibilities given.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Evaluate the values.
            var result = values.OfType<IConvertible>().All(System.Convert.ToBoolean);

            // Invert the value when an inverted value is specified.
            if (this.IsInverted)
            {
                // Values that are not IConvertible, such as null or UnsetValue, are skipped. So an
                // empty or all-unset input counts as true (Visible unless inverted). A string that
                // is not a boolean throws a FormatException.
                result = !result;
            }

            // Return Visibility
            return result ? Visibility.Visible : this.HiddenVisibility;
        }

        /// <summary>
        /// Converts a binding target value to the source binding values.
        /// </summary>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values.
        /// </returns>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">An array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

}
