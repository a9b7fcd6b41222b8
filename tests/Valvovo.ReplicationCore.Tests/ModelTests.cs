/*
 * Checks the models' bookkeeping: ServerModel keeps a list of error messages for each property and
 * raises ErrorsChanged only when that list changes, and an article's three-state check box follows
 * its types and, when set, pushes its value down to them.
 */
using System.Collections.Generic;
using System.Linq;
using Valvovo.ReplicationCore.Models;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ErrorsAreKeptPerPropertyUntilValid()
        {
            var server = new ServerModel();
            var changed = new List<string>();
            server.ErrorsChanged += (s, e) => changed.Add(e.PropertyName);

            // The second identical message is not added again and raises no event, so
            // ErrorsChanged fires twice in all: once for "required", once for "too long".
            Assert.False(server.IsValid(false, "required", "ServerName"));
            Assert.False(server.IsValid(false, "required", "ServerName"));
            server.IsValid(false, "too long", "ServerName");

            Assert.True(server.HasErrors);
            // The newest message comes first.
            Assert.Equal(new[] { "too long", "required" }, server.GetErrors("ServerName").Cast<string>());
            // A property that has no errors gives null, not an empty list.
            Assert.Null(server.GetErrors("DisplayName"));
            Assert.Equal(2, changed.Count);

            // A true result removes that message; once the last one is gone, the property's entry
            // and HasErrors clear.
            server.IsValid(true, "required", "ServerName");
            Assert.True(server.IsValid(true, "too long", "ServerName"));
            Assert.False(server.HasErrors);
            Assert.Null(server.GetErrors("ServerName"));
        }

        [Fact]
        public void ArticleCheckStateFollowsItsTypes()
        {
            var article = new ValvovoSubsecriperArticles();
            article.Types.Add(new ValvovoType());
            article.Types.Add(new ValvovoType());

            article.Types[0].Checked = true;
            // The state is recomputed only when RaisTypesChanged is called after a type changes.
            article.RaisTypesChanged();
            // With one of two types checked the state is null, which is partly checked.
            Assert.Null(article.IsCheckState);
            Assert.True(article.ArticalChecked);

            article.Types[1].Checked = true;
            article.RaisTypesChanged();
            Assert.True(article.IsCheckState);

            // Setting the state pushes it down to every type.
            article.IsCheckState = false;
            Assert.False(article.ArticalChecked);
            Assert.All(article.Types, t => Assert.False(t.Checked));

            article.IsSameNode = true;
            Assert.True(article.IsCheckState);
            Assert.All(article.Types, t => Assert.True(t.Checked));
        }
    }
}
