/*
 * Accepts a bound text entry only when it parses as an integer wavelength from 575 to 750
 * inclusive; on every failure it returns the localized range message filled with both bounds.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Pegasus.Client.Core.Infrastructure.ValidationRules
{
    /// <summary>
    /// 	Confirms Protein Bradford Baseline wavelength entry is within valid range.
    /// </summary>
    public class ProteinBradfordBaselineRule : ValidationRule
    {
        public int WavelengthStart = 575;
        public int WavelengthEnd = 750;

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Null or empty input keeps 0, which is below 575, so a blank entry fails with the
            // range message.
            var wavelength = 0;
            try
            {
                if ((value != null) && (((string)value).Length > 0))
                {
                    // A non-string value, text such as 600.5, or a number too large for int throws
                    // here and is caught below.
                    wavelength = int.Parse((string)value);
                }
            }
            catch
            {
                return new ValidationResult(false, string.Format(Resources.Localization.Strings.EnterWavelengthRange, WavelengthStart, WavelengthEnd));
            }

            if (wavelength < WavelengthStart || wavelength > WavelengthEnd)
            {
                return new ValidationResult(false, string.Format(Resources.Localization.Strings.EnterWavelengthRange, WavelengthStart, WavelengthEnd));
            }

            return ValidationResult.ValidResult;
        }
    }
}
