using System;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Represents a data model that describes text changed
    /// </summary>
    public class TextChangeEventArgs : EventArgs
    {

        /// <summary>
        /// Constructs TextChangeEventArgs
        /// </summary>
        /// <param name="before"></param>
        /// <param name="after"></param>
        public TextChangeEventArgs(string before, string after)
        {
            // Null becomes an empty string, so listeners can compare or measure Before and After
            // without null checks.
            this.Before = before != null ? before : string.Empty;
            this.After = after != null ? after : string.Empty;
        }

        /// <summary>
        /// Readonly fields, so Before and After never change after construction.
        /// </summary>
        public readonly string Before;

        public readonly string After;
    }
}
