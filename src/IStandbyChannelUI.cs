using System;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines a standby channel editor to edit a <see cref="StandbyChannelParamProxy"/> model.
    /// </summary>
    public interface IStandbyChannelParamEditor : IStandbyChannelParamEditorManip
    {
        /// <summary>
        /// Gets or sets the target proxy model to edit.
        /// </summary>
        StandbyChannelParamProxy Proxy
        {
            // Replacing the proxy rebinds the editor to another channel model.
            get;
            set;
        }

        /// <summary>
        /// Gets the separator-ignored field location indeces array for keyboard event.
        /// </summary>
        int[] FieldLocations
        {
            // Field positions used for keyboard navigation, with separators left out.
            get;
        }
    }

    /// <summary>
    /// Defines the manipulator for <see cref="IStandbyChannelParamEditor"/> controller.
    /// </summary>
    public interface IStandbyChannelParamEditorManip : IParamEditorUIManipulator
    {
        /// <summary>
        /// Gets or sets the VF/VV mode.
        /// </summary>
        string Unit
        {
            // Unit holds the VF/VV choice and is reported through UnitChanged, together with the
            // previous and new text.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the standby state.
        /// </summary>
        string Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the standby source value.
        /// </summary>
        string Source
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the standby compliance value.
        /// </summary>
        string Compliance
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether or not the standby performing is enabled.
        /// </summary>
        bool Standby
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether or not the standby performing is possible.
        /// </summary>
        bool CanStandby
        {
            // Read-only. Changes are reported through CanStandbyChanged.
            get;
        }
    }

    /// <summary>
    /// Defines the conformable interface to the collection of <see cref="StandbyChannelParamProxy"/> editors.
    /// </summary>
    public interface IStandbyChannelParamEditorCollection : IParamEditorCollectionUI, IStandbyChannelParamEditorEvent
    {
        /// <summary>
        /// Gets the <see cref="StandbyChannelParamProxy"/> at the specific index.
        /// </summary>
        IStandbyChannelParamEditor this[int index]
        {
            // Index into the editor collection. Valid indices depend on the implementation.
            get;
        }

        /// <summary>
        /// Clears the all of items.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Defines the conformable interface to notify the updated event of standby channel editors.
    /// </summary>
    public interface IStandbyChannelParamEditorEvent : IParamEditorUIEvent
    {
        /// <summary>
        /// Occurs when the mode changed between [VF, VV].
        /// </summary>
        event TextChangeEventHandler UnitChanged;
        /// <summary>
        /// Occurs when the standby state changed on off.
        /// </summary>
        event EventHandler StandbyChanged;

        /// <summary>
        /// Occurs when the standby ability state changed.
        /// </summary>
        event EventHandler CanStandbyChanged;

    }

    /// <summary>
    /// Defines a standby channel editor to edit a <see cref="StandbyChannelParamProxy"/> model.
    /// </summary>
    public interface IStandbyChannelParamCollectionEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Displays the Notes if true.
        /// </summary>
        /// <param name="show">Shows the notes.</param>
        void ShowNote(bool show);

        /// <summary>
        /// Adjust the Standby control to the PBSMU dependency items.
        /// </summary>
        void ConformTo(SpaModel model);

        /// <summary>
        /// Make commandable 
        /// </summary>
        void SetOperability(bool operable);

        /// <summary>
        /// Gets or sets the target proxy model to edit.
        /// </summary>
        IStandbyChannelParamEditorCollection Editors
        {
            get;
        }
    }

    /// <summary>
    /// Disposable coordinator for standby control. The caller that receives it from Create owns it.
    /// </summary>
    public interface IStandbyChannelControlCoordinator : IItemizing, IMessaging, IDisposable
    {
        void ConformTo(SpaModel model);

        void ShowGuiAsModal();

        void SetIndicator(Agilent.BELDEREX.GuiModels.Applications.IStandbyStatusIndicator indicator);

        void SetOperability(bool operable);

        /// <summary>
        /// Current standby state. StandbyOnAsserted and StandbyOffAsserted report changes.
        /// </summary>
        Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface.StandbyStates State
        {
            get;
        }

        event EventHandler StandbyOnAsserted;
        event EventHandler StandbyOffAsserted;
    }

    /// <summary>
    /// View side of standby control. Its requests go to the coordinator, which asserts the change.
    /// </summary>
    public interface IStandbyChannelControlUI
    {
        event EventHandler StandbyOnRequested;

        event EventHandler StandbyOffRequested;

        void SetOperability(bool operable);
    }

    public interface IStandbyChannelControlCoordinatorProvider
    {
        /// <summary>
        /// Takes an untyped target. What it accepts is up to the implementation.
        /// </summary>
        IStandbyChannelControlCoordinator Create(System.Object target);
    }
}
