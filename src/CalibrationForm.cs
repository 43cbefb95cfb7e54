/*
 * A fixed dialog window hosting a single CalibrationCoordinatorUI. The control's CloseWithApply is
 * forwarded as CloseRequested, and the form's own Closing is always cancelled, so the window goes
 * away only through code that handles CloseRequested.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile {
	public class CalibrationForm : AutoForm {
		public CalibrationCoordinatorUI CalibUI {
			get {
				return calibUI;
			}
		}

		public event EventHandler CloseRequested;

		/// <summary>
		/// CloseRequested has no initial handler, so it may be null when no one subscribes.
		/// </summary>
		protected void OnCloseRequested(EventArgs e) {
			if (this.CloseRequested != null) {
				this.CloseRequested (this, e);
			}
		}
		private CalibrationCoordinatorUI calibUI;
		private System.ComponentModel.Container components = null;

		public CalibrationForm() {
			InitializeComponent();
			InitializeMessageString();
			this.calibUI.CloseWithApply += new EventHandler(uiCloseWithApply);
		}

		private void uiCloseWithApply(object sender, EventArgs e) {
			this.OnCloseRequested(e);
		}

		private void CalibrationForm_Closing(object sender, CancelEventArgs e) {
			// Cancels every close attempt, including any that does not come from the close button.
			e.Cancel = true;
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
			this.Text = ProfileMessageCatalog.GetString("CalibrationCaption");
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.calibUI = new CalibrationCoordinatorUI();
			this.SuspendLayout();
			// 
			// calibUI
			// 
			this.calibUI.Location = new System.Drawing.Point(0, 0);
			this.calibUI.Name = "calibUI";
			this.calibUI.Size = new System.Drawing.Size(640, 440);
			this.calibUI.TabIndex = 0;
			// 
			// CalibrationForm
			// 
			this.ClientSize = new System.Drawing.Size(634, 448);
			this.ControlBox = false;
			this.Controls.Add(this.calibUI);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalibrationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "message";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CalibrationForm_Closing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
