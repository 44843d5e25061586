/*
 * A ScoredEntry that adds six doubles, with Alpha to Gamma tagged [Parameter] and Delta to Zeta
 * tagged [Order], the same attribute split used by MeasuredEntry and PositionedEntry. The
 * constructor passes the ten shared arguments to ScoredEntry and stores the six extras in readonly
 * fields.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
using Ranking.Grouping;
namespace Ranking.Entries {
    public class ProfiledEntry : ScoredEntry, IExportable, IDescribed, IRanked, IMeasured
    {
        [Parameter]
        public virtual double Alpha => _alpha;
        [Parameter]
        public virtual double Beta => _beta;
        [Parameter]
        public virtual double Gamma => _gamma;
        [Order]
        public virtual double Delta => _delta;
        [Order]
        public virtual double Epsilon => _epsilon;
        [Order]
        public virtual double Zeta => _zeta;
        /// <summary>
        /// Ordering comes from ScoredEntry.CompareTo, which never reads these six values, so two
        /// entries that differ only in them compare equal.
        /// </summary>
        public ProfiledEntry(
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
          double alpha,
          double beta,
          double gamma,
          double delta,
          double epsilon,
          double zeta)
          : base(primaryKey, label, tag, priority, level, weight, mode, scale, kind, state)
        {
            _alpha = alpha;
            _beta = beta;
            _gamma = gamma;
            _delta = delta;
            _epsilon = epsilon;
            _zeta = zeta;
        }

        private readonly double _alpha;
        private readonly double _beta;
        private readonly double _gamma;
        private readonly double _delta;
        private readonly double _epsilon;
        private readonly double _zeta;
    }
}
