/*
 * Adds a DescriptionAttribute whose text is read from a resource file by key, at the time
 * Description is read.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace Pegasus.Client.Core.Infrastructure.Converters
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly ResourceManager _resourceManager;
        private readonly string _resourceKey;

        public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
        {
            _resourceManager = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }

        public override string Description
        {
            get
            {
                string displayName = _resourceManager.GetString(_resourceKey);

                // A missing or blank resource string yields the key in double brackets, so key
                // Ratio shows as [[Ratio]].
                return string.IsNullOrWhiteSpace(displayName) ? string.Format("[[{0}]]", _resourceKey) : displayName;
            }
        }
    }
}
