using System;
using System.Collections;
using System.Globalization;
using System.Linq;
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

            Assert.Equal(ids.Count, ids.Distinct().Count());
            Assert.DoesNotContain(Guid.Empty, ids);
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
                Assert.Contains(info.TableDesc, texts.Values);
                Assert.DoesNotContain(info.TableDesc, texts.Keys);
            }
        }
    }
}
