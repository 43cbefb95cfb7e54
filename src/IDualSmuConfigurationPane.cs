using System;

using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines dual SMU configuration top pane
    /// </summary>
    public interface IDualSmuConfigurationPane : IItemizing, IMessaging
    {
        /// <summary>
        /// Occurs when Visible changed
        /// </summary>
        event EventHandler VisibleChanged;

        /// <summary>
        /// Gets visible
        /// </summary>
        bool Visible { get; }

        /// <summary>
        /// Gets or sets enabled
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Gets pane UI for the dual SMU configuration
        /// </summary>
        IDualSmuConfigurationUI Configuration { get; }

        /// <summary>
        /// Gets pane UI for Apply button
        /// </summary>
        IDualSmuConfigurationControlUI Control { get; }
    }

    /// <summary>
    /// Defines dual SMU configuration pane UI
    /// </summary>
    public interface IDualSmuConfigurationUI
    {
        /// <summary>
        /// Occurs when ConfigurationEnabled changed
        /// </summary>
        event EventHandler ConfigurationEnabledChanged;

        /// <summary>
        /// Gets or sets whether asymmetric compliance function for HPSMU and MPSMU works or not
        /// </summary>
        bool ConfigurationEnabled { get; set; }

        /// <summary>
        /// Gets a master SMU coordinator
        /// </summary>
        IDescriptorFieldCoordinator Master { get; }

        /// <summary>
        /// Gets a sub SMU coordinator
        /// </summary>
        IDescriptorFieldCoordinator Slave { get; }
    }

    /// <summary>
    /// Defines dual SMU configuration pane UI for Apply button
    /// </summary>
    public interface IDualSmuConfigurationControlUI
    {
        /// <summary>
        /// Occurs when ModificationApply button clicked
        /// </summary>
        event EventHandler Applied;

        /// <summary>
        /// Gets or sets whether Apply button is enabled
        /// </summary>
        bool Applicable { get; set; }
    }
}
