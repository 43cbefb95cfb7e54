using System;

using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines SMU output setting limits pane top
    /// </summary>
    public interface ISmuOutputSettingLimitsPane : IItemizing, IMessaging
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
        /// Gets enabled
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Gets pane UI for ouput setting limits
        /// </summary>
        ISmuOutputSettingLimitsUI Limits { get; }

        /// <summary>
        /// Gets pane UI for Apply button
        /// </summary>
        ISmuOutputSettingLimitsControlUI Control { get; }
    }

    /// <summary>
    /// Defines SMU output setting limits pane UI
    /// </summary>
    public interface ISmuOutputSettingLimitsUI : IItemizing, IMessaging
    {
        /// <summary>
        /// Gets a voltage setting limit coordinator
        /// </summary>
        INumericTextFieldCoordinator VoltageSettingLimit { get; }

        /// <summary>
        /// Gets a current setting limit coordinator
        /// </summary>
        INumericTextFieldCoordinator CurrentSettingLimit { get; }
    }

    /// <summary>
    /// Defines SMU output setting limits pane UI for Apply button
    /// </summary>
    public interface ISmuOutputSettingLimitsControlUI
    {
        /// <summary>
        /// Occurs when click Apply button
        /// </summary>
        event EventHandler Applied;
    }
}
