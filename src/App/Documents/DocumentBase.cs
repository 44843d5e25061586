namespace App.Documents
{
    /// <summary>
    /// Base of the document records; it holds nothing itself.
    /// </summary>
    public abstract class DocumentBase
    {
    }
}

namespace x9195353df3a9f211
{
    /// <summary>
    /// A file attached to a document record.
    /// </summary>
    public class Attachment
    {
    }
}
