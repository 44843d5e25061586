/*
 * An immutable ScoredEntry that adds three double values. The constructor hands the ten shared
 * arguments to the ScoredEntry constructor and keeps the other three in readonly fields, which the
 * virtual properties return unchanged.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class CompactEntry : ScoredEntry, IMeasured
    {
        /// <summary>
        /// The three values each carry a different attribute (Metric, Limit, Ph), so code that
        /// looks properties up by attribute type finds exactly one of them under each.
        /// </summary>
        [Metric]
        public virtual double Xi => _xi;
        [Limit]
        public virtual double Omicron => _omicron;
        [Ph]
        public virtual double Pi => _pi;
        public CompactEntry(
          IComparable primaryKey,
          IComparable label,
          IComparable tag,
          IComparable priority,
          int level,
          double weight,
          SortMode mode,
          double scale,
          EntryKind kind,
          DescriptorOptions state,
          double xi,
          double omicron,
          double pi)
          : base(primaryKey, label, tag, priority, level, weight, mode, scale, kind, state)
        {
            _xi = xi;
            _omicron = omicron;
            _pi = pi;
        }

        private readonly double _xi;
        private readonly double _omicron;
        private readonly double _pi;
    }
}
