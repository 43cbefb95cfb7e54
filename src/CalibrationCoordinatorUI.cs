/*
 * A user control that lays out tabbed calibration pages (SMU calibration, SMU zero cancel and one
 * or more CMU calibration pages) above a close button and a note label. Tab changes go through
 * HandlePaging, which compares the new selection with the tab remembered in tabPageCurrent and
 * raises paged-out and paged-in events. Three MethodInvoker fields hold the close-button and
 * tab-locking actions. While a window handle exists they marshal through Invoke; before the handle
 * is created or after it is destroyed they call the control methods directly.
 * GetCmuCalibrationPane returns null for any index above 0 until SetCmuTabs has been called with a
 * count above 1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile {
	public class CalibrationCoordinatorUI : System.Windows.Forms.UserControl {
		/// <summary>
		/// OnHandleCreated and OnHandleDestroyed swap these delegates. Without a handle they are
		/// direct calls, because Invoke cannot be used then. With a handle they are Invoke-wrapped
		/// calls, so the public handlers can be raised from any thread.
		/// </summary>
		private System.Windows.Forms.MethodInvoker enablingCloseButtonControl;
		private System.Windows.Forms.MethodInvoker disablingCloseButtonControl;
		private System.Windows.Forms.MethodInvoker disablingNotSmuPaneControl;

		/// <summary>
		/// Each event starts with a no-op handler, so raising it never meets a null delegate even
		/// when no one has subscribed.
		/// </summary>
		public event EventHandler PagedInSmuCalibration = new EventHandler(Fallback);
		public event EventHandler PagedOutSmuCalibration = new EventHandler(Fallback);
		public event EventHandler PagedInSmuZeroCancel = new EventHandler(Fallback);
		public event EventHandler PagedOutSmuZeroCancel = new EventHandler(Fallback);
		public event EventHandler CloseWithApply = new EventHandler(Fallback);

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabPage tabPageSmuCalibration;
		private System.Windows.Forms.TabPage tabPageCmuCalibration;
		private System.Windows.Forms.Button buttonOK;
		private SmuCalibrationPane smuCalibPane;
		private System.Windows.Forms.TabControl tabControlCalibration;
		private System.Windows.Forms.TabPage tabPageSmuZeroCancel;
		private SmuZeroCancelPane smuZeroCancelPane;

		private string cmuCalibrationCaption = string.Empty;
		/// <summary>
		/// Panes for the second and later CMU tabs. The array stays empty unless SetCmuTabs gets a
		/// count above 1, so the loops over it do nothing by default.
		/// </summary>
		private CmuCalibrationPane[] cmuCalibPaneAdditional = new CmuCalibrationPane[0];
		private CmuCalibrationPane cmuCalibPane;
		private Label noteLabel;
		/// <summary>
		/// The last tab seen by HandlePaging, used to decide which paged-out event to raise. The
		/// constructor seeds it from the designer's initial selection.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageCurrent;

		public CalibrationCoordinatorUI() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			InitializeMessageString();
			this.enablingCloseButtonControl = new MethodInvoker(this.EnableCloseButtonControl);
			this.disablingCloseButtonControl = new MethodInvoker(this.DisableCloseButtonControl);
			this.disablingNotSmuPaneControl = new MethodInvoker (this.DisableNotSmuPaneControl);

			this.tabPageCurrent = this.tabControlCalibration.SelectedTab;
		}

		public ISmuCalibrationPane SmuCalibPane {
			get { return smuCalibPane; }
		}

		public ISmuZeroCancelPane SmuZeroCancelPane {
			get { return smuZeroCancelPane; }
		}

		/// <summary>
		/// Marshals onto the UI thread when called from another thread, then enables or disables
		/// every calibration pane, including the additional CMU panes.
		/// </summary>
		public void SetOperability(bool operable) {
			if (this.InvokeRequired) {
				this.Invoke(operable ? new MethodInvoker(EnableOperations) : new MethodInvoker(DisableOperations));
				return;
			}
			if (operable) {
				EnableOperations();
				return;
			}
			DisableOperations();
		}

		public void SetNoteVisibility(bool visible) {
			if (this.InvokeRequired) {
				this.Invoke(visible ? new MethodInvoker(SetNoteVisible) : new MethodInvoker(SetNoteInvisible));
				return;
			}
			if (visible) {
				SetNoteVisible();
				return;
			}
			SetNoteInvisible();
		}

		public void PageInSmuCalibration() {
			// Selecting a tab without a handle raises no paging event (and on Mono shows the wrong page).
			if (!this.tabControlCalibration.IsHandleCreated) { IntPtr handle = this.tabControlCalibration.Handle; }
			this.tabControlCalibration.SelectedTab = this.tabPageSmuCalibration;
		}

		public void PageInSmuZeroCancel() {
			// Forces handle creation, as in PageInSmuCalibration, before selecting the zero cancel
			// tab.
			if (!this.tabControlCalibration.IsHandleCreated) { IntPtr handle = this.tabControlCalibration.Handle; }
			this.tabControlCalibration.SelectedTab = this.tabPageSmuZeroCancel;
		}

		/// <summary>
		/// Index 0 is the designer-created pane, and index n from 1 to Length maps to
		/// cmuCalibPaneAdditional[n-1]. For example, with cmuCount 3, index 2 returns the second
		/// additional pane and index 3 returns null.
		/// </summary>
		public ICmuCalibrationPane GetCmuCalibrationPane(int index) {
			if (index == 0) {
				return this.cmuCalibPane;
			}
			if (index <= this.cmuCalibPaneAdditional.Length) {
				return this.cmuCalibPaneAdditional[index-1];
			}
			return null;
		}

		/// <summary>
		/// A count below 1 removes the CMU tab, and 1 keeps the single designer tab with its plain
		/// caption. Above 1, the first tab is numbered and count-1 new tabs are appended: 3 gives
		/// captions ending " 1", " 2" and " 3".
		/// </summary>
		public void SetCmuTabs(int cmuCount) {
			if (cmuCount < 1) {
				this.tabControlCalibration.TabPages.Remove(this.tabPageCmuCalibration);
				return;
			}
			if (cmuCount > 1) {
				this.tabPageCmuCalibration.Text = this.cmuCalibrationCaption + " 1";
				this.cmuCalibPaneAdditional = new CmuCalibrationPane[cmuCount - 1];
				for (int i = 0; i < this.cmuCalibPaneAdditional.Length; i++) {
					this.cmuCalibPaneAdditional[i] = new CmuCalibrationPane();
					this.tabControlCalibration.TabPages.Add(this.CreateAdditionalCmuTabPage(i));
				}
			}
		}

		public void InvalidateSmuZCTab() {
			this.tabControlCalibration.TabPages.Remove(this.tabPageSmuZeroCancel);
		}

		/// <summary>
		/// These have event-handler signatures so they can be subscribed to other components'
		/// events. They call through the delegate fields, so the work is marshalled once a handle
		/// exists.
		/// </summary>
		public void EnableCloseButton(Object sender, EventArgs e) {
			this.enablingCloseButtonControl();
		}

		public void DisableCloseButton(Object sender, EventArgs e) {
			this.disablingCloseButtonControl();
		}

		public void DisableNotSmuPane(Object sender, EventArgs e) {
			this.disablingNotSmuPaneControl();
		}

		private TabPage CreateAdditionalCmuTabPage(int index) {
			// Index 0 is the first additional pane but the second CMU tab, hence index + 2.
			TabPage tab = new TabPage(this.cmuCalibrationCaption + " " + (index + 2).ToString());
			tab.SuspendLayout();
			tab.Controls.Add(this.cmuCalibPaneAdditional[index]);
			tab.ResumeLayout(false);
			return tab;
		}

		/// <summary>
		/// Styling is applied when the control loads, so only tab pages present at that point,
		/// including ones added earlier by SetCmuTabs, get the tab page traits.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);
			new ButtonTraits().ApplyTo(this.buttonOK);
			new TabControlTraits().ApplyTo(this.tabControlCalibration);
			TabPageTraits tabPageTraits = new TabPageTraits();
			foreach (TabPage tabPage in this.tabControlCalibration.TabPages) {
				tabPageTraits.ApplyTo(tabPage);
			}
		}

		/// <summary>
		/// From here on, the delegate fields route through Invoke, which needs this handle.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated (e);

			this.enablingCloseButtonControl = new MethodInvoker(this.InvokeEnableCloseButtonControl);
			this.disablingCloseButtonControl = new MethodInvoker(this.InvokeDisableCloseButtonControl);
			this.disablingNotSmuPaneControl  = new MethodInvoker(this.InvokeDisableNotSmuPaneControl);
		}

		/// <summary>
		/// With the handle gone, Invoke can no longer be used, so the fields fall back to direct
		/// calls.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed (e);

			this.enablingCloseButtonControl = new MethodInvoker(this.EnableCloseButtonControl);
			this.disablingCloseButtonControl = new MethodInvoker(this.DisableCloseButtonControl);
			this.disablingNotSmuPaneControl  = new MethodInvoker(this.DisableNotSmuPaneControl);
		}

		private void InvokeEnableCloseButtonControl() {
			this.Invoke (new MethodInvoker(this.EnableCloseButtonControl));
		}

		private void EnableCloseButtonControl() {
			this.buttonOK.Enabled = true;

			for (int i=0; i<this.tabControlCalibration.TabPages.Count; i++) {
				this.tabControlCalibration.TabPages[i].Enabled = true;
			}
		}

		private void InvokeDisableCloseButtonControl() {
			this.Invoke (new MethodInvoker (this.DisableCloseButtonControl));
		}

		/// <summary>
		/// Disables the close button and every tab except the selected one, which keeps the user on
		/// the current page until EnableCloseButtonControl re-enables them all.
		/// </summary>
		private void DisableCloseButtonControl() {
			this.buttonOK.Enabled = false;

			for (int i=0; i<this.tabControlCalibration.TabPages.Count; i++) {
				if (this.tabControlCalibration.SelectedIndex != i) {
					this.tabControlCalibration.TabPages[i].Enabled = false;
				}
			}
		}

		private void InvokeDisableNotSmuPaneControl() {
			this.Invoke (new MethodInvoker (this.DisableNotSmuPaneControl));
		}

		/// <summary>
		/// Unlike DisableCloseButtonControl, this keeps only the SMU calibration tab enabled,
		/// whichever tab is selected.
		/// </summary>
		private void DisableNotSmuPaneControl() {
			this.buttonOK.Enabled = false;

			for (int i=0; i<this.tabControlCalibration.TabPages.Count; i++) {
				if (this.tabPageSmuCalibration != this.tabControlCalibration.TabPages[i]) {
					this.tabControlCalibration.TabPages[i].Enabled = false;
				}
			}
		}
		
		/// <summary>
		/// Raises the paged-out event for the SMU tab being left before the paged-in event for the
		/// SMU tab entered. For example, moving from zero cancel to SMU calibration raises
		/// PagedOutSmuZeroCancel, then PagedInSmuCalibration. Moving to a CMU tab raises only a
		/// paged-out event.
		/// </summary>
		private void HandlePaging(Object sender, EventArgs e) {
			if (this.tabControlCalibration.SelectedTab == this.tabPageSmuCalibration) {
				if (this.tabPageCurrent == this.tabPageSmuZeroCancel) {
					this.PagedOutSmuZeroCancel(this, EventArgs.Empty);
				}
				this.PagedInSmuCalibration(this, EventArgs.Empty);
			}
			else if (this.tabControlCalibration.SelectedTab == this.tabPageSmuZeroCancel) {
				if (this.tabPageCurrent == this.tabPageSmuCalibration) {
					this.PagedOutSmuCalibration (this, EventArgs.Empty);
				}
				this.PagedInSmuZeroCancel (this, EventArgs.Empty);
			}
			else {
				if (this.tabPageCurrent == this.tabPageSmuCalibration) {
					this.PagedOutSmuCalibration (this, EventArgs.Empty);
				}
				else if (this.tabPageCurrent == this.tabPageSmuZeroCancel) {
					this.PagedOutSmuZeroCancel(this, EventArgs.Empty);
				}
			}
			// Recorded after the events, so the next change is compared against this selection.
			this.tabPageCurrent = this.tabControlCalibration.SelectedTab;
		}

		protected void OnCloseWithApply(EventArgs e) {
			this.CloseWithApply (this, e);
		}

		/// <summary>
		/// The close button only raises CloseWithApply; hiding or closing the window is left to
		/// subscribers.
		/// </summary>
		private void buttonOKClick(object sender, EventArgs e) {
			this.OnCloseWithApply(e);
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region メッセージ管理

		private void InitializeMessageString() {
			this.tabPageSmuCalibration.Text = ProfileMessageCatalog.GetString("CalibrationSmuCalibrationCaption");
			// The localized CMU caption is kept as the base for the numbered captions that
			// SetCmuTabs and CreateAdditionalCmuTabPage build.
			this.cmuCalibrationCaption	   = this.tabPageCmuCalibration.Text = ProfileMessageCatalog.GetString("CmuCorrectionCaption");
			this.buttonOK.Text			   = ProfileMessageCatalog.GetString("Close");
			this.noteLabel.Text			   = ProfileMessageCatalog.GetString("CalibrationNoteForUser");
		}

		#endregion

		#region 実装

		private void EnableOperations () {
			this.SetEnabled(this.smuCalibPane, true);
			this.SetEnabled(this.smuZeroCancelPane, true);
			this.SetEnabled(this.cmuCalibPane, true);
			foreach (CmuCalibrationPane pane in this.cmuCalibPaneAdditional) {
				this.SetEnabled(pane, true);
			}
		}

		private void DisableOperations () {
			this.SetEnabled(this.smuCalibPane, false);
			this.SetEnabled(this.smuZeroCancelPane, false);
			this.SetEnabled(this.cmuCalibPane, false);
			foreach (CmuCalibrationPane pane in this.cmuCalibPaneAdditional) {
				this.SetEnabled(pane, false);
			}
		}

		private void SetEnabled (Control control, bool value) {
			if (null != control) {
				control.Enabled = value;
			}
		}

		private void SetNoteVisible() {
			this.noteLabel.Visible = true;
		}

		private void SetNoteInvisible() {
			this.noteLabel.Visible = false;
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.tabControlCalibration = new System.Windows.Forms.TabControl();
			this.tabPageSmuCalibration = new System.Windows.Forms.TabPage();
			this.smuCalibPane = new SmuCalibrationPane();
			this.tabPageSmuZeroCancel = new System.Windows.Forms.TabPage();
			this.smuZeroCancelPane = new SmuZeroCancelPane();
			this.tabPageCmuCalibration = new System.Windows.Forms.TabPage();
			this.cmuCalibPane = new CmuCalibrationPane();
			this.buttonOK = new System.Windows.Forms.Button();
			this.noteLabel = new System.Windows.Forms.Label();
			this.tabControlCalibration.SuspendLayout();
			this.tabPageSmuCalibration.SuspendLayout();
			this.tabPageSmuZeroCancel.SuspendLayout();
			this.tabPageCmuCalibration.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlCalibration
			// 
			this.tabControlCalibration.Controls.Add(this.tabPageSmuCalibration);
			this.tabControlCalibration.Controls.Add(this.tabPageSmuZeroCancel);
			this.tabControlCalibration.Controls.Add(this.tabPageCmuCalibration);
			this.tabControlCalibration.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControlCalibration.Location = new System.Drawing.Point(0, 0);
			this.tabControlCalibration.Name = "tabControlCalibration";
			this.tabControlCalibration.SelectedIndex = 0;
			this.tabControlCalibration.Size = new System.Drawing.Size(640, 384);
			this.tabControlCalibration.TabIndex = 0;
			this.tabControlCalibration.SelectedIndexChanged += new EventHandler(this.HandlePaging);
			// 
			// tabPageSmuCalibration
			// 
			this.tabPageSmuCalibration.Controls.Add(this.smuCalibPane);
			this.tabPageSmuCalibration.Location = new System.Drawing.Point(4, 27);
			this.tabPageSmuCalibration.Name = "tabPageSmuCalibration";
			this.tabPageSmuCalibration.Size = new System.Drawing.Size(632, 353);
			this.tabPageSmuCalibration.TabIndex = 0;
			this.tabPageSmuCalibration.Text = "Module Self Calibration";
			this.tabPageSmuCalibration.UseVisualStyleBackColor = true;
			// 
			// smuCalibPane
			// 
			this.smuCalibPane.AbortButtonEnable = true;
			this.smuCalibPane.AutoCalibrationCbCheck = false;
			this.smuCalibPane.AutoCalibrationCbEnable = true;
			this.smuCalibPane.CalibrationButtonEnable = true;
			this.smuCalibPane.DeselectAllButtonEnable = true;
			this.smuCalibPane.FullRangeCalibrationCbCheck = false;
			this.smuCalibPane.FullRangeCalibrationCbEnable = true;
			this.smuCalibPane.ListViewSlotsSwitch = true;
			this.smuCalibPane.Location = new System.Drawing.Point(0, 0);
			this.smuCalibPane.Name = "smuCalibPane";
			this.smuCalibPane.SelectAllButtonEnable = true;
			this.smuCalibPane.Size = new System.Drawing.Size(640, 352);
			this.smuCalibPane.TabIndex = 0;
			// 
			// tabPageSmuZeroCancel
			// 
			this.tabPageSmuZeroCancel.Controls.Add(this.smuZeroCancelPane);
			this.tabPageSmuZeroCancel.Location = new System.Drawing.Point(4, 27);
			this.tabPageSmuZeroCancel.Name = "tabPageSmuZeroCancel";
			this.tabPageSmuZeroCancel.Size = new System.Drawing.Size(632, 353);
			this.tabPageSmuZeroCancel.TabIndex = 2;
			this.tabPageSmuZeroCancel.Text = "SMU Zero Cancel";
			this.tabPageSmuZeroCancel.UseVisualStyleBackColor = true;
			// 
			// smuZeroCancelPane
			// 
			this.smuZeroCancelPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.smuZeroCancelPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
			this.smuZeroCancelPane.FullRangeChecked = false;
			this.smuZeroCancelPane.FullRangeEnabled = false;
			this.smuZeroCancelPane.IntegTimeEnabled = false;
			this.smuZeroCancelPane.Location = new System.Drawing.Point(8, 8);
			this.smuZeroCancelPane.Name = "smuZeroCancelPane";
			this.smuZeroCancelPane.Size = new System.Drawing.Size(608, 352);
			this.smuZeroCancelPane.TabIndex = 0;
			// 
			// tabPageCmuCalibration
			// 
			this.tabPageCmuCalibration.Controls.Add(this.cmuCalibPane);
			this.tabPageCmuCalibration.Location = new System.Drawing.Point(4, 27);
			this.tabPageCmuCalibration.Name = "tabPageCmuCalibration";
			this.tabPageCmuCalibration.Size = new System.Drawing.Size(632, 353);
			this.tabPageCmuCalibration.TabIndex = 1;
			this.tabPageCmuCalibration.Text = "CMU Calibration";
			this.tabPageCmuCalibration.UseVisualStyleBackColor = true;
			// 
			// cmuCalibPane
			// 
			this.cmuCalibPane.Location = new System.Drawing.Point(0, 0);
			this.cmuCalibPane.Name = "cmuCalibPane";
			this.cmuCalibPane.Size = new System.Drawing.Size(640, 352);
			this.cmuCalibPane.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(496, 392);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 40);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "Close";
			this.buttonOK.Click += new System.EventHandler(this.buttonOKClick);
			// 
			// noteLabel
			// 
			this.noteLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noteLabel.Location = new System.Drawing.Point(20, 396);
			this.noteLabel.Name = "noteLabel";
			this.noteLabel.Size = new System.Drawing.Size(462, 34);
			this.noteLabel.TabIndex = 4;
			this.noteLabel.Text = "*NOTE: Performing calibration is not allowed during standby ON.";
			// 
			// CalibrationCoordinatorUI
			// 
			this.Controls.Add(this.noteLabel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControlCalibration);
			this.Name = "CalibrationCoordinatorUI";
			this.Size = new System.Drawing.Size(640, 440);
			this.tabControlCalibration.ResumeLayout(false);
			this.tabPageSmuCalibration.ResumeLayout(false);
			this.tabPageSmuZeroCancel.ResumeLayout(false);
			this.tabPageCmuCalibration.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// No-op handler used as the initial subscriber of every event.
		/// </summary>
		private static void Fallback(Object sender, EventArgs e) {
		}
	}
}
