/*
 * Holds a document's title, summary and attachment array as plain settable values on top of
 * DocumentBase, with no checks on what is stored.
 */
using System.Diagnostics;

namespace App.Documents
{
    public class DocumentRecord : DocumentBase
    {
        /// <summary>
        /// Hidden from the debugger so watch windows show only the public properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string title;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string summary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Attachment[] attachments;

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public string Summary
        {
            get
            {
                return summary;
            }
            set
            {
                summary = value;
            }
        }


        public Attachment[] Attachments
        {
            get
            {
                return attachments;
            }
            set
            {
                // Stores the caller's array itself, so later changes to that array show through
                // this property; null is accepted.
                attachments = value;
            }
        }

        /// <summary>
        /// All three fields start null until set.
        /// </summary>
        public DocumentRecord() : base()
        {
        }
    }
}
