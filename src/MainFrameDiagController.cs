/*
 * Connects a diagnosis UI to an IMainFrameDiagnosis model. The UI's DoDiag event copies the
 * checkbox states into the model, clears the results and then walks the enabled items in a fixed
 * order. For each item it registers a handler with the UI's prompter and calls Prompt. Blocking
 * items run Diagnose in their handler. Non-blocking items show a test (LCD colors, front keys,
 * LEDs) and record the user's Passed or Failed answer through Confirm. Result changes from the
 * model arrive through an AsyncEvent and rebuild the UI's item list. NlsExceptions are reported
 * through the messenger, which SetMessenger can replace.
 */
using System;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	public class MainFrameDiagController : SingleAutoRefHolder, IMessaging
	{
		/// <summary>
		/// Both arguments are required. diagUI must also be a WinForms Control, because the direct
		/// cast for the message dialog throws if it is not.
		/// </summary>
		public MainFrameDiagController(IMainFrameDiagCoordinatorUI diagUI, IMainFrameDiagnosis diag)
			: base(diag)
		{
			if (null == diagUI || null == diag)
				throw new ArgumentNullException();

			this.diagUI = diagUI;
			this.diagUI.DoDiag += this.StartDiagnosis;
			this.diag = diag;
			// The wrapper's Asserted event calls UpdateDiagUI, so each result change in the model
			// refreshes the displayed list.
			this.resultUpdated = new AsyncEvent(diag.ResultUpdated);
			this.resultUpdated.Asserted += this.UpdateDiagUI;
			this.indicator = new Indicator(this.diagUI as System.Windows.Forms.Control);
			this.messenger = new MessageDialog((System.Windows.Forms.Control)this.diagUI);
			
			// Runs last because it reads diag and diagUI, which must already be set.
			InitializeDiagUI();
		}

		// IMessaging implementation
		public void SetMessenger(IMessenger messenger) { this.messenger = messenger; }

		//
		// Component's interface
		//
		protected override void Dispose(bool disposing)
		{
			// The indicator and the event wrapper are released only on explicit disposal; the base
			// class is disposed afterwards in both cases.
			if (disposing)
			{
				this.indicator.Dispose();
				this.resultUpdated.Dispose();
			}

			base.Dispose(disposing);
		}

		//
		// Diagnosis's interface
		//
		private static readonly int diagLcdOperationTimeoutSeconds = 30;

		private void StartDiagnosis(object sender, EventArgs e)
		{
			// assert True when checked and False when unchecked
			IMainFrameDiagItemSet items = diagUI.GetItems();			
			// UI item i maps to diag[i] by index, so both lists must keep the same order.
			for(int i=0; i<items.Count; i++)
				diag[i].Enabled = items[i].Enable;

			diag.ClearResults();

			NavigateDiagnosis();
		}

		/// <summary>
		/// Prompt returns the user's response synchronously, so the enabled items are prompted one
		/// after another in this order.
		/// </summary>
		private void NavigateDiagnosis()
		{
			if (diag.TriggerIO.Enabled)
				PromptTriggerIODiag();
			if (diag.DigitalIO.Enabled)
				PromptDigitalIODiag();
			if (diag.TouchPanel.Enabled)
				PromptTouchPanelDiag();
			if (diag.Lcd.Enabled)
				PromptLcdDiag();
			if (diag.InterlockOpen.Enabled)
				PromptInterlockOpenDiag();
			if (diag.InterlockClose.Enabled)
				PromptInterlockCloseDiag();
			if (diag.HighVoltageLed.Enabled)
				PromptHighVoltageLedDiag();
			if (diag.MeasurementLed.Enabled)
				PromptMeasurementLedDiag();
			if (diag.Keys.Enabled)
				PromptKeysDiag();
		}

		/// <summary>
		/// For a blocking item the handler runs Diagnose and the Prompt response is ignored; the
		/// result comes from the model itself.
		/// </summary>
		private void PromptTriggerIODiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagTriggerIO), // handler
				true); // blocking
				
			// event promotion
			diagUI.Prompter.Prompt(
				diag.TriggerIO.Target.ToString(),
				ProfileMessageCatalog.GetString("MainFrameDiagItemTriggerIo")
				);
		}

		/// <summary>
		/// Only NlsException is caught and shown through the messenger; any other exception
		/// propagates to the prompter.
		/// </summary>
		private void DiagTriggerIO()
		{
			try
			{
				diag.TriggerIO.Diagnose();
			}
			catch(Agilent.BELDEREX.Nls.NlsException e)
			{
				messenger.Notify(e);
			}
		}

		private void PromptDigitalIODiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagDigitalIO), // handler
				true); // blocking
				
			// event promotion
			diagUI.Prompter.Prompt(
				diag.DigitalIO.Target.ToString(),
				ProfileMessageCatalog.GetString("MainFrameDiagItemDigitalIo")
				);
		}

		private void DiagDigitalIO()
		{
			try
			{
				diag.DigitalIO.Diagnose();
			}
			catch(Agilent.BELDEREX.Nls.NlsException e)
			{
				messenger.Notify(e);
			}
		}

		/// <summary>
		/// The handler does nothing here, so the user judges the panel. Passed or Failed is
		/// confirmed; any other response leaves the item unconfirmed.
		/// </summary>
		private void PromptTouchPanelDiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagTouchPanel), // handler
				false); // non blocking
				
			// event promotion
			switch(diagUI.Prompter.Prompt(
				diag.TouchPanel.Target.ToString(),
				ProfileMessageCatalog.GetString("MainFrameDiagItemTouchPanel")
				))
			{
				case MainFrameDiagResponse.Passed: diag.TouchPanel.Confirm(true);	break;
				case MainFrameDiagResponse.Failed: diag.TouchPanel.Confirm(false);	break;
				default: break;
			}
		}

		private void DiagTouchPanel()
		{}

		/// <summary>
		/// The prompt text is formatted with the timeout in seconds, so the message shows the same
		/// 30 seconds that the color test runs.
		/// </summary>
		private void PromptLcdDiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagLcd), // handler
				false); // non blocking
				
			// event promotion
			switch(diagUI.Prompter.Prompt(
				diag.Lcd.Target.ToString(),
				string.Format(ProfileMessageCatalog.GetString("MainFrameDiagItemLcd"),
				diagLcdOperationTimeoutSeconds)
				))
			{
				case MainFrameDiagResponse.Passed: diag.Lcd.Confirm(true);	break;
				case MainFrameDiagResponse.Failed: diag.Lcd.Confirm(false);	break;
				default: break;
			}
		}

		private void DiagLcd()
		{
			// Shows five full-screen colors within a 30-second TimeSpan. The form is disposed even
			// if ShowTestScreen throws.
			ColorTestForm test = new ColorTestForm(
				new System.Drawing.Color[5]{System.Drawing.Color.White, System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue},
				new System.TimeSpan(0, 0, diagLcdOperationTimeoutSeconds)
				);
			
			try
			{
				test.ShowTestScreen();
			}
			finally
			{
				test.Dispose();
			}
		}

		private void PromptInterlockOpenDiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagInterlockOpen), // handler
				true); // blocking
				
			// event promotion
			diagUI.Prompter.Prompt(
				diag.InterlockOpen.Target.ToString(),
				ProfileMessageCatalog.GetString("MainFrameDiagItemInterlockOpen")
				);
		}

		private void DiagInterlockOpen()
		{
			try
			{
				diag.InterlockOpen.Diagnose();
			}
			catch(Agilent.BELDEREX.Nls.NlsException e)
			{
				messenger.Notify(e);
			}
		}

		private void PromptInterlockCloseDiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagInterlockClose), // handler
				true); // blocking
				
			// event promotion
			diagUI.Prompter.Prompt(
				diag.InterlockClose.Target.ToString(),
				ProfileMessageCatalog.GetString("MainFrameDiagItemInterlockClose")
				);
		}

		private void DiagInterlockClose()
		{
			try
			{
				diag.InterlockClose.Diagnose();
			}
			catch(Agilent.BELDEREX.Nls.NlsException e)
			{
				messenger.Notify(e);
			}
		}

		private void PromptHighVoltageLedDiag()
		{
			// Unlike the other non-blocking items, every response except Passed confirms false, so
			// a cancelled prompt counts as a failure.
			try
			{
				// diag null request
				diagUI.Prompter.SetDiagMethod(	
					new System.Windows.Forms.MethodInvoker(this.DiagHighVoltageLed), // handler
					false); // non blocking
					
				// event promotion
				switch(diagUI.Prompter.Prompt(
					diag.HighVoltageLed.Target.ToString(),
					ProfileMessageCatalog.GetString("MainFrameDiagItemHighVoltageLed")
					))
				{
					case MainFrameDiagResponse.Passed: diag.HighVoltageLed.Confirm(true);	break;
					// Failed falls through to the default case.
					case MainFrameDiagResponse.Failed:
					default: diag.HighVoltageLed.Confirm(false);	break;
				}
			}
			catch(Agilent.BELDEREX.Nls.NlsException e)
			{
				messenger.Notify(e);
			}
		}

		private void DiagHighVoltageLed()
		{
			diag.HighVoltageLed.Blink();
		}

		private void PromptMeasurementLedDiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagMeasurementLed), // handler
				false); // non blocking
			
			// The finally block clears the measurement indicator that DiagMeasurementLed switched
			// on, so the LED does not stay lit when Prompt throws.
			try
			{
				// event promotion
				switch(diagUI.Prompter.Prompt(
					diag.MeasurementLed.Target.ToString(),
					ProfileMessageCatalog.GetString("MainFrameDiagItemMesurementLed")
					))
				{
					case MainFrameDiagResponse.Passed: diag.MeasurementLed.Confirm(true);	break;
					case MainFrameDiagResponse.Failed: diag.MeasurementLed.Confirm(false);	break;
					default: break;
				}
			}
			finally
			{
				// revert Measretment indicator status
				this.indicator.AssertingMeasurement = false;
			}
		}

		private void DiagMeasurementLed()
		{
			indicator.AssertingMeasurement = true;
		}

		private void PromptKeysDiag()
		{
			// diag null request
			diagUI.Prompter.SetDiagMethod(
				new System.Windows.Forms.MethodInvoker(this.DiagKeys), // handler
				false); // non blocking
				
			//event promotion
			switch(diagUI.Prompter.Prompt(
				diag.Keys.Target.ToString(),
				ProfileMessageCatalog.GetString("MainFrameDiagItemFrontKeys")
				))
			{
				case MainFrameDiagResponse.Passed: diag.Keys.Confirm(true);	break;
				case MainFrameDiagResponse.Failed: diag.Keys.Confirm(false);	break;
				default: break;
			}
		}

		/// <summary>
		/// The modal key dialog is owned by the UI's parent form and is disposed after it closes.
		/// </summary>
		private void DiagKeys()
		{
			KeyModuleTestPane keysTestDlg = new KeyModuleTestPane();
			try
			{
				keysTestDlg.Owner = (diagUI as System.Windows.Forms.ContainerControl).ParentForm;
				keysTestDlg.ShowDialog();			
			}
			finally
			{
				keysTestDlg.Dispose();
			}
		}

		/// <summary>
		/// Adapts the AsyncEvent signature to the parameterless refresh.
		/// </summary>
		private void UpdateDiagUI(object sender, EventArgs args)
		{
			UpdateDiagUI();
		}

		//
		// Diagnosis's UI mediation
		//
		private void InitializeDiagUI()
		{
			UpdateDiagUI();
			
			try
			{
				// Used as a state probe: OfflineOperationException disables the whole UI, and any
				// other exception propagates out of the constructor.
				diag.ThrowRuntimeException();
			}
			catch(OfflineOperationException)
			{
				diagUI.Enabled = false;
			}
		}

		private void UpdateDiagUI()
		{
			// The list is rebuilt in full from each item's target, result and enabled flag, and
			// replaces the UI's items on every update.
			MainFrameDiagItemCollection collection = new MainFrameDiagItemCollection();
			
			for(int i=0; i<diag.Count;i++)
				collection.Add(new MainFrameDiagItem(diag[i].Target.ToString(), diag[i].Result.ToString(), diag[i].Enabled));
			
			diagUI.SetItems(collection);
		}

		// specifics
		private IMainFrameDiagCoordinatorUI diagUI;
		private IMainFrameDiagnosis diag;
		private AsyncEvent resultUpdated;
		private Indicator indicator;
		private IMessenger messenger;
	}
}
