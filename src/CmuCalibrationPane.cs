/*
 * Presents four calibration sub-panes (open, short, load and phase compensation), an Options
 * button and a notes box, and turns their clicks into typed events for a listener outside this
 * control. That listener drives state back through UnderProcess, OutOfProcess and StartAbort.
 * While one correction runs, the first two lock out the Options button and the other three
 * sub-panes and hand the running sub-pane its own state. Enabling goes through a delegate that
 * sets Enabled directly before the window handle exists and marshals through Invoke afterwards.
 * Localized text is loaded from the message catalog after the designer builds the controls, and
 * errors go through a messenger that is replaced once the control loads.
 */
namespace Agilent.BELDEREX.Profile {
using System;
using System.Resources;
using Agilent.BELDEREX.Nls;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using System.Security.Permissions;
using System.Xml.Serialization;

    public class CmuCalibrationPane : System.Windows.Forms.UserControl, ICmuCalibrationPane {
    #region Events to Expose

		/// <summary>
		/// Raised with the correction type when a sub-pane's operate button is clicked; subscribers
		/// run under a wait cursor, which is restored afterwards even if a handler throws.
		/// </summary>
		public event CmuCorrectionTypeEventHandler ClickedMeasureButton;

		/// <summary>
		/// Raised with the correction type when a sub-pane's check box is clicked; only the phase
		/// compensation check box runs its handlers under a wait cursor.
		/// </summary>
		public event CmuCorrectionTypeEventHandler ClickedCb;

		public event EventHandler ClickedOptions;

    #endregion
    #region private variables
		/// <summary>
		/// Signature shared by the direct and the Invoke-based enable routines, so enableControl
		/// can hold either one.
		/// </summary>
		private delegate void ControlBoolTypeMethod(Control ctl, bool val); //EventHandler is not used because using object is more intuitive

		/// <summary>
		/// Holds EnableControlOperation while no window handle exists and
		/// InvokeEnableControlOperation while one does; the constructor and the handle created and
		/// destroyed overrides switch it.
		/// </summary>
		private ControlBoolTypeMethod enableControl;

		/// <summary>
		/// Starts as a MessageDialog in the constructor and is replaced in OnLoad by a
		/// DefaultMessenger bound to the containing form, so notifications before load go through
		/// the first one.
		/// </summary>
		private IMessenger messenger;

		/// <summary>
		/// Warning texts at indices 0 to 3 in the order open, short, load, phase compensation;
		/// WarningBeforeMeasurement indexes them by the correction type's integer value, so that
		/// enum's values must follow the same order.
		/// </summary>
		private System.String[] messagePromptBeforeMeasure = new System.String[4]; //messages

		/// <summary>
		/// Captions in the same index order; InitializeMessageString also uses each one as the
		/// matching sub-pane's title.
		/// </summary>
		private System.String[] messageCaptionBeforeMeasure = new System.String[4]; //messages

    #endregion
        /* **************************************************************
        this code section is added by Designer
        ************************************************************** */
        #region コンストラクタ
        public CmuCalibrationPane() {
            //
            // 設計に必要です。
            //
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to the sub-panes, banner, button
            // and notes box that InitializeComponent creates.
            InitializeMessageString();
            //手動で追加
            messenger = new MessageDialog(); // let it be, because there is no parent form.
            // Each sub-pane's operate button and check box are routed to a handler that tags the
            // click with that pane's correction type.
            OpenCorrPane.ClickedOperateButton += new System.EventHandler(buttonOpenCorrClick);
            ShortCorrPane.ClickedOperateButton += new System.EventHandler(buttonShortCorrClick);
            LoadCorrPane.ClickedOperateButton += new System.EventHandler(buttonLoadCorrClick);
            PhaseCompenPane.ClickedOperateButton += new System.EventHandler(buttonPhaseCompenClick);
            OpenCorrPane.ClickedCb += new System.EventHandler(cbOpenCorrClick);
            ShortCorrPane.ClickedCb += new System.EventHandler(cbShortCorrClick);
            LoadCorrPane.ClickedCb += new System.EventHandler(cbLoadCorrClick);
            PhaseCompenPane.ClickedCb += new System.EventHandler(cbPhaseCompenClick);
            //I do this instead of OnHandleCreated and OnHandleDestoried
            enableControl = new ControlBoolTypeMethod(EnableControlOperation);
        }
        #endregion
        #region ICmuCalibrationPane メンバ
        /// <summary>
        /// Reads and writes the inner panel's Enabled rather than this control's own, so the
        /// banner, which sits outside the panel, is left as it is.
        /// </summary>
        public bool Enabled {
            get { return panelCmuCorr.Enabled; }
            set { panelCmuCorr.Enabled = value; }
        }

        /// <summary>
        /// False while a correction is in progress, because operatePanes disables the Options
        /// button for that time.
        /// </summary>
        public bool OptionButtonEnabled {
            get { return buttonOptions.Enabled; }
        }

        /// <summary>
        /// Marks the given correction as running: the Options button and the other three sub-panes
        /// are disabled, and the pane for ty gets inProgress true.
        /// </summary>
        public void UnderProcess(CmuCorrectionType ty) {
		    operatePanes(true, ty, false, false);
        }

        /// <summary>
        /// Ends the running state: the Options button and the other sub-panes are re-enabled, and
        /// the pane for ty receives the applicable and applied flags.
        /// </summary>
        public void OutOfProcess(CmuCorrectionType ty, bool applicable, bool applied) {
            operatePanes(false, ty, applicable, applied);
        }

        /// <summary>
        /// Forwards to the sub-pane for ty; a value outside the four cases does nothing.
        /// </summary>
        public void StartAbort(CmuCorrectionType ty) {
            switch (ty) {
                case CmuCorrectionType.Open:
                    OpenCorrPane.StartAbort();
                    break;
                case CmuCorrectionType.Short:
                    ShortCorrPane.StartAbort();
                    break;
                case CmuCorrectionType.Load:
                    LoadCorrPane.StartAbort();
                    break;
                case CmuCorrectionType.PhaseCompen:
                    PhaseCompenPane.StartAbort();
                    break;
            }
        }

		/// <summary>
		/// Shows a modal OK/Cancel box with the type's warning and caption and returns true only
		/// for OK, so Cancel or closing the box gives false. A type whose integer value is outside
		/// 0 to 3 makes the array index throw.
		/// </summary>
		public bool WarningBeforeMeasurement(CmuCorrectionType ty) {
            DialogResult result;

            //With out modal dialog box, the message box opens while the cursor is set wait.
            result = MessageBox.Show(
                            messagePromptBeforeMeasure[(int)ty],
                            messageCaptionBeforeMeasure[(int)ty],
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);

            if (result == System.Windows.Forms.DialogResult.OK) {
                return true;
            }
            return false;
        }


		/// <summary>
		/// Both overloads pass straight to whichever messenger is current, the constructor's or the
		/// one OnLoad installs.
		/// </summary>
		public void Notify(NlsException e) {
            messenger.Notify(e);
        }

		public void Notify(Exception e) {
            messenger.Notify(e);
        }

        #endregion
        /// <summary>
        /// The pane matching ty gets the full state through OperatePanes, while the other three
        /// only have Enabled set to the opposite of inProgress. For example UnderProcess(Short)
        /// disables Options, Open, Load and PhaseCompen and calls ShortCorrPane.OperatePanes(true,
        /// false, false). A type outside the four cases only toggles Options.
        /// </summary>
        private void operatePanes(bool inProgress, CmuCorrectionType ty, bool applicable, bool applied) {
			EnableByMarshalingIfSo(buttonOptions, !inProgress);
			switch (ty) {
				case CmuCorrectionType.Open:
					OpenCorrPane.OperatePanes(inProgress, applicable, applied);
					EnableByMarshalingIfSo(ShortCorrPane, !inProgress);
					EnableByMarshalingIfSo(LoadCorrPane, !inProgress);
					EnableByMarshalingIfSo(PhaseCompenPane, !inProgress);
					break;
				case CmuCorrectionType.Short:
					EnableByMarshalingIfSo(OpenCorrPane, !inProgress);
					ShortCorrPane.OperatePanes(inProgress, applicable, applied);
					EnableByMarshalingIfSo(LoadCorrPane, !inProgress);
					EnableByMarshalingIfSo(PhaseCompenPane, !inProgress);
					break;
				case CmuCorrectionType.Load:
					EnableByMarshalingIfSo(OpenCorrPane, !inProgress);
					EnableByMarshalingIfSo(ShortCorrPane, !inProgress);
					LoadCorrPane.OperatePanes(inProgress, applicable, applied);
					EnableByMarshalingIfSo(PhaseCompenPane, !inProgress);
					break;
				case CmuCorrectionType.PhaseCompen:
					EnableByMarshalingIfSo(OpenCorrPane, !inProgress);
					EnableByMarshalingIfSo(ShortCorrPane, !inProgress);
					EnableByMarshalingIfSo(LoadCorrPane, !inProgress);
					PhaseCompenPane.OperatePanes(inProgress, applicable, applied);
					break;
			}												
		}

    #region Form呼出し (この部分は Designer で作成されたコードではありません。)
        /// <summary>
        /// Applies the shared field set, button and banner styles, then swaps in a messenger tied
        /// to the form found through FindForm.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad (e);
			// 見映え設定
			FieldSetTraits fieldSet = new FieldSetTraits();
            fieldSet.ApplyTo(panelCmuCorr);
            ButtonTraits button = new ButtonTraits();
            button.ApplyTo(buttonOptions);
            BannerTraits banner = new BannerTraits();
            banner.ApplyTo(bannerCmuCorr);

			// handleができてからmessengerを作るのが正しい流れ。
			// もちろんMessageBoffだから動くという前提は存在する。
			messenger = new DefaultMessenger(this.FindForm(), true);
        }

        /// <summary>
        /// Once a handle exists, enabling is marshalled through Invoke, so calls made from other
        /// threads reach the controls on the thread that owns them.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated (e);
			enableControl = new ControlBoolTypeMethod(InvokeEnableControlOperation);
        }

        /// <summary>
        /// Without a handle Invoke cannot run, so enabling falls back to setting the property
        /// directly.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed (e);
			enableControl = new ControlBoolTypeMethod(EnableControlOperation);
        }
    #endregion
    // ***** private 部 ****************************************************************************
        private void onClickedMeasurementButton(CmuCorrectionType ty) {
            // With no subscribers the cursor is left untouched. Otherwise the wait cursor shows
            // while the handlers run synchronously, and the previous cursor comes back in finally.
            if (ClickedMeasureButton != null) {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try {
                    ClickedMeasureButton(this, new CmuCorrectionTypeEventArgs(ty));
                } finally {
                    Cursor.Current = currentCursor;
                }
            }
        }

        private void buttonOpenCorrClick(object sender, System.EventArgs e) {
            onClickedMeasurementButton(CmuCorrectionType.Open);
        }

        private void buttonShortCorrClick(object sender, System.EventArgs e) {
            onClickedMeasurementButton(CmuCorrectionType.Short);
        }

        private void buttonLoadCorrClick(object sender, System.EventArgs e) {
            onClickedMeasurementButton(CmuCorrectionType.Load);
        }

        private void buttonPhaseCompenClick(object sender, System.EventArgs e) {
            onClickedMeasurementButton(CmuCorrectionType.PhaseCompen);
        }

        /// <summary>
        /// No wait cursor here; the phase compensation check box handler adds one around this call.
        /// </summary>
        private void onClickedCb(CmuCorrectionType ty) {
            if (ClickedCb != null) {
               ClickedCb(this, new CmuCorrectionTypeEventArgs(ty));
            }
        }

        private void cbOpenCorrClick(object sender, System.EventArgs e) {
            onClickedCb(CmuCorrectionType.Open);
        }

        private void cbShortCorrClick(object sender, System.EventArgs e) {
            onClickedCb(CmuCorrectionType.Short);
        }

        private void cbLoadCorrClick(object sender, System.EventArgs e) {
            onClickedCb(CmuCorrectionType.Load);
        }

        private void cbPhaseCompenClick(object sender, System.EventArgs e) {
            // Unlike the other check box handlers, this one shows the wait cursor, even when
            // ClickedCb has no subscribers.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
                onClickedCb(CmuCorrectionType.PhaseCompen);
            } finally {
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Wired to the Options button in InitializeComponent; it passes the button's EventArgs on
        /// with this control as sender.
        /// </summary>
        private void buttonOptionsClick(object sender, System.EventArgs e) {
            if (ClickedOptions != null) {
                ClickedOptions(this, e);
            }
        }

        #region utility method for the thread safe control
        /// <summary>
        /// Goes through whichever routine enableControl currently holds, so callers need not know
        /// whether a handle exists.
        /// </summary>
        private void EnableByMarshalingIfSo(Control ctl, bool val) {
            enableControl(ctl, val);
        }
        private void EnableControlOperation(Control ctl, bool val) {
            ctl.Enabled = val;
        }
        private void InvokeEnableControlOperation(Control ctl, bool val) {
            // Invoke blocks until EnableControlOperation has run on the thread that owns this
            // control's handle.
            Invoke(new ControlBoolTypeMethod(EnableControlOperation), new Object[] {ctl, val});
        }
        #endregion

    /* **************************************************************
    this code section is added by Designer
    ************************************************************** */
        #region Designer コードで使われているメソッド と プライベート フィールド

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the four sub-panes, the notes box and the Options button; its Enabled is what the
		/// public Enabled property exposes.
		/// </summary>
		private System.Windows.Forms.Panel panelCmuCorr;

		private System.Windows.Forms.Button buttonOptions;

		private System.Windows.Forms.Label bannerCmuCorr;

		/// <summary>
		/// The sub-panes are laid out top to bottom as phase compensation, open, short, load, while
		/// their tab indexes run open 110, short 120, load 130, phase compensation 140.
		/// </summary>
		private CmuCalibrationConsolePane OpenCorrPane;

		private CmuCalibrationConsolePane ShortCorrPane;

		private CmuCalibrationConsolePane LoadCorrPane;

		/// <summary>
		/// Read-only box whose text InitializeMessageString fills from the catalog.
		/// </summary>
		private System.Windows.Forms.RichTextBox notes;

		private CmuCalibrationConsolePane PhaseCompenPane;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
        protected override void Dispose(bool disposing) {
			// Only the components container is disposed here; child controls are left to the base
			// Dispose.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
            base.Dispose(disposing);
        }

		private void InitializeMessageString() {
            messagePromptBeforeMeasure[0] = ProfileMessageCatalog.GetString("CmuCorrectionOpenCorrectionWarningForMeasure");
            messagePromptBeforeMeasure[1] = ProfileMessageCatalog.GetString("CmuCorrectionShortCorrectionWarningForMeasure");
            messagePromptBeforeMeasure[2] = ProfileMessageCatalog.GetString("CmuCorrectionLoadCorrectionWarningForMeasure");
            messagePromptBeforeMeasure[3] = ProfileMessageCatalog.GetString("CmuCorrectionPhaseCompensationWarningForMeasure");

            // The chained assignment stores each caption in messageCaptionBeforeMeasure and gives
            // the same string to the sub-pane as its title.
            OpenCorrPane.Title			 = messageCaptionBeforeMeasure[0] = ProfileMessageCatalog.GetString("CmuCorrectionOpenCorrectionCaption");
            ShortCorrPane.Title			 = messageCaptionBeforeMeasure[1] = ProfileMessageCatalog.GetString("CmuCorrectionShortCorrectionCaption");
            LoadCorrPane.Title			 = messageCaptionBeforeMeasure[2] = ProfileMessageCatalog.GetString("CmuCorrectionLoadCorrectionCaption");
            PhaseCompenPane.Title		 = messageCaptionBeforeMeasure[3] = ProfileMessageCatalog.GetString("CmuCorrectionPhaseCompensationCaption");
            bannerCmuCorr.Text  = ProfileMessageCatalog.GetString("CmuCorrectionCaption");
            buttonOptions.Text  = ProfileMessageCatalog.GetString("CmuCorrectionButtonOptions");
            notes.Text = ProfileMessageCatalog.GetString("CmuCorrectionNotes");
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.panelCmuCorr = new System.Windows.Forms.Panel();
			this.notes = new System.Windows.Forms.RichTextBox();
			this.PhaseCompenPane = new Agilent.BELDEREX.Profile.CmuCalibrationConsolePane();
			this.LoadCorrPane = new Agilent.BELDEREX.Profile.CmuCalibrationConsolePane();
			this.ShortCorrPane = new Agilent.BELDEREX.Profile.CmuCalibrationConsolePane();
			this.OpenCorrPane = new Agilent.BELDEREX.Profile.CmuCalibrationConsolePane();
			this.buttonOptions = new System.Windows.Forms.Button();
			this.bannerCmuCorr = new System.Windows.Forms.Label();
			this.panelCmuCorr.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCmuCorr
			// 
			this.panelCmuCorr.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelCmuCorr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelCmuCorr.Controls.Add(this.notes);
			this.panelCmuCorr.Controls.Add(this.PhaseCompenPane);
			this.panelCmuCorr.Controls.Add(this.LoadCorrPane);
			this.panelCmuCorr.Controls.Add(this.ShortCorrPane);
			this.panelCmuCorr.Controls.Add(this.OpenCorrPane);
			this.panelCmuCorr.Controls.Add(this.buttonOptions);
			this.panelCmuCorr.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelCmuCorr.Location = new System.Drawing.Point(8, 32);
			this.panelCmuCorr.Name = "panelCmuCorr";
			this.panelCmuCorr.Size = new System.Drawing.Size(608, 320);
			this.panelCmuCorr.TabIndex = 0;
			// 
			// notes
			// 
			this.notes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.notes.Location = new System.Drawing.Point(406, 2);
			this.notes.Name = "notes";
			this.notes.ReadOnly = true;
			this.notes.Size = new System.Drawing.Size(196, 250);
			this.notes.TabIndex = 301;
			this.notes.Text = "";
			// 
			// PhaseCompenPane
			// 
			this.PhaseCompenPane.Location = new System.Drawing.Point(20, 0);
			this.PhaseCompenPane.Name = "PhaseCompenPane";
			this.PhaseCompenPane.Size = new System.Drawing.Size(384, 80);
			this.PhaseCompenPane.TabIndex = 140;
			// 
			// LoadCorrPane
			// 
			this.LoadCorrPane.Location = new System.Drawing.Point(20, 240);
			this.LoadCorrPane.Name = "LoadCorrPane";
			this.LoadCorrPane.Size = new System.Drawing.Size(384, 80);
			this.LoadCorrPane.TabIndex = 130;
			// 
			// ShortCorrPane
			// 
			this.ShortCorrPane.Location = new System.Drawing.Point(20, 160);
			this.ShortCorrPane.Name = "ShortCorrPane";
			this.ShortCorrPane.Size = new System.Drawing.Size(384, 80);
			this.ShortCorrPane.TabIndex = 120;
			// 
			// OpenCorrPane
			// 
			this.OpenCorrPane.Location = new System.Drawing.Point(20, 80);
			this.OpenCorrPane.Name = "OpenCorrPane";
			this.OpenCorrPane.Size = new System.Drawing.Size(384, 80);
			this.OpenCorrPane.TabIndex = 110;
			// 
			// buttonOptions
			// 
			this.buttonOptions.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOptions.Location = new System.Drawing.Point(444, 260);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new System.Drawing.Size(120, 48);
			this.buttonOptions.TabIndex = 300;
			this.buttonOptions.Text = "message";
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptionsClick);
			// 
			// bannerCmuCorr
			// 
			this.bannerCmuCorr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerCmuCorr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerCmuCorr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerCmuCorr.Location = new System.Drawing.Point(8, 8);
			this.bannerCmuCorr.Name = "bannerCmuCorr";
			this.bannerCmuCorr.Size = new System.Drawing.Size(608, 24);
			this.bannerCmuCorr.TabIndex = 0;
			this.bannerCmuCorr.Text = "message";
			this.bannerCmuCorr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CmuCalibrationPane
			// 
			this.Controls.Add(this.bannerCmuCorr);
			this.Controls.Add(this.panelCmuCorr);
			this.Name = "CmuCalibrationPane";
			this.Size = new System.Drawing.Size(640, 352);
			this.panelCmuCorr.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
