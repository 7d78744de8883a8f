/*
 * Turns enum values into display text, for one value or for every value of an enum type. A value's
 * text comes from its field's DescriptionAttribute, localized or plain, or else from its name in
 * title case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    public static class EnumHelper
    {
        public static string Description(this Enum value)
        {
            var fi = value.GetType().GetField(value.ToString());

            // The false argument means only attributes declared on the field itself are read.
            var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Any())
            {
                // The localized attribute derives from DescriptionAttribute, so it is matched by
                // the same lookup above.
                var localizedDescriptionAttribute = attributes.First() as LocalizedDescriptionAttribute;
                if (localizedDescriptionAttribute != null)
                    return localizedDescriptionAttribute.Description;

                var descriptionAttribute = attributes.First() as DescriptionAttribute;
                if (descriptionAttribute != null)
                    return descriptionAttribute.Description;
            }

            var ti = CultureInfo.CurrentCulture.TextInfo;

            // With no attribute the name is lowercased and then title-cased in the current
            // culture, so ProteinBCA becomes Proteinbca.
            return ti.ToTitleCase(ti.ToLower(value.ToString()));
        }

        public static IEnumerable<KeyValuePair<object, object>> GetAllValuesAndDescriptions(Type t)
        {
            if (!t.IsEnum)
                throw new ArgumentException("t must be an enum type");

            // Each pair holds the boxed enum value as key and its text as value, built once into a
            // list.
            return Enum.GetValues(t).Cast<Enum>().Select(e => new KeyValuePair<object, object>(e, e.Description())).ToList();
        }
    }
}
