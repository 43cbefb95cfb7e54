using System;

using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines the constract with the controller of the SMU controller pane.
    /// </summary>
    public interface ISmuSelectorControlCoordinator
    {
        /// <summary>
        /// Raised when talking to the instrument fails, so the owner can react.
        /// </summary>
        event EventHandler CommunicationErrorOccurred;
    }
}
