/*
 * A SimpleEntry that adds angle, pitch and yaw as doubles, each tagged [OffsetAttribute2]. The
 * constructor forwards the five shared arguments to SimpleEntry and keeps the three values in
 * readonly fields.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class SpinEntry : SimpleEntry, IMeasured
    {
        [OffsetAttribute2]
        public virtual double Angle => _angle;
        [OffsetAttribute2]
        public virtual double Pitch => _pitch;
        [OffsetAttribute2]
        public virtual double Yaw => _yaw;
        public SpinEntry(
          IComparable primaryKey,
          IComparable tag,
          int level,
          double weight,
          DescriptorOptions state,
          double angle,
          double pitch,
          double yaw)
          : base(primaryKey, tag, level, weight, state)
        {
            // Values are stored as passed; nothing wraps them or limits them to a range.
            _angle = angle;
            _pitch = pitch;
            _yaw = yaw;
        }

        private readonly double _angle;
        private readonly double _pitch;
        private readonly double _yaw;
    }
}
