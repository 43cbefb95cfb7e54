/*
 * Builds the pane's fixed layout and forwards clicks to the class events. A panel holds a title
 * label, a measure button, an apply check box and a progress label. Clicks on the button and the
 * check box are passed on to ClickedOperateButton and ClickedCb. The file also declares the
 * delegate types and fields through which the rest of the class updates these controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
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
		// This delegate is to satisfy ThreadSafe mechanism.
		private delegate void ControlBoolTypeMethod(Control ctl, bool val);
		private delegate void ControlStringTypeMethod(Control ctl, String val);

		/// <summary>
		/// Each field holds either a direct setter or an Invoke-based wrapper around it. The
		/// constructor and the handle create and destroy overrides swap them, so callers never
		/// choose.
		/// </summary>
		private CmuCalibrationConsolePane.ControlBoolTypeMethod checkCb;
		private CmuCalibrationConsolePane.ControlBoolTypeMethod enableControl;
		private CmuCalibrationConsolePane.ControlBoolTypeMethod showControl;
		private CmuCalibrationConsolePane.ControlBoolTypeMethod textForMeasure;
		private CmuCalibrationConsolePane.ControlStringTypeMethod displayMessagePrompt;
		
		#region Designer-made SampleCode

		private System.ComponentModel.Container components = null;



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are disposed only on an explicit Dispose, not during finalization.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Windows Form Designer generated components

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Button buttonMeasure;
		private System.Windows.Forms.CheckBox cbApply;
		private System.Windows.Forms.Label labelUnderMeasure;
		private System.Windows.Forms.Panel panelConsole;

		/// <summary>
		/// Layout is suspended while the child controls are added and positioned, then resumed once
		/// at the end.
		/// </summary>
		private void InitializeComponent() {
			this.panelConsole = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonMeasure = new System.Windows.Forms.Button();
			this.cbApply = new System.Windows.Forms.CheckBox();
			this.labelUnderMeasure = new System.Windows.Forms.Label();
			this.panelConsole.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelConsole
			// 
			this.panelConsole.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelConsole.Controls.Add(this.labelTitle);
			this.panelConsole.Controls.Add(this.buttonMeasure);
			this.panelConsole.Controls.Add(this.cbApply);
			this.panelConsole.Controls.Add(this.labelUnderMeasure);
			this.panelConsole.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelConsole.Location = new System.Drawing.Point(0, 0);
			this.panelConsole.Name = "panelConsole";
			this.panelConsole.Size = new System.Drawing.Size(376, 72);
			this.panelConsole.TabIndex = 0;
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(32, 12);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(188, 24);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "message";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonMeasure
			// 
			this.buttonMeasure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonMeasure.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMeasure.Location = new System.Drawing.Point(244, 12);
			this.buttonMeasure.Name = "buttonMeasure";
			this.buttonMeasure.Size = new System.Drawing.Size(120, 32);
			this.buttonMeasure.TabIndex = 20;
			this.buttonMeasure.Text = "Measure...";
			this.buttonMeasure.Click += new System.EventHandler(this.buttonMeasureClick);
			// 
			// cbApply
			// 
			this.cbApply.AutoCheck = false;
			this.cbApply.Location = new System.Drawing.Point(4, 12);
			this.cbApply.Name = "cbApply";
			this.cbApply.Size = new System.Drawing.Size(24, 24);
			this.cbApply.TabIndex = 10;
			this.cbApply.Click += new System.EventHandler(this.cbApplyClick);
			// 
			// labelUnderMeasure
			// 
			this.labelUnderMeasure.Location = new System.Drawing.Point(32, 38);
			this.labelUnderMeasure.Name = "labelUnderMeasure";
			this.labelUnderMeasure.Size = new System.Drawing.Size(300, 24);
			this.labelUnderMeasure.TabIndex = 0;
			this.labelUnderMeasure.Text = "Measurement is in progress... ...";
			this.labelUnderMeasure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CmuCalibrationConsolePane
			// 
			this.Controls.Add(this.panelConsole);
			this.Name = "CmuCalibrationConsolePane";
			this.Size = new System.Drawing.Size(384, 80);
			this.panelConsole.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// With no subscriber, a click on the measure button does nothing.
		/// </summary>
		private void buttonMeasureClick(object sender, EventArgs e) {
			if (ClickedOperateButton != null) {
					ClickedOperateButton(sender, e);
			}
		}
		/// <summary>
		/// cbApply has AutoCheck off, so a click does not toggle the box. The check mark changes
		/// only when OperatePanes later calls CheckIn with the applied state.
		/// </summary>
		private void cbApplyClick(object sender, EventArgs e) {
			if (ClickedCb != null) {
				ClickedCb(sender, e);
			}
		}


		#endregion
	}
}
