using System;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Represents a data model that commands change of ASU mounting status.
    /// </summary>
    public class AsuMountingEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the zero-indexed number of ASU whose mounting status is changed.
        /// </summary>
        public int Index { get { return this.indexInList; } }
        /// <summary>
        /// Starts at -1, but the constructor always overwrites it, so Index holds whatever the
        /// caller passed; no range check is made here.
        /// </summary>
        private int indexInList = -1;

        /// <summary>
        /// Constructs AsuMountingEventArgs class.
        /// </summary>
        /// <param name="argIndex">The zero-indexed number of ASU whose mounting status is changed.</param>
        public AsuMountingEventArgs(int argIndex) { this.indexInList = argIndex; }
    }
}
