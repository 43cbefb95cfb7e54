/*
 * Connects a calibration pane with the four correction consoles of a calibration item: open,
 * short, load and phase compensation. Pane clicks are mapped by correction type to the matching
 * console to start, abort or toggle applying a correction. An options dialog edits a copy of the
 * item's correction option. Each console's StateChanged is wrapped in an AsyncEvent whose Asserted
 * handler refreshes the pane for that type and raises DoChangeStateUnderProcess or
 * DoChangeStateOutOfProcess. Construction syncs the pane once with each console's current state,
 * then disables the pane when the item reports offline.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile {
	public class CmuCalibrationController : MultiAutoRefHolder {
		private ICmuCalibrationItem cmuCalibrationItem;
		private AsyncEvent eventOpenCorr;
		private AsyncEvent eventShortCorr;
		private AsyncEvent eventLoadCorr;
		private AsyncEvent eventPhaseCompe;
		private ICmuCalibrationPane pane;
		private CmuCalibrationOptionsForm optForm;
		
		
		public event EventHandler DoChangeStateUnderProcess;
		public event EventHandler DoChangeStateOutOfProcess;


		/// <summary>
		/// The base holder receives the item and its four consoles. A null pane throws
		/// ArgumentNullException.
		/// </summary>
		public CmuCalibrationController(ICmuCalibrationPane argUI, ICmuCalibrationItem argCalibrationItem) : base(new object[] {argCalibrationItem, argCalibrationItem.OpenCorrection, argCalibrationItem.ShortCorrection, argCalibrationItem.LoadCorrection, argCalibrationItem.PhaseCompensation}) {
			if (argUI == null || argCalibrationItem == null) {
				throw new System.ArgumentNullException();
			}

			this.pane = argUI;
			this.cmuCalibrationItem = argCalibrationItem;
			this.optForm = new CmuCalibrationOptionsForm();
	
			pane.ClickedMeasureButton += new CmuCorrectionTypeEventHandler(operateMeasurement);
			pane.ClickedCb += new CmuCorrectionTypeEventHandler(operateCbClick);
			pane.ClickedOptions += new EventHandler(operateOptions);

			eventOpenCorr = new AsyncEvent(this.cmuCalibrationItem.OpenCorrection.StateChanged);
			eventOpenCorr.Asserted += new EventHandler(stateChangeOpenCorr);

			eventShortCorr = new AsyncEvent(this.cmuCalibrationItem.ShortCorrection.StateChanged);
			eventShortCorr.Asserted += new EventHandler(stateChangeShortCorr);

			eventLoadCorr = new AsyncEvent(this.cmuCalibrationItem.LoadCorrection.StateChanged);
			eventLoadCorr.Asserted += new EventHandler(stateChangeLoadCorr);

			eventPhaseCompe = new AsyncEvent(this.cmuCalibrationItem.PhaseCompensation.StateChanged);
			eventPhaseCompe.Asserted += new EventHandler(stateChangePhaseCompe);

			// The pane first shows each console's state. InitializeGui may then disable the whole
			// pane, so this order lets the offline check win.
			initialize();
			InitializeGui();
		}


		/// <summary>
		/// Each event is set to null after disposal, so a repeated Dispose skips it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (eventOpenCorr != null) {
					eventOpenCorr.Dispose();
					eventOpenCorr = null;
				}
				if (eventShortCorr != null) {
					eventShortCorr.Dispose();
					eventShortCorr = null;
				}
				if (eventLoadCorr != null) {
					eventLoadCorr.Dispose();
					eventLoadCorr = null;
				}
				if (eventPhaseCompe != null) {
					eventPhaseCompe.Dispose();
					eventPhaseCompe = null;
				}
				this.optForm.Dispose();
			}

			base.Dispose (disposing);
		}


		void initialize() {
			stateChangeOperation(CmuCorrectionType.Open);
			stateChangeOperation(CmuCorrectionType.Short);
			stateChangeOperation(CmuCorrectionType.Load);
			stateChangeOperation(CmuCorrectionType.PhaseCompen);
		}		


		void InitializeGui() {
			try {
				// Only OfflineOperationException is handled here; any other exception propagates
				// out of the constructor.
				this.cmuCalibrationItem.ThrowRuntimeException();
			} catch (OfflineOperationException) {
				pane.Enabled = false;
			}
		}


		void operateMeasurement(object sender, CmuCorrectionTypeEventArgs e) {
			ICmuCalibrationConsole targetCorr = null;
			switch (e.Type) {
				case CmuCorrectionType.Open:
					targetCorr = this.cmuCalibrationItem.OpenCorrection;
					break;
				case CmuCorrectionType.Short:
					targetCorr = this.cmuCalibrationItem.ShortCorrection;
					break;
				case CmuCorrectionType.Load:
					targetCorr = this.cmuCalibrationItem.LoadCorrection;
					break;
				case CmuCorrectionType.PhaseCompen:
					targetCorr = this.cmuCalibrationItem.PhaseCompensation;
					break;
			}
			// The measure button doubles as abort. If, say, ShortCorrection is in progress, a
			// Short click marks the pane as aborting and aborts instead of starting.
			if (targetCorr.InProgress == true) {
				pane.StartAbort(e.Type);
				targetCorr.Abort();
				return;
			}

			// A declined warning, or a disabled option button below, leaves the console untouched.
			if (pane.WarningBeforeMeasurement(e.Type) == false) {
				return;
			}
			
			if (pane.OptionButtonEnabled  == false) {
				return;
			}

			targetCorr.Start();
		}		
 
 
		/// <summary>
		/// Runs from the constructor and from each AsyncEvent handler. NlsException is caught
		/// before the general Exception so it reaches the NlsException overload of Notify. A
		/// pending error is reported, and the pane is still updated afterwards.
		/// </summary>
		void stateChangeOperation(CmuCorrectionType type) {
			ICmuCalibrationConsole targetCorr = null;
			switch (type) {
				case CmuCorrectionType.Open:
					targetCorr = this.cmuCalibrationItem.OpenCorrection;
					break;
				case CmuCorrectionType.Short:
					targetCorr = this.cmuCalibrationItem.ShortCorrection;
					break;
				case CmuCorrectionType.Load:
					targetCorr = this.cmuCalibrationItem.LoadCorrection;
					break;
				case CmuCorrectionType.PhaseCompen:
					targetCorr = this.cmuCalibrationItem.PhaseCompensation;
					break;
			}

			try {
					targetCorr.ThrowRuntimeException();
			} catch(NlsException nlsException) {
					pane.Notify(nlsException);
			} catch(Exception exception) {
					pane.Notify(exception);
			}
			// The pane is told either that the type is under process or that it is out of process
			// with its applicable and applied flags. The matching controller event follows.
			if (targetCorr.InProgress == true) {
				pane.UnderProcess(type);
				if (this.DoChangeStateUnderProcess != null) {
					this.DoChangeStateUnderProcess(this, new EventArgs());
				}
			} else {
				pane.OutOfProcess(type, targetCorr.Applicable, targetCorr.Applied);
				if (this.DoChangeStateOutOfProcess != null) {
					this.DoChangeStateOutOfProcess(this, new EventArgs());
				}
			}
		}
		

		void operateCbClick(object sender, CmuCorrectionTypeEventArgs e) {
			ICmuCalibrationConsole targetCorr = null;
			switch (e.Type) {
				case CmuCorrectionType.Open:
					targetCorr = this.cmuCalibrationItem.OpenCorrection;
					break;
				case CmuCorrectionType.Short:
					targetCorr = this.cmuCalibrationItem.ShortCorrection;
					break;
				case CmuCorrectionType.Load:
					targetCorr = this.cmuCalibrationItem.LoadCorrection;
					break;
				case CmuCorrectionType.PhaseCompen:
					targetCorr = this.cmuCalibrationItem.PhaseCompensation;
					break;
			}

			// Toggles the applied state: if Applied is true, Apply(false) is called. Clicks on a
			// non-applicable correction are ignored.
			if (targetCorr.Applicable == true) {
				try {
					targetCorr.Apply(!targetCorr.Applied);
				} catch(NlsException nlsException) {
						pane.Notify(nlsException);
				} catch(Exception exception) {
						pane.Notify(exception);
				}
			}
		}		
		


		/// <summary>
		/// Asserted carries no correction type, so each console gets its own handler that supplies
		/// the type.
		/// </summary>
		void stateChangeOpenCorr(object sender, EventArgs args) {
			stateChangeOperation(CmuCorrectionType.Open);
		}


		void stateChangeShortCorr(object sender, EventArgs args) {
			stateChangeOperation(CmuCorrectionType.Short);
		}


		void stateChangeLoadCorr(object sender, EventArgs args) {
			stateChangeOperation(CmuCorrectionType.Load);
		}


		void stateChangePhaseCompe(object sender, EventArgs args) {
			stateChangeOperation(CmuCorrectionType.PhaseCompen);
		}


		/// <summary>
		/// The dialog edits a clone, so cancelling leaves the stored option untouched. A null
		/// option, or one that is not a CmuCorrectionOption, ends in an exception reported through
		/// Notify.
		/// </summary>
		void operateOptions(object sender, EventArgs args) {
			try {
				ICmuCorrectionOption storedOption = cmuCalibrationItem.GetCorrectionOption();
				if (storedOption == null) {
					throw new ArgumentException("CMU Calibration returns null as the option.");
				}
				ICmuCorrectionOption clone = ((CmuCorrectionOption )storedOption).Clone();
				
				TwoElementsModelSelectParameter openParam = new TwoElementsModelSelectParameter(this.cmuCalibrationItem.OpenCorrection);
				TwoElementsModelSelectParameter shortParam = new TwoElementsModelSelectParameter(this.cmuCalibrationItem.ShortCorrection);
				TwoElementsModelSelectParameter loadParam  = new TwoElementsModelSelectParameter(this.cmuCalibrationItem.LoadCorrection);
				// Only an accepted dialog writes the standards back. Open, short and load
				// standards are copied to their consoles before the option is stored; phase
				// compensation has no standard parameter.
				if (this.optForm.ShowGuiAsModal(clone, openParam, shortParam, loadParam) == true) {
					// The form shows busy while the values are written. The finally block clears
					// busy even if a write throws.
					this.optForm.AssertBusy(true);
					try {
						openParam.ReflectToCmuCorrectionStandard(this.cmuCalibrationItem.OpenCorrection);
						shortParam.ReflectToCmuCorrectionStandard(this.cmuCalibrationItem.ShortCorrection);
						loadParam.ReflectToCmuCorrectionStandard(this.cmuCalibrationItem.LoadCorrection);
						
						this.cmuCalibrationItem.SetCorrectionOption(clone);
					} finally {
						this.optForm.AssertBusy(false);
					}
				}
			} catch(NlsException e) {
				pane.Notify(e);
			} catch(Exception e) {
				pane.Notify(e);
			}
		}		
	}
}
