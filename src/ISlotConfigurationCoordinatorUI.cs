using System;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Slot self-test and recovery UI. Self-test applies to multiple selected slots, recover to a
    /// single module.
    /// </summary>
    public interface ISlotConfigurationCoordinatorUI
    {
        /// <summary>
        /// Notifies that the moule slots are selected. (only for multiple slots)
        /// </summary>
        event SlotConfigurationEventHandler DoSelfTest;

        /// <summary>
        /// Notifies that the module needs recover. (only for single module)
        /// </summary>
        event SlotConfigurationEventHandler RecoverModule;

        /// <summary>
        /// Notifies that the user requested to abort the current operation.
        /// </summary>
        event SlotConfigurationEventHandler DoAbort;

        /// <summary>
        /// A Windows.Forms.ItemCheckEventHandler callback for the check box 
        /// (forward to SlotConfigurationCoordinator)
        /// </summary>
        event System.Windows.Forms.ItemCheckEventHandler DoCheckBoxClicked;


        /// <summary>
        /// Provides the view of the list of the moduels.
        /// </summary>
        ISlotConfigurationItemSet Slots { get; }

        /// <summary>
        /// Set buttons enable according to the slot status.
        /// </summary>
        void InvalidateTestButtons();

        /// <summary>
        /// Special treatment when single/multiple slot(s) are selected.
        /// </summary>
        void InvalidateSelectButtons();

        /// <summary>
        /// Button states are set from outside. InvalidateTestButtons and InvalidateSelectButtons
        /// recompute them from the current selection.
        /// </summary>
        bool SelectAllButtonEnable
        {
            get;
            set;
        }

        bool DeselectAllButtonEnable
        {
            get;
            set;
        }

        bool SelfTestButtonEnable
        {
            get;
            set;
        }

        bool RecoverButtonEnable
        {
            get;
            set;
        }

        bool AbortButtonEnable
        {
            get;
            set;
        }

        bool ListViewSlotsSwitch
        {
            get;
            set;
        }

        bool Enabled
        {
            get;
            set;
        }

    }

    public interface ISlotConfigurationItemSet
    {
        ISlotConfigurationItem this[int index]
        {
            get;
        }

        int Count
        {
            get;
        }
         
        #region primary

        /// <summary>
        /// Overloads fill the list from either instrument family's unit diagnosis.
        /// </summary>
        void AddItems(Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface.IUnitDiagnosis diags);
        void AddItems(Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface.IUnitDiagnosis diags);

        /// <summary>
        /// Clears all the list contents.
        /// </summary>
        void Clear();

        #endregion
    }

    public interface ISlotConfigurationItem
    {
        /// <summary>
        /// Position in the backing array, which can differ from the physical Slot number.
        /// </summary>
        int IndexInArray { get;}
        int Slot { get; set;}
        bool Enable { get;set;}
        bool TargetUnavailable {get; set;}
        bool Scuu {get; set;}
        string ModuleType {get; set;}
        string TargetName {get; set;}
        string ModuleStatus {get; set;}
        string ErrInfo {get; set;}

    }

    /// <summary>
    /// SMU zero-cancel pane. Checked and selected indices are read separately, so a measurement can
    /// run on checked rows independent of the highlighted one.
    /// </summary>
    public interface ISmuZeroCancelPane
    {
        event EventHandler MeasureRequested;
        event EventHandler AbortRequested;
        event EventHandler SelectedItemChanged;
        event EventHandler FullRangeCheckChanged;

        bool Enabled
        {
            get;
            set;
        }

        bool FullRangeEnabled
        {
            get;
            set;
        }

        bool FullRangeChecked
        {
            get;
            set;
        }

        bool IntegTimeEnabled
        {
            get;
            set;
        }

        IDescriptorFieldCoordinator IntegTimeCoordinator
        {
            get;
        }

        int[] GetCheckedIndices();
        int[] GetSelectedIndices();

        /// <summary>
        /// Replaces the displayed rows with the given offset-cancel items.
        /// </summary>
        void Refresh(OffsetCancelItem[] items);
    }
}
