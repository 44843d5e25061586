/*
 * A ScoredEntry that adds four min/max pairs of doubles named for X, Y, Z and W. The constructor
 * passes the ten shared arguments to ScoredEntry and stores the eight extra values unchanged in
 * readonly fields, which the virtual properties then return.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class DetailedEntry : ScoredEntry, IMeasured
    {
        [Limit]
        public virtual double MinX => _minX;
        [Limit]
        public virtual double MaxX => _maxX;
        [Limit]
        public virtual double MinY => _minY;
        [Limit]
        public virtual double MaxY => _maxY;
        /// <summary>
        /// The Z pair is tagged [Ph] while the X, Y and W pairs are tagged [Limit], so
        /// attribute-based lookups treat the Z values apart from the other six.
        /// </summary>
        [Ph]
        public virtual double MinZ => _minZ;
        [Ph]
        public virtual double MaxZ => _maxZ;
        [Limit]
        public virtual double MinW => _minW;
        [Limit]
        public virtual double MaxW => _maxW;
        public DetailedEntry(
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
          double minX,
          double maxX,
          double minY,
          double maxY,
          double minZ,
          double maxZ,
          double minW,
          double maxW)
          : base(primaryKey, label, tag, priority, level, weight, mode, scale, kind, state)
        {
            // Values are stored as given: nothing checks that a min is at most its max, so a
            // reversed or NaN pair is kept as it is.
            _minX = minX;
            _maxX = maxX;
            _minY = minY;
            _maxY = maxY;
            _minZ = minZ;
            _maxZ = maxZ;
            _minW = minW;
            _maxW = maxW;
        }

        private readonly double _minX;
        private readonly double _maxX;
        private readonly double _minY;
        private readonly double _maxY;
        private readonly double _minZ;
        private readonly double _maxZ;
        private readonly double _minW;
        private readonly double _maxW;
    }
}
