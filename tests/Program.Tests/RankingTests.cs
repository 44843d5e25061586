/*
 * Checks how the ranked entry kinds compare and sort. Factories fill the long constructor argument
 * lists with fixed values, so each test varies only the fields under study. Most comparisons pit
 * an entry that wins at one field against one that wins at every later field. This proves that the
 * field decides first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Model;
using Ranking.Entries;
using Xunit;

namespace Program.Tests {
    public class RankingTests {
        /// <summary>
        /// Varies key, secondary key, rank, score, weight and level; the other nine arguments are
        /// zero.
        /// </summary>
        static RangeItem Range(string key, string secondary, int rank, double score, double weight, int level = 0)
            => new RangeItem(key, secondary, rank, score, weight, level, 0, 0, 0, 0, 0, 0, 0, 0, 0);

        static TaggedItem Tagged(string key, string secondary, int rank, double score, double priority = 0)
            => new TaggedItem(key, secondary, rank, score, "tag", null, priority);

        /// <summary>
        /// Only key, label, tag, priority, level and weight vary; the rest are the same fixed
        /// values for every entry.
        /// </summary>
        static CompactEntry Scored(string key, string label, string tag, int priority, int level, double weight)
            => new CompactEntry(key, label, tag, priority, level, weight, default(SortMode), 1.0, default(EntryKind), DescriptorOptions.BwA, 0, 0, 0);

        /// <summary>
        /// The count passed is members.Length, so it always matches the array.
        /// </summary>
        static GroupedEntry Grouped(string key, string label, double weight, params ScoredEntry[] members)
            => new GroupedEntry(key, label, members.Length, weight, default(SortMode), 1.0, default(EntryKind), members);

        [Fact]
        public void ListOfRangeItemsSorts() {
            var items = new List<RangeItem> { Range("b", "a", 0, 0, 0), Range("a", "b", 0, 0, 0), Range("a", "a", 5, 0, 0) };

            items.Sort();

            Assert.Equal(new[] { "a/a", "a/b", "b/a" }, items.Select(i => $"{i.PrimaryKey}/{i.SecondaryKey}"));
        }

        [Fact]
        public void SortableItemBreaksTiesInOrder() {
            // The order is key, secondary key, rank, score, then weight. Level is ignored, so
            // entries that differ only in level compare equal.
            Assert.True(Range("a", "z", 9, 9, 9).CompareTo(Range("b", "a", 0, 0, 0)) < 0);
            Assert.True(Range("a", "a", 9, 9, 9).CompareTo(Range("a", "b", 0, 0, 0)) < 0);
            Assert.True(Range("a", "a", 1, 9, 9).CompareTo(Range("a", "a", 2, 0, 0)) < 0);
            Assert.True(Range("a", "a", 1, 0.1, 9).CompareTo(Range("a", "a", 1, 0.5, 0)) < 0);
            Assert.True(Range("a", "a", 2, 0.5, 1.0).CompareTo(Range("a", "a", 2, 0.5, 3.0)) < 0);
            Assert.Equal(0, Range("a", "a", 1, 1, 1, level: 1).CompareTo(Range("a", "a", 1, 1, 1, level: 9)));

            var items = new List<RangeItem> { Range("a", "a", 1, 0, 0), Range("a", "a", 1, double.NaN, 0) };
            items.Sort();
            // Sort puts the NaN score first, matching double.CompareTo, which orders NaN below
            // every number.
            Assert.True(double.IsNaN(items[0].Score));
        }

        [Fact]
        public void KeyedItemEndsAtScore() {
            Assert.True(Tagged("a", "z", 9, 9).CompareTo(Tagged("b", "a", 0, 0)) < 0);
            Assert.True(Tagged("a", "a", 9, 9).CompareTo(Tagged("a", "b", 0, 0)) < 0);
            Assert.True(Tagged("a", "a", 1, 9).CompareTo(Tagged("a", "a", 2, 0)) < 0);
            Assert.True(Tagged("a", "a", 1, 0.5).CompareTo(Tagged("a", "a", 1, 0.7)) < 0);
            // TaggedItem stops at score, so priority does not break a tie.
            Assert.Equal(0, Tagged("a", "a", 1, 1, priority: 1).CompareTo(Tagged("a", "a", 1, 1, priority: 2)));
        }

        [Fact]
        public void ScoredEntryOrdersByKeyPriorityLevelTagLabelWeight() {
            Assert.True(Scored("a", "z", "z", 9, 9, 9).CompareTo(Scored("b", "a", "a", 0, 0, 0)) < 0);
            Assert.True(Scored("a", "z", "z", 1, 9, 9).CompareTo(Scored("a", "a", "a", 2, 0, 0)) < 0);
            Assert.True(Scored("a", "z", "z", 1, 1, 9).CompareTo(Scored("a", "a", "a", 1, 2, 0)) < 0);
            // Tag decides before label: tags a and b settle it, though labels z and a point the
            // other way.
            Assert.True(Scored("a", "z", "a", 1, 1, 9).CompareTo(Scored("a", "a", "b", 1, 1, 0)) < 0);
            Assert.True(Scored("a", "a", "a", 1, 1, 9).CompareTo(Scored("a", "b", "a", 1, 1, 0)) < 0);
            Assert.True(Scored("a", "a", "a", 1, 1, 1).CompareTo(Scored("a", "a", "a", 1, 1, 2)) < 0);
        }

        [Fact]
        public void GroupedEntryOrdersByKeyLabelWeightOnly() {
            Assert.True(Grouped("a", "z", 9).CompareTo(Grouped("b", "a", 0)) < 0);
            Assert.True(Grouped("a", "a", 9).CompareTo(Grouped("a", "b", 0)) < 0);
            Assert.True(Grouped("a", "a", 1).CompareTo(Grouped("a", "a", 2)) < 0);
            var member = Scored("m", "m", "m", 0, 0, 0);
            // Members take no part: two members against none still compare equal when key, label
            // and weight match.
            Assert.Equal(0, Grouped("a", "a", 1, member, member).CompareTo(Grouped("a", "a", 1)));
        }

        [Fact]
        public void UnlikeFamiliesOrderByTypeName() {
            var range = Range("z", "z", 0, 0, 0);
            var tagged = Tagged("a", "a", 0, 0);
            var scored = Scored("z", "z", "z", 0, 0, 0);
            var grouped = Grouped("a", "a", 0);

            // Different families order by type name, so RangeItem comes before TaggedItem and
            // CompactEntry before GroupedEntry, whatever their keys.
            Assert.True(range.CompareTo(tagged) < 0);
            Assert.True(tagged.CompareTo(range) > 0);
            Assert.True(scored.CompareTo(grouped) < 0);
            Assert.True(grouped.CompareTo(scored) > 0);
        }
    }
}
