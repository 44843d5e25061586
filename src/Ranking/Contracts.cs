using System;

namespace Ranking.Abstractions {
    /// <summary>
    /// Base of ScoredEntry.
    /// </summary>
    public abstract class EntryBase { }

    public class GwAttribute : Attribute { }
}

namespace Ranking.Grouping {
    /// <summary>
    /// Base of an entry that groups members of type T.
    /// </summary>
    public abstract class GroupBase<T> { }

    public interface IGroup<T> { }
}

namespace Ranking.Attributes {
    public class PhAttribute : Attribute { }

    public class oQAttribute : Attribute { }

    public class TimeAttribute : Attribute { }

    public class LoadAttribute : Attribute { }
}
