/*
 * Checks that the screens' string classes name only resource keys or model properties, and that an
 * edited server needs both a server name and a display name before its input passes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    public class ScreenTextTests
    {
        // The screens' string classes hold either resource keys or the names of the properties they raise or validate.
        [Theory]
        [InlineData(typeof(LocalStrings), null)]
        [InlineData(typeof(Properties.LayoutSr), typeof(ServerModel))]
        [InlineData(typeof(ReplicationStringTable), typeof(DistributorModel))]
        [InlineData(typeof(Constants.Messages), typeof(ServerModel))]
        public void ScreenStringsAreResourceKeysOrPropertyNames(Type strings, Type owner)
        {
            // Keys of the invariant resource set, the set the string fields are checked against.
            var keys = global::ReplicationCore.Properties.Resources.ResourceManager
                .GetResourceSet(CultureInfo.InvariantCulture, true, true)
                .Cast<DictionaryEntry>()
                .Select(e => (string)e.Key)
                .ToList();
            // The main window's view model needs WPF to load: its property names are the Property* fields.
            var properties = (owner ?? typeof(ServerModel)).GetProperties().Concat(typeof(ServerModel).GetProperties()).Select(p => p.Name).ToList();

            // Without an owner type, the Property* fields name members of a view model that is not
            // loaded, so they are skipped.
            foreach (var field in strings.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => owner != null || !f.Name.StartsWith("Property")))
            {
                var value = (string)field.GetValue(null);
                // The field name and its value make up the failure message, so a bad entry is easy
                // to find.
                Assert.True(keys.Contains(value) || properties.Contains(value), field.Name + " = " + value);
            }
        }

        [Fact]
        public void EditedServerNeedsNameAndDisplayName()
        {
            var server = new ServerModel { ServerName = "SRV01" };

            // With only ServerName set, the check fails and flags DisplayName alone.
            Assert.False(server.CheckInputIsNotEmpty());
            Assert.Null(server.GetErrors("ServerName"));
            Assert.NotNull(server.GetErrors("DisplayName"));

            server.DisplayName = "Branch";
            Assert.True(server.CheckInputIsNotEmpty());
            // A passing check also clears the DisplayName error it set before.
            Assert.False(server.HasErrors);
        }
    }
}
