/*
 * Reads every string property, and every string method that is not an accessor, on the Resources
 * designer class; all must be non-empty and must match the Localizer's text for the member's name
 * once the module initializer has run.
 */
using System.Linq;
using System.Reflection;
using Valvovo.Net.Localization;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryDesignerKeyResolvesToTextAfterInitialize()
        {
            var keys = typeof(global::ReplicationCore.Properties.Resources)
                .GetMembers(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(m => (m is PropertyInfo p && p.PropertyType == typeof(string)) || (m is MethodInfo mi && mi.ReturnType == typeof(string) && !mi.IsSpecialName))
                .ToList();

            // More than 250 members guards against the reflection query finding too few.
            Assert.True(keys.Count > 250);
            foreach (var member in keys)
            {
                var value = member is PropertyInfo property ? (string)property.GetValue(null) : (string)((MethodInfo)member).Invoke(null, null);
                Assert.False(string.IsNullOrEmpty(value), member.Name);
                Assert.Equal(value, Localizer.GetString(member.Name));
            }
        }
    }
}
