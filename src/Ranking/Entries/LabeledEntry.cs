/*
 * A ScoredEntry that adds six doubles tagged [oQ] and an untagged description string. The ten
 * shared arguments go to the ScoredEntry constructor; the seven extra values are kept in readonly
 * fields and returned unchanged by the virtual properties.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class LabeledEntry : ScoredEntry, IMeasured
    {
        [oQ]
        public virtual double Theta => _theta;
        [oQ]
        public virtual double Iota => _iota;
        [oQ]
        public virtual double Kappa => _kappa;
        [oQ]
        public virtual double Lambda => _lambda;
        [oQ]
        public virtual double Mu => _mu;
        [oQ]
        public virtual double Nu => _nu;
        /// <summary>
        /// Description carries no attribute, so a lookup by [oQ] yields only the six doubles; the
        /// string is stored as passed, null included.
        /// </summary>
        public virtual string Description => _description;
        /// <summary>
        /// The six doubles share one type, so their order (theta, iota, kappa, lambda, mu, nu) is
        /// kept only by position.
        /// </summary>
        public LabeledEntry(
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
          double theta,
          double iota,
          double kappa,
          double lambda,
          double mu,
          double nu,
          string description)
          : base(primaryKey, label, tag, priority, level, weight, mode, scale, kind, state)
        {
            _theta = theta;
            _iota = iota;
            _kappa = kappa;
            _lambda = lambda;
            _mu = mu;
            _nu = nu;
            _description = description;
        }

        private readonly double _theta;
        private readonly double _iota;
        private readonly double _kappa;
        private readonly double _lambda;
        private readonly double _mu;
        private readonly double _nu;
        private readonly string _description;
    }
}
