/*
 * A SimpleEntry carrying six untagged doubles (Left to Far), six colour-named doubles tagged
 * [OffsetAttribute2] and an ExtraData value. The constructor forwards primaryKey, tag, level,
 * weight and state to SimpleEntry, then stores the thirteen extra values in readonly fields read
 * back through virtual properties.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class WideEntry : SimpleEntry, ISized, IWeighted, IRanked, IMeasured
    {
        /// <summary>
        /// These six carry no attribute, so a lookup by [OffsetAttribute2] sees only the colour
        /// values below.
        /// </summary>
        public virtual double Left => _left;
        public virtual double Right => _right;
        public virtual double Top => _top;
        public virtual double Bottom => _bottom;
        public virtual double Near => _near;
        public virtual double Far => _far;
        [OffsetAttribute2]
        public virtual double Red => _red;
        [OffsetAttribute2]
        public virtual double Green => _green;
        [OffsetAttribute2]
        public virtual double Blue => _blue;
        [OffsetAttribute2]
        public virtual double Cyan => _cyan;
        [OffsetAttribute2]
        public virtual double Magenta => _magenta;
        [OffsetAttribute2]
        public virtual double Yellow => _yellow;
        public virtual ExtraData Extras => _extras;
        /// <summary>
        /// Twelve consecutive double parameters let positional mix-ups compile silently, especially
        /// among the adjacent colour values.
        /// </summary>
        public WideEntry(
          IComparable primaryKey,
          IComparable tag,
          int level,
          double weight,
          DescriptorOptions state,
          double left,
          double right,
          double top,
          double bottom,
          double near,
          double far,
          double red,
          double green,
          double blue,
          double cyan,
          double magenta,
          double yellow,
          ExtraData extras)
          : base(primaryKey, tag, level, weight, state)
        {
            _left = left;
            _right = right;
            _top = top;
            _bottom = bottom;
            _near = near;
            _far = far;
            _red = red;
            _green = green;
            _blue = blue;
            _cyan = cyan;
            _magenta = magenta;
            _yellow = yellow;
            // extras is stored as passed, without checks; nothing in this type reads it.
            _extras = extras;
        }

        private readonly double _left;
        private readonly double _right;
        private readonly double _top;
        private readonly double _bottom;
        private readonly double _near;
        private readonly double _far;
        private readonly double _red;
        private readonly double _green;
        private readonly double _blue;
        private readonly double _cyan;
        private readonly double _magenta;
        private readonly double _yellow;
        private readonly ExtraData _extras;
    }
}
