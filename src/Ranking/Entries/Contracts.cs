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
