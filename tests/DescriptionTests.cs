/*
 * Tests how EnumHelper builds enum descriptions and how Helper maps application names to display
 * names.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Pegasus.Client.Core.Infrastructure.Converters;
using Pegasus.Client.Core.Infrastructure.Events;
using Pegasus.Client.Core.Infrastructure.Util;
using Pegasus.Client.Core.Resources.Localization;
using Xunit;

namespace Pegasus.Client.Core.Infrastructure.Tests
{
    public class DescriptionTests
    {
        /// <summary>
        /// Each member uses a different source of description: a Description attribute, a localized
        /// resource key that exists, and one that doesn't, which shows as the key in double
        /// brackets. The last has no attribute, so its name "oDNA" comes out title-cased as "Odna".
        /// </summary>
        private enum Sample
        {
            [Description("Plain text")]
            Described,
            [LocalizedDescription("OK", typeof(Strings))]
            Localized,
            [LocalizedDescription("NoSuchKey", typeof(Strings))]
            Missing,
            oDNA
        }

        [Fact]
        public void Description_ComesFromTheAttributeOrTheTitleCasedName()
        {
            Assert.Equal(
                new[] { "Plain text", Strings.OK, "[[NoSuchKey]]", "Odna" },
                EnumHelper.GetAllValuesAndDescriptions(typeof(Sample)).Select(pair => pair.Value));
            // A type that is not an enum is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => EnumHelper.GetAllValuesAndDescriptions(typeof(string)));
        }

        [Theory]
        [InlineData(nameof(ApplicationViewName.DsDNA), "dsDNA")]
        [InlineData("", "")]
        public void GetApplicationDisplayName_GivesTheDisplayNameOrTheNameItself(string name, string expected)
        {
            Assert.Equal(expected, Helper.GetApplicationDisplayName(name));
        }
    }
}
