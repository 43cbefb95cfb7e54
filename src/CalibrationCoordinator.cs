/*
 * Builds and wires the calibration window for one instrument: an SMU calibration controller, an
 * SMU zero-cancel controller and one CMU calibration controller per entry in the optional CMU set,
 * each bound to its pane in the shared form. Controllers report busy and idle states through
 * events that lock or unlock the close button or the non-SMU panes. Paging and close-with-apply
 * events decide when the auto-calibration switch and zero cancel are applied.
 */
using System;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
	public class CalibrationCoordinator : ICalibrationCoordinator, IDisposable {
		private CalibrationForm calibForm;
		private SmuCalibrationController smuInfo;
		private SmuZeroCancelController smuZeroCancelController;
		/// <summary>
		/// Gui の表示状態の取得／設定
		/// </summary>
		public bool GuiVisible {
			get {
				return this.calibForm.Visible;
			}
			set {
				this.calibForm.Visible = value;
			}
		}

		/// <summary>
		/// Gui のモーダル表示
		/// </summary>
		public void ShowGuiAsModal(){
			// Selects the page before ShowDialog, which blocks the caller until the form is hidden
			// or closed.
			calibForm.CalibUI.PageInSmuCalibration();
			calibForm.ShowDialog();
		}
		public void ShowSmuZeroCancelPage()
		{
			calibForm.CalibUI.PageInSmuZeroCancel();
			calibForm.ShowDialog();
		}

		// Ctor
		public CalibrationCoordinator(ICalibration argCalib, ISmuZeroCancel argZeroCancel, ICmuCalibration argCmuCalib) : this(argCalib, argZeroCancel, argCmuCalib, new CalibrationForm()){}

		/// <summary>
		/// Stays empty when no CMU calibration is supplied, so SetCmuTabs gets 0 and the loops in
		/// the constructor and Dispose do nothing; otherwise it holds argCmuCalib.Count
		/// controllers, so two entries give two CMU tabs.
		/// </summary>
		private CmuCalibrationController[] cmuInfo = new CmuCalibrationController[0]; // resized in ctor

		// Ctor
		public CalibrationCoordinator(ICalibration argCalib, ISmuZeroCancel argZeroCancel, ICmuCalibration argCmuCalib, CalibrationForm argCalibForm) {
			// Only the CMU argument may be null; the other three are required.
			if (null == argCalib || null == argZeroCancel || null == argCalibForm){
				throw new System.ArgumentNullException();
			}

			this.calibForm = argCalibForm;
			this.calibForm.Visible = false;
			if (null != argCmuCalib){
				this.cmuInfo = new CmuCalibrationController[argCmuCalib.Count];
			}
			this.calibForm.CalibUI.SetCmuTabs(this.cmuInfo.Length);
			this.calibForm.CalibUI.PagedInSmuCalibration  += new EventHandler(this.HandlePagingInSmuCalibration);
			this.calibForm.CalibUI.PagedOutSmuCalibration += new EventHandler(this.HandlePagingOutSmuCalibration);
			this.calibForm.CalibUI.PagedInSmuZeroCancel += new EventHandler(this.HandlePagingInSmuZeroCancel);
			this.calibForm.CalibUI.PagedOutSmuZeroCancel += new EventHandler(this.HandlePagingOutSmuZeroCancel);
			this.smuZeroCancelController = new SmuZeroCancelController(argZeroCancel, this.calibForm.CalibUI.SmuZeroCancelPane);
			this.smuZeroCancelController.DoChangeStateOutOfProcess +=
				new EventHandler(this.calibForm.CalibUI.EnableCloseButton);
			this.smuZeroCancelController.DoChangeStateUnderProcess +=
				new EventHandler(this.calibForm.CalibUI.DisableCloseButton);

			// App が InstrumentationState を書き換えられる区間を制限するため，ここで Instrumentation へアクセスする．
			try {
				// If any controller in this block fails to build, the form is disposed and the
				// exception rethrown.
				this.smuInfo = new SmuCalibrationController(this.calibForm.CalibUI.SmuCalibPane, argCalib);
				this.smuInfo.DoChangeStateOutOfProcess +=
					new EventHandler(this.calibForm.CalibUI.EnableCloseButton);
				// While SMU calibration is running, the non-SMU panes are disabled, whereas the
				// zero-cancel and CMU controllers only disable the close button.
				this.smuInfo.DoChangeStateUnderProcess +=
					new EventHandler(this.calibForm.CalibUI.DisableNotSmuPane);
				for (int idx = 0; idx < this.cmuInfo.Length; idx++){
					this.cmuInfo[idx] = new CmuCalibrationController(this.calibForm.CalibUI.GetCmuCalibrationPane(idx), argCmuCalib[idx]);
					this.cmuInfo[idx].DoChangeStateOutOfProcess +=
						new EventHandler(this.calibForm.CalibUI.EnableCloseButton);
					this.cmuInfo[idx].DoChangeStateUnderProcess +=
						new EventHandler(this.calibForm.CalibUI.DisableCloseButton);
				}
			}
			catch {
				this.calibForm.Dispose();
				throw;
			}
			// Subscribed last, so close-with-apply is only wired once every controller has been
			// built.
			this.calibForm.CalibUI.CloseWithApply += new EventHandler(this.uiCloseWithApply);
		}
		/// <summary>
		/// 資源の解放
		/// </summary>
		public void Dispose() {
			// The form is closed and disposed before the controllers whose panes it hosts.
			this.calibForm.Close();
			this.calibForm.Dispose();
			this.smuInfo.Dispose();
			for (int idx = 0; idx < this.cmuInfo.Length; idx++){
				this.cmuInfo[idx].Dispose();
			}
			this.cmuInfo = null;
		}
		/// <summary>
		/// acceptableオペレーションの操作可／不可の設定
		/// </summary>
		public void SetOperability(bool operable) {
			this.calibForm.CalibUI.SetOperability(operable);
		}
		/// <summary>
		/// Accuracy Noteの表示／非表示の設定
		/// </summary>
		public void SetNoteVisibility(bool visible) {
			this.calibForm.CalibUI.SetNoteVisibility(visible);
		}

		public void SetIndicator(Agilent.BELDEREX.GuiModels.Applications.ISmuZeroCancelIndicator indicator)
		{
			this.smuZeroCancelController.SetIndicator(indicator);
		}

		/// <summary>
		/// Paging in applies the auto-calibration switch and paging out defers it; close-with-apply
		/// applies it separately.
		/// </summary>
		private void HandlePagingInSmuCalibration(object sender, EventArgs e){
			this.smuInfo.ApplyAutoCalibrationSwitch();
		}
		private void HandlePagingOutSmuCalibration(object sender, EventArgs e){
			this.smuInfo.DeferAutoCalibrationSwitch();
		}
		private void HandlePagingInSmuZeroCancel(object sender, EventArgs e)
		{
			this.smuZeroCancelController.UpdateUI();
		}
		private void HandlePagingOutSmuZeroCancel(object sender, EventArgs e)
		{
			this.smuZeroCancelController.ApplyZeroCancel();
		}
		private void uiCloseWithApply(object sender, EventArgs e){
			// Applies both the auto-calibration switch and zero cancel before hiding, so a modal
			// ShowDialog returns only after both are applied.
			this.smuInfo.ApplyAutoCalibrationSwitch();
			this.smuZeroCancelController.ApplyZeroCancel();
			this.calibForm.Visible = false;
		}
	}
}
