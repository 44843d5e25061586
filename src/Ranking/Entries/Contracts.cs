using System;
namespace Ranking.Entries {
    public interface IRanked { }

    public interface IRecordSet { }

    public interface IRankedItem { }

    public interface IVersioned { }

    public enum SortMode { }

    public enum EntryKind { }

    /// <summary>
    /// Extra values that a WideEntry carries by reference.
    /// </summary>
    public class ExtraData { }
}
namespace x66f37fc028f763fc {
    /// <summary>
    /// Base of ScoredEntry.
    /// </summary>
    public abstract class jk { }

    public class GwAttribute : Attribute { }
}
namespace x6a2cd1f8a574f009 {
    /// <summary>
    /// Base of an entry that groups members of type T.
    /// </summary>
    public abstract class nz<T> { }

    public interface jl<T> { }
}
namespace x5103e3473ab4d3a4 {
    public class PhAttribute : Attribute { }

    public class oQAttribute : Attribute { }

    public class olAttribute : Attribute { }

    public class ooAttribute : Attribute { }
}
