/*
 * Shows a fixed-size, centered dialog offering Yes, Skip and No for automatic calibration, with
 * all text loaded from ProfileMessageCatalog, and also offers a static OK/Cancel confirmation box
 * to use before a calibration runs. Yes and No only raise the public ClickedYes and ClickedNo
 * events and leave the result to the subscriber, while Skip hides the dialog itself. Closing is
 * always cancelled, so the form is hidden rather than destroyed and can be shown again.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile{
	public class AutoCalibrationSwitchDialog : AutoForm {
		private static string stringWarningMsg;
		private static string stringWarningCap;
		private static string stringWarningCapForSmuCalib;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Button buttonSkip;
		private System.Windows.Forms.Button buttonNo;
		private System.Windows.Forms.Label bannerMain;
		private System.Windows.Forms.Label labelYes;
		private System.Windows.Forms.Label labelSkip;
		private System.Windows.Forms.Label labelNo;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Panel panelMain;
		public event EventHandler ClickedYes;
		public event EventHandler ClickedNo;

		/// <summary>
		/// Runs once before the type is first used, so the confirmation texts are looked up once
		/// and shared by every call to WarningMessageBeforeCalibration.
		/// </summary>
		static AutoCalibrationSwitchDialog() {
			stringWarningMsg = String.Empty;
			stringWarningCap = String.Empty;
			stringWarningCapForSmuCalib = String.Empty;

			stringWarningMsg = ProfileMessageCatalog.GetString("AutoCalibrationWarningMessage");
			stringWarningCap = ProfileMessageCatalog.GetString("AutoCalibrationCaption");
			stringWarningCapForSmuCalib = ProfileMessageCatalog.GetString("CalibrationSmuCalibrationCaption");
			
		}

		/// <summary>
		/// InitializeComponent must run first because it creates the controls that
		/// InitializeMessageString writes into; the catalog text then replaces the designer
		/// placeholders such as "yes" and "msg".
		/// </summary>
		public AutoCalibrationSwitchDialog(){
			this.InitializeComponent();
			this.InitializeMessageString();
			this.buttonYes.Click    += new EventHandler(this.buttonYesClicked);
			this.buttonNo.Click      += new EventHandler(this.buttonNoClicked);
			this.buttonSkip.Click += new EventHandler(this.buttonSkipClicked);
		}

		/// <summary>
		/// Returns true only when the user presses OK, and false for Cancel or a dismissed box.
		/// isAuto picks the caption, true giving the auto-calibration caption and false the SMU
		/// calibration caption; the message body is the same in both cases.
		/// </summary>
		public static bool WarningMessageBeforeCalibration(bool isAuto)
		{
			DialogResult result = MessageBox.Show(stringWarningMsg,
												  isAuto ? stringWarningCap : stringWarningCapForSmuCalib,
												  MessageBoxButtons.OKCancel,
												  MessageBoxIcon.Question,
												  MessageBoxDefaultButton.Button1);
			if (result == DialogResult.OK)
			{
				return true; // execute calibration
			}
			return false;  // do not execute calibration
		}
		/// <summary>
		/// OnLoad
		/// </summary>
		/// <param name="e">
		/// EventArgs
		/// </param>
		protected override void OnLoad(EventArgs e){
			// Traits are applied after the designer layout, so any property an ApplyTo call sets
			// replaces the value given in InitializeComponent.
			base.OnLoad(e);
			new BannerTraits().ApplyTo(this.bannerMain);
			new FieldSetTraits().ApplyTo(this.panelMain);
			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo(this.buttonYes);
			buttonTraits.ApplyTo(this.buttonSkip);
			buttonTraits.ApplyTo(this.buttonNo);
			FieldLabelTraits traits = new FieldLabelTraits();
			traits.ApplyTo(this.labelDescription);
			traits.ApplyTo(this.labelYes);
			traits.ApplyTo(this.labelNo);
			traits.ApplyTo(this.labelSkip);
		}

		/// <summary>
		/// Forwards the click with this dialog, not the button, as sender; with no subscriber the
		/// click does nothing and the dialog stays visible.
		/// </summary>
		private void buttonYesClicked(object sender, EventArgs e){
			if( this.ClickedYes != null ){
				this.ClickedYes(this,e);
			}
		}

		private void buttonNoClicked(object sender, EventArgs e){
			if( this.ClickedNo != null ){
				this.ClickedNo(this,e);
			}
		}

		private void buttonSkipClicked(object sender, EventArgs e){
			this.Visible = false;
		}

		/// <summary>
		/// Any close request, including a Close call from code, is cancelled here; Dispose is the
		/// way to release the form.
		/// </summary>
		private void AutoCalibrationSwitchDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = true; // We hide the dialog instead of closing.
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// The component container is only disposed on an explicit Dispose, not during
			// finalization.
			if( disposing ){
				if( this.components != null ){
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeMessageString() {
			this.labelDescription.Text = ProfileMessageCatalog.GetString("AutoCalibrationQuestionToUser"); 
			this.labelYes.Text         = ProfileMessageCatalog.GetString("AutoCalibrationDescriptionYes");
			this.labelNo.Text        = ProfileMessageCatalog.GetString("AutoCalibrationDescriptionNo");
			this.labelSkip.Text =
			ProfileMessageCatalog.GetString("AutoCalibrationDescriptionSkip");
			this.buttonYes.Text        = ProfileMessageCatalog.GetString("Yes");
			this.buttonSkip.Text = ProfileMessageCatalog.GetString("Skip");
			this.buttonNo.Text       = ProfileMessageCatalog.GetString("No");
			this.bannerMain.Text       = ProfileMessageCatalog.GetString("AutoCalibrationBannerCaption");
			this.Text                  = ProfileMessageCatalog.GetString("AutoCalibrationCaption");
		}
		private void InitializeComponent() {
			this.buttonYes = new System.Windows.Forms.Button();
			this.buttonSkip = new System.Windows.Forms.Button();
			this.buttonNo = new System.Windows.Forms.Button();
			this.bannerMain = new System.Windows.Forms.Label();
			this.panelMain = new System.Windows.Forms.Panel();
			this.labelYes = new System.Windows.Forms.Label();
			this.labelSkip = new System.Windows.Forms.Label();
			this.labelNo = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonYes
			// 
			this.buttonYes.Location = new System.Drawing.Point(32, 80);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(80, 24);
			this.buttonYes.TabIndex = 4;
			this.buttonYes.Text = "yes";
			// 
			// buttonSkip
			// 
			this.buttonSkip.Location = new System.Drawing.Point(32, 160);
			this.buttonSkip.Name = "buttonSkip";
			this.buttonSkip.Size = new System.Drawing.Size(80, 24);
			this.buttonSkip.TabIndex = 5;
			this.buttonSkip.Text = "skip";
			// 
			// buttonNo
			// 
			this.buttonNo.Location = new System.Drawing.Point(32, 240);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(80, 24);
			this.buttonNo.TabIndex = 6;
			this.buttonNo.Text = "no";
			// 
			// bannerMain
			// 
			this.bannerMain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerMain.Location = new System.Drawing.Point(0, 0);
			this.bannerMain.Name = "bannerMain";
			this.bannerMain.Size = new System.Drawing.Size(480, 24);
			this.bannerMain.TabIndex = 22;
			this.bannerMain.Text = "message";
			this.bannerMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMain.Controls.Add(this.labelDescription);
			this.panelMain.Controls.Add(this.labelNo);
			this.panelMain.Controls.Add(this.labelSkip);
			this.panelMain.Controls.Add(this.labelYes);
			this.panelMain.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelMain.Location = new System.Drawing.Point(0, 24);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(480, 304);
			this.panelMain.TabIndex = 21;
			// 
			// labelYes
			// 
			this.labelYes.Location = new System.Drawing.Point(150, 52);
			this.labelYes.Name = "labelYes";
			this.labelYes.Size = new System.Drawing.Size(280, 64);
			this.labelYes.TabIndex = 67;
			this.labelYes.Text = "msg";
			// 
			// labelSkip
			// 
			this.labelSkip.Location = new System.Drawing.Point(150, 132);
			this.labelSkip.Name = "labelSkip";
			this.labelSkip.Size = new System.Drawing.Size(280, 64);
			this.labelSkip.TabIndex = 68;
			this.labelSkip.Text = "msg";
			// 
			// labelNo
			// 
			this.labelNo.Location = new System.Drawing.Point(150, 212);
			this.labelNo.Name = "labelNo";
			this.labelNo.Size = new System.Drawing.Size(280, 64);
			this.labelNo.TabIndex = 69;
			this.labelNo.Text = "msg";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(30, 12);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(400, 24);
			this.labelDescription.TabIndex = 70;
			this.labelDescription.Text = "msg";
			// 
			// AutoCalibrationSwitchDialog
			// 
			this.ClientSize = new System.Drawing.Size(474, 328);
			this.ControlBox = false;
			this.Controls.Add(this.bannerMain);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonSkip);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.panelMain);
			this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoCalibrationSwitchDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "message";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AutoCalibrationSwitchDialog_Closing);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

}
}
