using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Read-only memo record. Only the view name can be changed after construction.
    /// </summary>
    public class MemoEntry : IMemoEntry
    {
        uint id;                        // UniqueID
        string viewName;                // Name des views der die Notiz enthält
        /// <summary>
        /// The time stamp is kept as the string given to the constructor and is never parsed.
        /// </summary>
        string timeStamp;               // Zeitstempel der Notiz
        string user;                    // Ersteller der Notiz
        string text;                    // Text der Notiz

        public MemoEntry(uint id, string viewName, string timeStamp, string user, string text)
        {
            this.id = id;
            this.viewName = viewName;
            this.timeStamp = timeStamp;
            this.user = user;
            this.text = text;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public uint ID
        {
            get { return id; }
        }

        /// <summary>
        /// Gets or sets the name of the view.
        /// </summary>
        public string ViewName
        {
            // The only mutable field, so a memo can be moved to another view while its id, author
            // and text stay fixed.
            get { return viewName; }
            set { viewName = value; }
        }

        /// <summary>
        /// Gets the date and time at which this Memo Entry was created.
        /// </summary>
        public string TimeStamp
        {
            get
            {
                return timeStamp ;
            }
        }

        /// <summary>
        /// Gets the user that created this Memo Entry.
        /// </summary>
        public string User
        {
            get
            {
                return user;
            }
        }

        /// <summary>
        /// Gets the text content of the Memo Entry.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
        }
    }
}
