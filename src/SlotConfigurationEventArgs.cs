using System;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Represents a data model that commands change of slot configuration.
    /// </summary>
    public class SlotConfigurationEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the caller's array itself, not a copy, so changes made to that array after
        /// construction show through Targets.
        /// </summary>
        private ISlotConfigurationItem[] targets;
        /// <summary>
        /// Returns the targets whose slot configuration should be changed.
        /// </summary>
        public ISlotConfigurationItem[] Targets { get { return this.targets; } }

        /// <summary>
        /// Constructs SlotConfigurationEventArgs class.
        /// </summary>
        public SlotConfigurationEventArgs() : this(null) { }

        /// <summary>
        /// Constructs SlotConfigurationEventArgs class.
        /// </summary>
        /// <param name="argTargets"></param>
        public SlotConfigurationEventArgs(ISlotConfigurationItem[] argTargets)
        {
            // The parameterless constructor passes null here, so listeners must handle a null
            // Targets as well as an empty array.
            this.targets = argTargets;
        }
    }
}
