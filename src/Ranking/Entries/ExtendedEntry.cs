/*
 * A ScoredEntry carrying eight extra doubles, each exposed through a virtual read-only property
 * tagged [Metric]. Construction forwards the ten shared arguments to ScoredEntry and then copies
 * the eight values into readonly fields, which nothing changes afterwards.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class ExtendedEntry : ScoredEntry, IMeasured
    {
        [Metric]
        public virtual double Sigma => _sigma;
        [Metric]
        public virtual double Tau => _tau;
        [Metric]
        public virtual double Upsilon => _upsilon;
        [Metric]
        public virtual double Phi => _phi;
        [Metric]
        public virtual double Chi => _chi;
        [Metric]
        public virtual double Psi => _psi;
        [Metric]
        public virtual double Omega => _omega;
        [Metric]
        public virtual double Rho => _rho;
        /// <summary>
        /// All eight extra parameters are doubles and rho comes last, after omega, so arguments
        /// passed out of order still compile and land in the wrong property; named arguments keep
        /// them matched.
        /// </summary>
        public ExtendedEntry(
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
          double sigma,
          double tau,
          double upsilon,
          double phi,
          double chi,
          double psi,
          double omega,
          double rho)
          : base(primaryKey, label, tag, priority, level, weight, mode, scale, kind, state)
        {
            // No range or NaN checks are made; each value is returned exactly as passed.
            _sigma = sigma;
            _tau = tau;
            _upsilon = upsilon;
            _phi = phi;
            _chi = chi;
            _psi = psi;
            _omega = omega;
            _rho = rho;
        }

        private readonly double _sigma;
        private readonly double _tau;
        private readonly double _upsilon;
        private readonly double _phi;
        private readonly double _chi;
        private readonly double _psi;
        private readonly double _omega;
        private readonly double _rho;
    }
}
