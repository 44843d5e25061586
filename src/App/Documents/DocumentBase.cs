namespace App.Documents
{
    /// <summary>
    /// Base of the document records; it holds nothing itself.
    /// </summary>
    public abstract class DocumentBase
    {
    }

    /// <summary>
    /// A file attached to a document record.
    /// </summary>
    public class Attachment
    {
    }
}
