/*
 * Defines two smaller mutable record types, Measurement and Reading, each a set of virtual
 * properties over private fields with no logic in the accessors, so values, NaN or null included,
 * are stored exactly as set.
 */
using App.Abstractions;
using App.Attributes;
using App.Contracts;
using App.Identity;
using App.Model;

namespace Dataset.Records
{
    /// <summary>
    /// Besides Label, Measurement holds only doubles: Score for OrderAttribute2, Weight and Anchor
    /// for Primary, Pivot for Range and Origin for Width; it implements IMeasured rather than
    /// IDescribed.
    /// </summary>
    public class Measurement : INamed, IMeasured, IRecord, IScored, IDataObject, ISized, IBounded, IIdentified, ITagged
    {
        private string _label;
        private double _score;
        private double _weight;
        private double _anchor;
        private double _pivot;
        private double _origin;

        public override string Label { get => _label; set => _label = value; }
        [OrderAttribute2]
        public virtual double Score { get => _score; set => _score = value; }
        [Primary]
        public virtual double Weight { get => _weight; set => _weight = value; }
        [Primary]
        public virtual double Anchor { get => _anchor; set => _anchor = value; }
        [Range]
        public virtual double Pivot { get => _pivot; set => _pivot = value; }
        [Width]
        public virtual double Origin { get => _origin; set => _origin = value; }
    }

    /// <summary>
    /// Reading has Profile's interfaces minus IExtendedRecord, and the same four Descriptor markers
    /// as Profile's Header to Border block, ordered Width, Primary, Range, Offset.
    /// </summary>
    public class Reading : INamed, IDescribed, IRecord, IScored, IDataObject, ISized, IBounded, IIdentified, ITagged
    {
        private string _caption;
        private double _rank;
        private double _mass;
        private Descriptor _head;
        private Descriptor _tail;
        private Descriptor _left;
        private Descriptor _right;

        public override string Caption { get => _caption; set => _caption = value; }
        [OrderAttribute2]
        public virtual double Rank { get => _rank; set => _rank = value; }
        [Primary]
        public virtual double Mass { get => _mass; set => _mass = value; }
        [Width]
        public virtual Descriptor Head { get => _head; set => _head = value; }
        [Primary]
        public virtual Descriptor Tail { get => _tail; set => _tail = value; }
        [Range]
        public virtual Descriptor Left { get => _left; set => _left = value; }
        [Offset]
        public virtual Descriptor Right { get => _right; set => _right = value; }
    }
}
