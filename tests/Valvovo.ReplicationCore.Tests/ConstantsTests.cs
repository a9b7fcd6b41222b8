/*
 * Checks the module's constant tables against each other and against the resources: publisher
 * articles have unique, non-empty ids, every non-empty parent is one of them and the core table
 * comes first; conflict entries name a table and carry resolved text; each branch of the
 * add-subscription script binds all 18 values.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    public class ConstantsTests
    {
        [Fact]
        public void PublisherArticlesHaveDistinctIdsAndExistingParents()
        {
            var articles = Constants.Constants.PublisherArticals;
            var ids = articles.Select(a => a.Id).ToList();

            // Equal counts mean that no id appears twice.
            Assert.Equal(ids.Count, ids.Distinct().Count());
            Assert.DoesNotContain(Guid.Empty, ids);
            // Guid.Empty as a parent marks a top-level article, so only the other articles must
            // point at a listed id.
            foreach (var article in articles.Where(a => a.Parent != Guid.Empty))
                Assert.Contains(article.Parent, ids);
            Assert.Equal(Constants.Constants.CoreTable, articles[0].Name);
        }

        [Fact]
        public void ConflictDescriptionsResolveToText()
        {
            var texts = global::ReplicationCore.Properties.Resources.ResourceManager
                .GetResourceSet(CultureInfo.InvariantCulture, true, true)
                .Cast<DictionaryEntry>()
                .ToDictionary(e => (string)e.Key, e => (string)e.Value);

            foreach (var info in Constants.Constants.RepConflictsInfoList)
            {
                Assert.False(string.IsNullOrWhiteSpace(info.TableName));
                // The description must already be resource text, not the key of one.
                Assert.Contains(info.TableDesc, texts.Values);
                Assert.DoesNotContain(info.TableDesc, texts.Keys);
            }
        }

        // ReplicationScheduleHelper adds 18 values; @var6-@var8 are the subscriber server's security mode, login and password.
        [Fact]
        public void SubscriptionAgentsReceiveEveryValueWithTheSubscriberCredentials()
        {
            // The script must hold exactly one " ELSE ", which gives two branches.
            var branches = Constants.Constants.AcmAddReplicationJobSubscription.Split(new[] { " ELSE " }, StringSplitOptions.None);

            Assert.Equal(2, branches.Length);
            foreach (var branch in branches)
            {
                var arguments = Regex.Matches(branch, @"(@\w+) = (@var\d+)").Cast<Match>()
                    .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
                // Sorting by the number after @var puts @var10 after @var9, so each branch must
                // pass @var1 to @var18 with none missing or repeated.
                Assert.Equal(Enumerable.Range(1, 18).Select(i => "@var" + i), arguments.Values.OrderBy(v => int.Parse(v.Substring(4))));
                Assert.Equal("@var6", arguments["@subscriber_security_mode"]);
                Assert.Equal("@var7", arguments["@subscriber_login"]);
                Assert.Equal("@var8", arguments["@subscriber_password"]);
            }
        }
    }
}
