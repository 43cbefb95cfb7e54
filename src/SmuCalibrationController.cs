using System;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	public class SmuCalibrationController : SingleAutoRefHolder
	{
		// raised when the calibration process has started
		public event EventHandler DoChangeStateUnderProcess;
		
		// raised when the calibration process has ended
		public event EventHandler DoChangeStateOutOfProcess;

		private ISmuCalibrationPane					pane;
		private Instrumentation.Models.Spa.Functions.ServiceInterface.ICalibration	calibration;
		/// <summary>
		/// Also used as an index into calibration, so it must be a valid module index when it is
		/// not -1.
		/// </summary>
		private int									currentSelected = -1; // -1 shows no item has been selected

		private AsyncEvent							eventResultUpdated;
		private AsyncEvent							eventAllTestDone;

		private IMessenger							messenger;

		//Creates an instance from the given pane and instrument model.
		public SmuCalibrationController(ISmuCalibrationPane argUI, Instrumentation.Models.Spa.Functions.ServiceInterface.ICalibration argCalib)
		:base(argCalib)
		{
			if( (null == argUI) || (null == argCalib)  )
			{
				throw new System.ArgumentException("Insufficient Arguments.");
			}

			pane = argUI;
			calibration = argCalib;
			pane.DoCalibration += new EventHandler(clickCalibration);
			pane.DoAbort += new EventHandler(clickAbort);
			pane.ListViewSelectedIndexChanged += new ProfileSelectedIndexEventHandler(listIndexChanged);
			pane.DoChangeRegularCalibButton += new EventHandler(changeRegularCalibState);
			pane.DoChangeFullRangeCalibButton += new EventHandler(changeFullRangeCalibState);
			pane.DoClickCheckBox += new ItemCheckEventHandler(clickCheckBox);

			pane.AbortButtonEnable = false;
			pane.ListViewSlotsSwitch = true;
			pane.AutoCalibrationCbCheck = calibration.Automation.Enabled;
			pane.FullRangeCalibrationCbEnable = false;

			// Model events are wrapped in AsyncEvent; per-item results refresh the pane, and state
			// changes rearrange the buttons.
			eventResultUpdated = new AsyncEvent(calibration.ResultUpdated);
			eventResultUpdated.Asserted += new EventHandler(oneItemStatusChanged);

			eventAllTestDone = new AsyncEvent(calibration.StateChanged);
			eventAllTestDone.Asserted += new EventHandler(allItemStatusChanged);

			// This static subscription is removed in Dispose; otherwise the coordinator would keep
			// this controller alive.
			AutoCalibrationCoordinator.ChangedAutoCalibrationEnable += handleToCheckAutoCalib;

			messenger = new DefaultMessenger((Control)pane, true);

			Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				AutoCalibrationCoordinator.ChangedAutoCalibrationEnable -= handleToCheckAutoCalib;

				if (eventResultUpdated != null)
				{
                    eventResultUpdated.Dispose();
					eventResultUpdated = null;
				}

				if (eventAllTestDone != null)
				{
                    eventAllTestDone.Dispose();
					eventAllTestDone = null;
				}
			}

			base.Dispose(disposing);
		}

		private void Initialize()
		{
			Refresh();

			try
			{
				// An offline instrument disables the whole pane so no operation can be requested.
				calibration.ThrowRuntimeException();
			}
			catch (Instrumentation.Models.Spa.Primitives.ServiceInterface.OfflineOperationException)
			{
				// disable the pane to prevent the user to request any operation.
				pane.Enabled = false;
			}
		}

		public void Refresh()
		{
			if (pane == null) { return; }

			pane.Refresh(calibration);
		}

		public void ApplyAutoCalibrationSwitch()
		{
			// apply the calibration automation checkbox property to the calibration object.
			calibration.Automation.Enabled = pane.AutoCalibrationCbCheck;
		}

		/// <summary>
		/// Automation is switched off without touching the checkbox, so ApplyAutoCalibrationSwitch
		/// can restore the user's choice later.
		/// </summary>
		public void DeferAutoCalibrationSwitch()
		{
			// turn off the calibration automation.
			calibration.Automation.Enabled = false;
		}

		//
		//Event Handlers
		//
		private void clickCalibration(Object sender, EventArgs e)
		{
			doCalibration();
		}
		//Aborts calibration process.
		private void clickAbort(Object sender, EventArgs e)
		{
			doAbort();
		}
		//Calibrates simultaneously by the implementation of calibration procedures.
		private void doCalibration()
		{
			if( calibration.Calibrating )
			{
				return;	// guard against double call from the UI, which shouldn't happen anyway
			}			// since the UI should become non-responsive in this case

			// The user may cancel at the warning, in which case nothing is started.
			if( ! AutoCalibrationCoordinator.WarningMessageBeforeCalibration() )
			{
				return;
			}

			try
			{
				calibration.Calibrate();
			}
			catch( Agilent.BELDEREX.Nls.NlsException ex )
			{
				messenger.Notify(ex);
			}
		}

		private void changeFullRangeCalibState(Object sender, EventArgs args)
		{
			if(currentSelected>-1)
			{
				// The module's Extended flag is set first and the pane is then refreshed from the
				// model, so the UI shows what the instrument accepted.
				calibration[currentSelected].Extended = pane.FullRangeCalibrationCbCheck;
				Refresh();
				try
				{
					// Errors raised by the model while applying the setting surface here and are
					// shown to the user rather than propagated.
					calibration.ThrowRuntimeException();
				}
				catch (Agilent.BELDEREX.Nls.NlsException ex)
				{
					messenger.Notify(ex);
				}
			}
		}

		private void changeRegularCalibState(Object sender, EventArgs args)
		{
			if (calibration.Automation.Enabled)
			{
				// Reverting auto calibration ON to OFF
				calibration.Automation.Enabled = false;
			}
			else
			{
				// Reverting auto calibration OFF to ON
				// with warning message beforehand.
                if (!AutoCalibrationCoordinator.WarningMessageBeforeAutoCalibration())
		        {
			        return;
                }
			    calibration.Automation.Enabled = true;
            }

			// Reflect the auto calibration switch in the UI.
			pane.AutoCalibrationCbCheck = calibration.Automation.Enabled;
		}


		private void handleToCheckAutoCalib(Object sender, EventArgs args)
		{
			pane.AutoCalibrationCbCheck = calibration.Automation.Enabled;
		}

		private void ArrangeButtonsByCheckBox()
		{
			// Calibration and De/SelectAll Buttons Configuration 

			int numOfChecked = numOfCheckedItems();
			// Select All stays usable until every module is checked; with zero modules Count is 0,
			// so it is disabled.
			pane.SelectAllButtonEnable = numOfChecked < this.calibration.Count;
			// Calibrate and Deselect All both need at least one checked module, e.g. 2 of 4
			// checked enables all three buttons.
			pane.CalibrationButtonEnable = pane.DeselectAllButtonEnable = numOfChecked > 0;
		}

		private void clickCheckBox(Object sender, ItemCheckEventArgs e)
		{
			switch ( e.NewValue )
			{ 
				case CheckState.Checked:
					calibration[e.Index].Enabled = true;
					break;

				case CheckState.Unchecked:
					calibration[e.Index].Enabled = false;
					break;

				// Indeterminate leaves the module's Enabled flag unchanged, so the counts below
				// still reflect the last definite state.
				case CheckState.Indeterminate:
					break;
					 
				default:
					break;

			}

			// the buttons should not change during calibration progressing.
			// wait for the event which will come after calibration process.
			if ( ! calibration.Calibrating)
			{
				ArrangeButtonsByCheckBox();
			}
		}


		//Executed when calibration state of an item has been changed.
		private void oneItemStatusChanged(Object sender, EventArgs args)
		{
			Refresh();

			try
			{
				calibration.ThrowRuntimeException();
			}
			catch (Agilent.BELDEREX.Nls.NlsException ex)
			{
				messenger.Notify(ex);
			}
		}
		//Executed when all processes on calibration have ended.
		private void allItemStatusChanged(Object sender, EventArgs args)
		{
			ArrangeButtons();
		}

		private void ArrangeButtons()
		{
			
			// Every control that could change the module set or settings is locked while
			// calibrating; only Abort stays usable.
			if (calibration.Calibrating)
			{
				pane.CalibrationButtonEnable = 
				pane.SelectAllButtonEnable   = 
				pane.DeselectAllButtonEnable = 
				pane.ListViewSlotsSwitch	 =
				pane.AutoCalibrationCbEnable = 
				pane.FullRangeCalibrationCbEnable = false;
				
				pane.AbortButtonEnable       = true;

				if (DoChangeStateUnderProcess != null) {DoChangeStateUnderProcess(this, new EventArgs());}
			}
			else
			{
				pane.AbortButtonEnable = false;
				pane.ListViewSlotsSwitch = true;
				// The full-range checkbox is rebuilt from the current selection after a run, since
				// it was forced off during calibration.
				arrangeFullRangeCb();
				pane.AutoCalibrationCbEnable = true;
				
				ArrangeButtonsByCheckBox();
				if (DoChangeStateOutOfProcess != null) {DoChangeStateOutOfProcess(this, new EventArgs());}
			}
		}
		//Arranges the full range calibration checkbox.
		private void listIndexChanged(Object sender, ProfileSelectedIndexEventArgs e)
		{
			// Repeated notifications for the same index are ignored so the checkbox state is not
			// reset needlessly.
			if (currentSelected != e.Index)
			{
				currentSelected = e.Index;
				arrangeFullRangeCb();
			}
		}

		private void arrangeFullRangeCb()
		{
			// The checkbox is enabled only when a module is selected and that module supports
			// extended range; otherwise it is cleared as well as disabled.
			if ((currentSelected > -1) && (calibration[currentSelected].Extendable))
			{
				pane.FullRangeCalibrationCbEnable = true;
				pane.FullRangeCalibrationCbCheck = calibration[currentSelected].Extended;
			}
			else
			{
				pane.FullRangeCalibrationCbEnable = false;
				pane.FullRangeCalibrationCbCheck = false;
			}
		}

		//Aborts calibration process.
		private void doAbort()
		{
			if(calibration.Calibrating)
			{
				// Abort is disabled at once because stopping takes time and Calibrating stays true
				// until the state-changed event arrives.
				pane.AbortButtonEnable = false; // this should prevent the user to request aborting twice
				{
					calibration.Abort(); // It will take some time before the process aborts.
				}
			}
		}
		//Counts the number of checked items.
		private int numOfCheckedItems()
		{
			int numChecked = 0;

			for(int i=0; i < calibration.Count; i++)
			{
				if (calibration[i].Enabled)
				{
					numChecked++;
				}
			}

			return numChecked;
		}
	}
}
