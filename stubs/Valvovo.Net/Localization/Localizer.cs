// Stand-in for the Valvovo.Net host framework (Valvovo.Net.Localization): the real framework is not available here. Only the members this module calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Valvovo.Net.Localization
{
    /// <summary>
    /// The host's texts: looks a key up in the registered resources, in the order they were registered,
    /// and gives the key back when none of them has it.
    /// </summary>
    public static partial class Localizer
    {
        private static readonly object sync = new object();
        private static readonly List<ResourceManager> resources = new List<ResourceManager>();

        /// <summary>
        /// Adds a resource to look texts up in, after those already added (adding one twice has no effect).
        /// </summary>
        public static void AddResource(ResourceManager resourceManager)
        {
            if (resourceManager == null)
            {
                throw new ArgumentNullException(nameof(resourceManager));
            }
            lock (sync)
            {
                if (!resources.Contains(resourceManager))
                {
                    resources.Add(resourceManager);
                }
            }
        }

        /// <summary>
        /// The text of the key in the current UI culture, or the key itself when no resource has it.
        /// </summary>
        public static string GetString(string key)
        {
            return GetString(key, null);
        }

        /// <summary>
        /// The text of the key in the named culture (the current UI culture when cultureName is null or empty),
        /// or the key itself when no resource has it.
        /// </summary>
        public static string GetString(string key, string cultureName)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            CultureInfo culture = string.IsNullOrEmpty(cultureName) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(cultureName);
            ResourceManager[] registered;
            lock (sync)
            {
                registered = resources.ToArray();
            }
            foreach (ResourceManager resourceManager in registered)
            {
                string value;
                try
                {
                    value = resourceManager.GetString(key, culture);
                }
                catch (MissingManifestResourceException)
                {
                    // A resource whose data is not in its assembly has no texts: try the next one.
                    continue;
                }
                if (value != null)
                {
                    return value;
                }
            }
            return key;
        }
    }
}
