using System;

using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// SMU calibration pane. Button and checkbox states are driven from outside through these
    /// properties.
    /// </summary>
    public interface ISmuCalibrationPane
    {
        bool CalibrationButtonEnable
        {
            get;
            set;
        }

        bool AbortButtonEnable
        {
            get;
            set;
        }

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

        bool AutoCalibrationCbEnable
        {
            get;
            set;
        }

        bool AutoCalibrationCbCheck
        {
            get;
            set;
        }

        bool FullRangeCalibrationCbEnable
        {
            get;
            set;
        }

        bool FullRangeCalibrationCbCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Switches whether the slot list can be interacted with.
        /// </summary>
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

        /// <summary>
        /// Refreshes the list.
        /// </summary>
        /// <param name="calib">The new target.</param>
        void Refresh(ICalibration calib);

        /// <summary>
        /// Occurs when the calibration button is clicked.
        /// </summary>
        event EventHandler DoCalibration;

        /// <summary>
        /// Occurs when the abort button is clicked.
        /// </summary>
        event EventHandler DoAbort;

        /// <summary>
        /// Raised with the newly selected list index.
        /// </summary>
        event ProfileSelectedIndexEventHandler ListViewSelectedIndexChanged;

        /// <summary>
        /// Occurs when the state of the SMU checkbox changed, or stil in checked changing.
        /// </summary>
        event System.Windows.Forms.ItemCheckEventHandler DoClickCheckBox;


        /// <summary>
        /// Raised when the regular or full-range calibration checkboxes change.
        /// </summary>
        event EventHandler DoChangeRegularCalibButton;
        event EventHandler DoChangeFullRangeCalibButton;

    }
}
