using System;
using System.Windows.Forms;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines the interface for the collection of <see cref="IMatrixConfigParamEditor"/> controllers.
    /// </summary>
    public interface IMatrixConfigParamEditorCollection : IParamEditorCollectionUI, IMatrixConfigParamEditorEvent
    {
        /// <summary>
        /// Gets <see cref="IMatrixConfigParamEditor"/> at the specifyed index.
        /// </summary>
        IMatrixConfigParamEditor this[int index]
        {
            get;
        }

        /// <summary>
        /// Number of matrix inputs that the editors are laid out for.
        /// </summary>
        int InputCount
        {
            get; set;
        }

        void Clear();
    }

    /// <summary>
    /// Defines a notifyable interface to notify the updated event of matrix configuration editors.
    /// </summary>
    public interface IMatrixConfigParamEditorEvent : IParamEditorUIEvent
    {
        /// <summary>
        /// Raised when an editor's Coupled checkbox is clicked or its port value changes.
        /// </summary>
        event EventHandler Coupled_Clicked;
        event EventHandler Port_ValueChanged;
    }

    /// <summary>
    /// Defines a conformable interface for <see cref="MatrixConfigParamEditorPane"/>.
    /// </summary>
    public interface IMatrixConfigParamEditor : IMatrixConfigParamEditorManip, IParamEditorUIManipulator
    {
        MatrixConfigParamProxy Proxy
        {
            get;
            set;
        }

        /// <summary>
        /// Field positions used for keyboard navigation.
        /// </summary>
        int[] FieldLocations
        {
            get;
        }

        bool CoupledChecked
        {
            get;
            set;
        }

        string PortName
        {
            get;
            set;
        }
    }

    public interface IMatrixConfigPortPane
    {
        IMatrixConfigParamEditorCollection Editors { get; }
        /// <summary>
        /// Represents Port group caption text.
        /// </summary>
        string Caption { get; set; }

        bool Enabled { get; set; }

        event EventHandler ButtonExtConfig_Click;

        event EventHandler ButtonApply_Click;
    }

    /// <summary>
    /// Matrix configuration pane, composed of the port pane and the generic settings pane.
    /// </summary>
    public interface IMatrixConfigPane
    {
        IMatrixConfigPortPane MatrixConfigPortPane { get; }

        IMatrixConfigGenericPane MatrixConfigGenericPane { get; }

        bool Visible { get; set; }

        void Notify(NlsException e);

        void Notify(Exception e);

        event EventHandler ConfigPane_VisibleChanged;     
    }
}
