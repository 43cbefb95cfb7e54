using System;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// CmuCorrectionTypeEventArgs
    /// </summary>
    public class CmuCorrectionTypeEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction and exposed read-only through Type, so every listener of one
        /// raised event sees the same correction type.
        /// </summary>
        private CmuCorrectionType ty;

        /// <summary>
        /// Costructs CmuCorrectionTypeEventArgs.
        /// </summary>
        /// <param name="argType"></param>
        public CmuCorrectionTypeEventArgs(CmuCorrectionType argType)
        {
            // Stored as given; no validation, so an enum value outside the defined members passes
            // through unchanged.
            this.ty = argType;
        }

        /// <summary>
        /// Returns a CMU correction type related with this eventtype.
        /// </summary>
        public CmuCorrectionType Type
        {
            get { return this.ty; }
        }
    }
}
