using System;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile {

    /// <summary>
    /// Defines the interface of the accessory configuration pane.
    /// </summary>
    public interface IAccessoryConfigPane {

        /// <summary>
        /// Occurs when the pane became visible on the screen.
        /// </summary>
        event EventHandler Exposed;

        /// <summary>
        /// Gets the alternative coordinator of the StatusLed descriptor field model.
        /// </summary>
        IDescriptorFieldCoordinator StatusLedCoordinator { get; }
    }
}
