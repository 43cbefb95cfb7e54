using System;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Represents a data model that commands change of profile selection status.
    /// </summary>
    public class ProfileSelectedIndexEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the zero-indexed number of a profile whose selection status is changed.
        /// </summary>
        public int Index { get { return this.index; } }

        /// <summary>
        /// Constructs ProfileSelectedIndexEventArgs class.
        /// </summary>
        public ProfileSelectedIndexEventArgs() : this(-1) { }

        /// <summary>
        /// The parameterless constructor passes -1, so -1 is the value listeners see when no index
        /// was given; it is not an index into the profile list.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Constructs ProfileSelectedIndexEventArgs class.
        /// </summary>
        /// <param name="argIndex"></param>
        public ProfileSelectedIndexEventArgs(int argIndex)
        {
            // No range check is made; any int, including negatives other than -1, is exposed
            // unchanged through Index.
            this.index = argIndex;
        }
    }
}
