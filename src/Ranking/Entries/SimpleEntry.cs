using System;
using App.Model;
namespace Ranking.Entries {
    /// <summary>
    /// Base for immutable entries with a key, a tag, a level, a weight and a state; every field is
    /// readonly and set once in the constructor.
    /// </summary>
    public abstract class SimpleEntry
    {
        public virtual IComparable PrimaryKey => _primaryKey;

        /// <summary>
        /// Arguments are stored as given with no null or range checks.
        /// </summary>
        protected SimpleEntry(IComparable primaryKey, IComparable tag, int level, double weight, DescriptorOptions state)
        {
            _primaryKey = primaryKey;
            _tag = tag;
            _level = level;
            _weight = weight;
            _state = state;
        }

        private readonly IComparable _primaryKey;
        private readonly IComparable _tag;
        private readonly int _level;
        private readonly double _weight;
        private readonly DescriptorOptions _state;
        public virtual IComparable Tag => _tag;
        public virtual int Level => _level;
        public virtual double Weight => _weight;
        public virtual DescriptorOptions State => _state;
    }
}
