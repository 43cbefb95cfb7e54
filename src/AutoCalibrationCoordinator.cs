using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.BELDEREX.KeyControl;
using Agilent.BELDEREX.Nls;


namespace Agilent.BELDEREX.Profile {

	/// <summary>
	///  Instance which component calls perform_calib_at_meas_end
	/// </summary>
	public class AutoCalibrationCoordinator : SingleAutoRefHolder {
		/// <summary>
		/// Auto Calibration Switch Dialog 
		/// </summary>
		private AutoCalibrationSwitchDialog autoCalibForm;

		// S18.3.2.4: Internal registration of information
		/// <summary>
		/// Regular calibration function method
		/// </summary>
		private IRegularCalibration regularCalib;

		/// <summary>
		/// Whether the dialog is currently shown
		/// </summary>
		private volatile bool dialogInProgress;

		/// <summary>
		/// Raised when auto calibration has been disabled
		/// </summary>
		public static event EventHandler ChangedAutoCalibrationEnable;

		/// <summary>
		/// o Timing access control constructor for calibration
		/// </summary>
		/// <param name="argRegularCalib">Timing setting calibration for calibration</param>
		public AutoCalibrationCoordinator(IRegularCalibration argRegularCalib)
			: base(argRegularCalib)
		{
			// S18.3.2.3-(2): Parameter evaluation
			if (argRegularCalib == null) {
				// The base constructor runs before this check, so it is handed null first.
				throw new System.ArgumentNullException();
			}
			// S18.3.2.6 Internal registration
			this.regularCalib = argRegularCalib;

			// The dialog is made once here and reused on every ShowGuiAsModal call. It is released
			// only in Dispose.
			this.autoCalibForm = new AutoCalibrationSwitchDialog();
			try {
				// S18.3.2.7: Event registration
				this.autoCalibForm.ClickedYes += new System.EventHandler(this.yesSelected);
				this.autoCalibForm.ClickedNo += new System.EventHandler(this.noSelected);
				this.autoCalibForm.Visible = false;
			}
			catch {
				this.autoCalibForm.Dispose();
				throw;
			}
			// S18.3.2.3- (1): Variable initialization
			this.dialogInProgress = false;
		}

		/// <summary>
		/// Stipulated individual status of dialog
		/// </summary>
		public bool DialogInProgress{
			get{
				return this.dialogInProgress;
			}
		}

		internal static bool WarningMessageBeforeAutoCalibration() {
			return AutoCalibrationSwitchDialog.WarningMessageBeforeCalibration(true);
		}
		internal static bool WarningMessageBeforeCalibration() {
			return AutoCalibrationSwitchDialog.WarningMessageBeforeCalibration(false);
		}
		/// <summary>
		/// Display dialog as modal
		/// </summary>
		public void ShowGuiAsModal(){
			// The flag is set before ShowDialog blocks, so other threads reading DialogInProgress
			// see true for the whole time the dialog is open. Because the field is volatile, those
			// reads are not cached.
			this.dialogInProgress = true;

			try {
				this.autoCalibForm.ShowDialog();

			} finally {
				// S18.3.2.8-5: Change Dialog status
				this.dialogInProgress = false;
			}
		}

		/// <summary>
		/// Closes and releases the dialog
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing){
				this.autoCalibForm.Close();
				this.autoCalibForm.Dispose();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Yes event
		/// </summary>
		private void yesSelected(object sender, System.EventArgs e) {
			// Calibration resumes only if the user confirms the warning. Otherwise the dialog
			// stays visible.
			if(AutoCalibrationCoordinator.WarningMessageBeforeAutoCalibration()){
				this.regularCalib.Resume();
				this.autoCalibForm.Visible = false;
			}
		}

		/// <summary>
		/// No event
		/// </summary>
		private void noSelected(object sender, System.EventArgs e) {
			// Declining turns regular calibration off. Listeners to the static event are told
			// after the dialog is hidden.
			this.regularCalib.Enabled = false;
			this.autoCalibForm.Visible = false;

			// The static event is raised with this instance as sender, so subscribers outlive each
			// coordinator and must unsubscribe themselves.
			if( ChangedAutoCalibrationEnable != null ) {
					ChangedAutoCalibrationEnable(this, new EventArgs());
			}
		}

		/// <summary>
		/// Terminated with Apply Event
		/// </summary>
		private void onlineConfigUI_CloseWithApply(object sender, System.EventArgs e) {
			this.autoCalibForm.Visible = false;
		}
		/// <summary>
		/// Terminated with Discard Event
		/// </summary>
		private void onlineConfigUI_CloseWithDiscard(object sender, System.EventArgs e) {
			this.autoCalibForm.Visible = false;
		}
	}
}
