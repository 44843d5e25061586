/*
 * Abstract base that stores ten values passed once through its protected constructor and defines
 * how its subclasses are ordered. Every field is readonly and read back through a virtual
 * property, so subclasses can change what a property reports but not the stored value. CompareTo
 * walks the keys in a fixed order and stops at the first difference.
 */
using System;
using App.Model;
using Ranking.Abstractions;
using Ranking.Grouping;
namespace Ranking.Entries {
    public abstract class ScoredEntry : EntryBase, IRankedItem, IDataObject, IComparable<IRankedItem>, IExportable, IRanked, IRecordSet, IIdentified, IVersioned
    {
        public virtual IComparable PrimaryKey => _primaryKey;

        protected ScoredEntry(IComparable primaryKey, IComparable label, IComparable tag, IComparable priority, int level, double weight, SortMode mode, double scale, EntryKind kind, DescriptorOptions state)
        {
            _primaryKey = primaryKey;
            _label = label;
            _tag = tag;
            _priority = priority;
            _level = level;
            _weight = weight;
            _mode = mode;
            _scale = scale;
            _kind = kind;
            _state = state;
        }

        private readonly IComparable _primaryKey;
        private readonly IComparable _label;
        private readonly IComparable _tag;
        private readonly IComparable _priority;
        private readonly int _level;
        private readonly double _weight;
        private readonly SortMode _mode;
        private readonly double _scale;
        private readonly EntryKind _kind;
        public virtual IComparable Label => _label;
        public virtual IComparable Tag => _tag;
        public virtual IComparable Priority => _priority;
        public virtual int Level => _level;
        public virtual double Weight => _weight;
        [Gw]
        public virtual SortMode Mode => _mode;
        [Gw]
        public virtual double Scale => _scale;
        [Gw]
        public virtual EntryKind Kind => _kind;
        public virtual DescriptorOptions State => _state;

        private readonly DescriptorOptions _state = DescriptorOptions.BwA;

        public int CompareTo(IRankedItem other) {
            // Any ScoredEntry subclass matches here, so a CompactEntry and a DetailedEntry are
            // compared field by field. Only other kinds of item fall back to type-name order, and
            // a null other throws on GetType().
            ScoredEntry entry = other as ScoredEntry;
            if (entry == null)
                return GetType().Name.CompareTo(other.GetType().Name);
            // Precedence is PrimaryKey, Priority, Level, Tag, Label, then Weight. Example: with
            // equal keys and priorities, levels 2 and 3 return a negative value and Tag is never
            // read. Mismatched IComparable types, such as an int key against a string key, make
            // Int32.CompareTo throw ArgumentException.
            int byPrimaryKey = PrimaryKey.CompareTo(entry.PrimaryKey);
            if (byPrimaryKey != 0)
                return byPrimaryKey;
            int byPriority = Priority.CompareTo(entry.Priority);
            if (byPriority != 0)
                return byPriority;
            int byLevel = Level.CompareTo(entry.Level);
            if (byLevel != 0)
                return byLevel;
            int byTag = Tag.CompareTo(entry.Tag);
            if (byTag != 0)
                return byTag;
            int byLabel = Label.CompareTo(entry.Label);
            return byLabel != 0 ? byLabel : Weight.CompareTo(entry.Weight);
        }
    }
}
