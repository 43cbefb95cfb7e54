/*
 * Declares the CMU correction kinds and the view contracts for the main frame information pane,
 * the CMU calibration pane and the matrix generic pane.
 */
using System;
using System.Windows.Forms;

using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Passed to the CMU pane methods and carried in CmuCorrectionTypeEventHandler events, so a
    /// call or a click names the correction it concerns.
    /// </summary>
    public enum CmuCorrectionType
    {
        Open,
        Short,
        Load,
        PhaseCompen
    }

    public interface IMainFrameInfoCoordinatorUI
    {
        #region descriptors
        string Identification
        {
            get;
            set;
        }

        string HostRevision
        {
            get;
            set;
        }

        string SMURevision
        {
            get;
            set;
        }

        string LicensingID
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the plain string fields above, the line frequency is reached through a field
        /// coordinator.
        /// </summary>
        IDescriptorFieldCoordinator LineFreq
        {
            get;
        }
        #endregion
    }

    public interface ICmuCalibrationPane
    {
        bool Enabled{get; set;}

        bool OptionButtonEnabled{ get;}

        /// <summary>
        /// UnderProcess and OutOfProcess bracket one correction. OutOfProcess reports whether that
        /// correction is applicable and whether it was applied.
        /// </summary>
        void UnderProcess(CmuCorrectionType ty);

        void OutOfProcess(CmuCorrectionType ty, bool applicable, bool applied);

        void StartAbort(CmuCorrectionType ty);

        /// <summary>
        /// Called with the correction kind and returns a bool to the caller.
        /// </summary>
        bool WarningBeforeMeasurement(CmuCorrectionType ty);

        void Notify(NlsException e);
        void Notify(Exception e);

        event CmuCorrectionTypeEventHandler ClickedMeasureButton;

        event CmuCorrectionTypeEventHandler ClickedCb;

        event EventHandler ClickedOptions;                          
                                   
    }

    public interface IMatrixConfigGenericPane
    {
        bool Enabled{get; set;}

        string MatrixTypeText{get; set;}

        /// <summary>
        /// The address is exposed both as a plain int and, below, through a numeric text field
        /// coordinator.
        /// </summary>
        int GPIBAddress{get; set;}

        INumericTextFieldCoordinator GPIBAddressCoordinator{get;}

        event EventHandler ButtonGPIBAddress_Click;

        event EventHandler ButtonSelfTest_Click;
    }
}
