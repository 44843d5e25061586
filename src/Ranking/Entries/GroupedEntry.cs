/*
 * Groups ScoredEntry members under a key and label together with group-level values, and orders
 * groups against other ranked items. The constructor snapshots the members into a read-only list;
 * everything else is stored as passed. CompareTo orders by key, then label, then weight.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ranking.Abstractions;
using Ranking.Grouping;
namespace Ranking.Entries {
    public class GroupedEntry : GroupBase<ScoredEntry>, IRecordSet, IRankedItem, IDataObject, IComparable<IRankedItem>, IExportable, IGroup<ScoredEntry>, IRanked, IIdentified, IVersioned
    {
        public virtual IComparable GroupKey => _groupKey;
        public virtual IComparable GroupLabel => _groupLabel;
        public GroupedEntry(IComparable groupKey, IComparable groupLabel, int groupSize, double groupWeight, SortMode groupMode, double groupScale, EntryKind groupKind, IEnumerable<ScoredEntry> members)
        {
            _groupKey = groupKey;
            _groupLabel = groupLabel;
            // GroupSize is stored as given, not derived from members, so it can differ from
            // Members.Count.
            _groupSize = groupSize;
            _groupWeight = groupWeight;
            _groupMode = groupMode;
            _groupScale = groupScale;
            _groupKind = groupKind;
            // ToList copies the sequence now, so later changes to the source collection do not
            // show in Members; a null members makes ToList throw ArgumentNullException.
            _members = new ReadOnlyCollection<ScoredEntry>(members.ToList());
        }

        private readonly IComparable _groupKey;
        private readonly IComparable _groupLabel;
        private readonly int _groupSize;
        private readonly double _groupWeight;
        private readonly SortMode _groupMode;
        private readonly double _groupScale;
        public virtual int GroupSize => _groupSize;
        public virtual double GroupWeight => _groupWeight;
        public virtual SortMode GroupMode => _groupMode;
        public virtual double GroupScale => _groupScale;
        public virtual EntryKind GroupKind => _groupKind;
        public virtual IReadOnlyList<ScoredEntry> Members => _members;
        private readonly EntryKind _groupKind;
        private readonly IReadOnlyList<ScoredEntry> _members;
        public int CompareTo(IRankedItem other) {
            // Items that are not GroupedEntry are ordered by runtime type name with a
            // culture-sensitive string comparison, so a GroupedEntry sorts after a CompactEntry.
            // other must not be null, because other.GetType() is called on it.
            GroupedEntry group = other as GroupedEntry;
            if (group == null)
                return GetType().Name.CompareTo(other.GetType().Name);
            int byGroupKey = GroupKey.CompareTo(group.GroupKey);
            if (byGroupKey != 0)
                return byGroupKey;
            int byGroupLabel = GroupLabel.CompareTo(group.GroupLabel);
            // Example: equal keys and labels with weights 1.5 and 2.0 give 1.5.CompareTo(2.0), a
            // negative value, so this group sorts first.
            return byGroupLabel != 0 ? byGroupLabel : GroupWeight.CompareTo(group.GroupWeight);
        }
    }
}
