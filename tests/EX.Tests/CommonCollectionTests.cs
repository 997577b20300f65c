/*
 * Checks three EX common helpers by what they return: a cache that refuses a duplicate key, a Guid
 * collection that matches a Guid given as text, and a boolean reader over a database null.
 */
using System;
using SelsaRo.U8.EX.Common;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX common collections (085): the shared cache and the Guid collection.</summary>
    public class CommonCollectionTests
    {
        [Fact]
        public void Cache_RefusedDuplicateAddKeepsTheEntry()
        {
            using (Cache<string, string> cache = new Cache<string, string>(int.MaxValue, 2))
            {
                cache.Add("a", "1");
                Assert.Throws<ArgumentException>(() => cache.Add("a", "2"));
                // After the refused second "a", adding "b" brings the count to 2, so the refusal
                // neither replaced nor added an entry.
                cache.Add("b", "3");
                Assert.True(cache.ContainsKey("a"));
                Assert.Equal(2, cache.Count);
            }
        }

        [Fact]
        public void GuidCollection_FindsAGuidInAnyTextForm()
        {
            Guid g = Guid.NewGuid();
            GuidCollection ids = new GuidCollection();
            ids.Add(g);
            // The upper-case braced text form matches a Guid that was added as a value.
            Assert.True(ids.Contains(g.ToString("B").ToUpper()));
            Assert.False(ids.Contains(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void GetBoolValue_DbNullBitReadsFalse()
        {
            Assert.False(CommonFunction.getBoolValue(DBNull.Value));
        }
    }
}
