using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines the conformable interface for the collection of <see cref="ISelectorSwitchingParamEditor"/> view controllers.
    /// </summary>
    public interface ISelectorSwitchingParamEditorCollection : IParamEditorCollectionUI
    {
        bool Enabled { get; set; }
        /// <summary>
        /// Gets <see cref="ISelectorSwitchingParamEditor"/> at the specifyed index.
        /// </summary>
        ISelectorSwitchingParamEditor this[int index]
        {
            get;
        }
    }

    /// <summary>
    /// Defines the conformable interface for the view controller of <see cref="SelectorSwitchingPaneForm"/>.
    /// </summary>
    public interface ISelectorSwitchingParamCollectionEditPane : IParamsEditCoordinatorUI
    {
        /// <summary>
        /// Gets the collection of <see cref="ISelectorSwitchingParamEditor"/> of this object.
        /// </summary>
        ISelectorSwitchingParamEditorCollection Editors
        {
            get;
        }
    }

    /// <summary>
    /// Defines a conformable interface for <see cref="SelectorSwitchingParamEditorPane"/>.
    /// </summary>
    public interface ISelectorSwitchingParamEditor : ISelectorSwitchingParamEditorManip, IParamEditorUIManipulator
    {
        /// <summary>
        /// Gets or sets the bound proxy model.
        /// </summary>
        SelectorSwitchingParamProxy Proxy
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Selector switching pane. Validating can cancel leaving the pane when input is invalid.
    /// </summary>
    public interface ISelectorSwitchingPane : ISelectorSwitchingParamCollectionEditPane
    {
        event EventHandler SelectorCheckedChanged;

        bool SelectorChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Separate from SelectorChecked, so the editors can be locked while the selector stays
        /// checked.
        /// </summary>
        bool EditorsEditable
        {
            get;
            set;
        }

        event EventHandler VisibleChanged;
        event CancelEventHandler Validating;

        void SetOperability(bool operable);
    }
}
