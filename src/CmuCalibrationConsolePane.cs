/*
 * Keeps the pane's controls in step with a calibration run, including calls arriving off the UI
 * thread. Every control update goes through a delegate field. Before a window handle exists, that
 * field points at a method that sets the control directly. Once the handle is created, it points
 * at a wrapper that uses Control.Invoke to run the same setter on the control's thread, and handle
 * destruction swaps it back. OperatePanes and StartAbort are the entry points that drive these
 * updates. Localized texts are loaded once in the constructor.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile {
	/// <summary>
	/// Summary description for CmuCalibrationConsolePane.
	/// </summary>
	public partial class CmuCalibrationConsolePane : System.Windows.Forms.UserControl {
		/// <summary>
		/// These stay empty until InitializeMessageString fills them from the message catalog
		/// during construction.
		/// </summary>
		private string messageButtonMeasure = String.Empty;
		private string messageButtonAbort = String.Empty;
		private string messageUnderMeasure = String.Empty;
		private string messageUnderAborting = String.Empty;
				 

		/// <summary>
		/// InitializeComponent must run first so the controls exist. The delegates start as direct
		/// setters because no handle exists yet.
		/// </summary>
		public CmuCalibrationConsolePane() {
		InitializeComponent();
			InitializeMessageString();

			enableControl = new ControlBoolTypeMethod(EnableControlOperation);
			checkCb = new ControlBoolTypeMethod(CheckCbOperation);
			
			showControl = new ControlBoolTypeMethod(showControlOperation);
			textForMeasure = new ControlBoolTypeMethod(textForMeasureOperation);
			
			displayMessagePrompt = new ControlStringTypeMethod(displayMessageOperation);
		}


		/// <summary>
		/// Write-only, and routed through DisplayMessage, so a null title shows as empty text and
		/// the update is marshaled once the handle exists.
		/// </summary>
		public string Title {
			set {
				DisplayMessage(this.labelTitle, value);
			}
		}

		/// <summary>
		/// This hides the base Enabled property. Reads and writes go to the inner panel, which
		/// greys out all child controls while the UserControl's own Enabled is left untouched.
		/// </summary>
		public bool Enabled {
			get {
				return this.panelConsole.Enabled; 
			}
			set {
				this.panelConsole.Enabled = value; 
			}
		}



		/// <summary>
		/// Called from CmuCalibrationController.
		/// </summary>
		/// <param name="inProgress"></param>
		/// <param name="applicable"></param>
		/// <param name="applied"></param>
		public void OperatePanes(bool inProgress, bool applicable, bool applied) {
			// in progress, external state change event came.
			if ( inProgress == true ) {
				// During a run the button shows the abort text and stays enabled, so it can
				// request an abort. The check box is disabled so the applied state cannot be
				// toggled mid-run.
				DisplayMessage(labelUnderMeasure, messageUnderMeasure);
				TextForMeasure(this.buttonMeasure, false);
				EnableByMarshalingIfSo(this.cbApply, false);

			} else {
				// When not in progress, the message is cleared and the button is re-enabled,
				// because StartAbort may have disabled it. The check mark then follows applied,
				// and the title and check box are enabled only when applicable is true.
				DisplayMessage(labelUnderMeasure, String.Empty);
				TextForMeasure(this.buttonMeasure, true);
				EnableByMarshalingIfSo(this.buttonMeasure, true);
				CheckIn(this.cbApply, applied);
				EnableByMarshalingIfSo(labelTitle, applicable);
				EnableByMarshalingIfSo(this.cbApply, applicable);
			}
		}


		/// <summary>
		/// Disabling the button blocks a second abort request. The next OperatePanes call with
		/// inProgress false enables it again.
		/// </summary>
		public void StartAbort() {
			DisplayMessage(this.labelUnderMeasure, messageUnderAborting);
			EnableByMarshalingIfSo(this.buttonMeasure, false);
		}


		/// <summary>
		/// Styling traits are applied after the base load, overriding the designer's fonts and
		/// colors.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);
			FieldSetTraits traits = new FieldSetTraits();
			traits.ApplyTo(this.panelConsole);
			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo(this.buttonMeasure);
			FieldLabelTraits labelTraits = new FieldLabelTraits();
			labelTraits.ApplyTo(this.labelUnderMeasure);
			labelTraits.ApplyTo(this.labelTitle);
		}


		/// <summary>
		/// From here on every update goes through Invoke. Invoke blocks the caller until the UI
		/// thread has run the setter.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated (e);
			
			enableControl = new ControlBoolTypeMethod(InvokeEnableControlOperation);
			checkCb = new ControlBoolTypeMethod(InvokeCheckCbOperation);

			showControl = new ControlBoolTypeMethod(showControlInvoke);
			textForMeasure = new ControlBoolTypeMethod(textForMeasureInvoke);

			displayMessagePrompt = new ControlStringTypeMethod(InvokeDisplayMessageOperation);
		}


		/// <summary>
		/// Invoke needs a live handle, so once the handle is gone updates revert to setting the
		/// controls directly.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed (e);
			enableControl = new ControlBoolTypeMethod(EnableControlOperation);
			checkCb = new ControlBoolTypeMethod(CheckCbOperation);	

			showControl = new ControlBoolTypeMethod(showControlOperation);
			textForMeasure = new ControlBoolTypeMethod(textForMeasureOperation);

			displayMessagePrompt = new ControlStringTypeMethod(displayMessageOperation);
		}


		void CheckIn(Control ctl, bool val) {
			checkCb(ctl, val);
		}


		/// <summary>
		/// The cast assumes a CheckBox; any other control raises InvalidCastException.
		/// </summary>
		void CheckCbOperation(Control ctl, bool val) {
			((CheckBox)ctl).Checked = val;
		}


		void InvokeCheckCbOperation(Control ctl, bool val) {
			ControlBoolTypeMethod m = new ControlBoolTypeMethod(CheckCbOperation);
			this.Invoke(m, new object[] {ctl, val});
		}


		void ShowControl(Control ctl, bool val) {
			showControl(ctl, val);
		}


		void showControlOperation(Control ctl, bool val) {
			ctl.Visible = val;
		}
		

		void showControlInvoke(Control ctl, bool val) {
			ControlBoolTypeMethod m = new ControlBoolTypeMethod(showControlOperation);
			this.Invoke(m, new object[] {ctl, val});
		}
 
		
		void TextForMeasure(Control ctl, bool val) {
			textForMeasure(ctl, val);
		}

		/// <summary>
		/// For example, TextForMeasure(buttonMeasure, false) during a run shows the catalog's Abort
		/// text, and true restores the measure text.
		/// </summary>
		void textForMeasureOperation(Control ctl, bool val) {
			if (val == true) {
				ctl.Text = messageButtonMeasure;
			} else {
				ctl.Text = messageButtonAbort;
			}
		}

		
		void textForMeasureInvoke(Control ctl, bool val) {
			ControlBoolTypeMethod m = new ControlBoolTypeMethod(textForMeasureOperation);
			this.Invoke(m, new object[] {ctl, val});
		}

		
		void DisplayMessage(Control ctl, String val) {
			displayMessagePrompt(ctl, val);
		}
		
		
		/// <summary>
		/// Refresh repaints at once, so the new text appears even if the UI thread stays busy
		/// afterwards.
		/// </summary>
		void displayMessageOperation(Control ctl, String val) {
			if (val == null) {
				ctl.Text = String.Empty;
			} else {
				ctl.Text = val;
			}
			ctl.Refresh();
		}
		
		
		void InvokeDisplayMessageOperation(Control ctl, String val) {
			ControlStringTypeMethod m = new ControlStringTypeMethod(displayMessageOperation);
			this.Invoke(m, new object[] {ctl, val});
		}

		
		
		

		void EnableByMarshalingIfSo(Control ctl, bool val) {
			enableControl(ctl, val);
		}


		void EnableControlOperation(Control ctl, bool val) {
			ctl.Enabled = val;
		}


		void InvokeEnableControlOperation(Control ctl, bool val) {
			// Control-Thread executes the following code.
			ControlBoolTypeMethod m = new ControlBoolTypeMethod(EnableControlOperation);
			this.Invoke(m, new object[] {ctl, val});
		}
		
		
		
		/// <summary>
		/// Each string is looked up once by key. Later catalog changes are not picked up by an
		/// existing pane.
		/// </summary>
		void InitializeMessageString() {
			messageButtonMeasure = ProfileMessageCatalog.GetString("CmuCorrectionButtonMeasure");
			messageButtonAbort = ProfileMessageCatalog.GetString("Abort");
			messageUnderMeasure = ProfileMessageCatalog.GetString("CmuCorrectionMessageUnderMeasure");
			messageUnderAborting = ProfileMessageCatalog.GetString("CmuCorrectionMessageUnderAbort");
		}


	}
}
