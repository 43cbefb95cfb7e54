/*
 * A modal dialog that gathers three panes for calibration options: frequency, averaging and
 * standard values. ShowGuiAsModal rejects null arguments, hands the correction option to the first
 * two panes and the three model parameters to the third, then blocks in ShowDialog and returns
 * returnCode. OK asks for confirmation with Yes, No and Cancel. Yes commits the frequency and
 * averaging panes through FixValue and returns true, No closes and returns false, and Cancel
 * leaves the dialog open. Button enabling uses the same pattern of swapping between a direct call
 * and an Invoke call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Logging.ServiceInterface;
using Agilent.BELDEREX.Security;

namespace Agilent.BELDEREX.Profile
{
	public class CmuCalibrationOptionsForm : AutoForm
	{
		private EnableButtonMethod enableButton;
		/// <summary>
		/// Stays false unless the user confirms with Yes. It is read by ShowGuiAsModal after
		/// ShowDialog returns.
		/// </summary>
		private	bool				returnCode;

		public CmuCalibrationOptionsForm()
		{
			InitializeComponent();
			InitializeMessageString();
			enableButton = new EnableButtonMethod(EnableButtonOperation);
		}

		public bool ShowGuiAsModal(ICmuCorrectionOption argOption,
			TwoElementsModelSelectParameter argOpenSt,
			TwoElementsModelSelectParameter argShortSt,
			TwoElementsModelSelectParameter argLoadSt)
		{
			if (  ( argOption == null )  ||
				( argOpenSt == null )  || ( argShortSt == null )  ||
				( argLoadSt == null ))
			{
				throw new System.ArgumentException("Null Instance");
			}

			// The panes must get their references before ShowDialog, because AssignReference sets
			// the radio state and field bindings the user will see.
			cmuCalibrationOptionsFrequencyPane.AssignReference(argOption);
			cmuCalibrationOptionsAveragingPane.AssignReference(argOption);
			cmuCalibrationOptionsStandardValuePane.AssignReference(argOpenSt, argShortSt, argLoadSt);

			ShowDialog();
			return returnCode;
		}

		/// <summary>
		/// With true, it first processes pending messages and then shows the wait cursor. With
		/// false, it restores the default cursor.
		/// </summary>
		public void AssertBusy(bool cond)
		{
			if (cond)
			{
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
			}
			else
			{
				Cursor.Current = Cursors.Default;
			}
		}
		private System.Windows.Forms.Button buttonCancel;


		private void buttonCancelClick(object sender, System.EventArgs e)
		{
			returnCode = false;
			Close();
		}

		private void handlerClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private System.Windows.Forms.Button buttonOk;

		private void buttonOkClick(object sender, System.EventArgs e)
		{
			DialogResult answer = MessageBox.Show(messageConfirmationPrompt, messageConfirmationCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			// Cancel matches neither case, so the dialog stays open and nothing is written.
			switch (answer)
			{
				case DialogResult.Yes:
					// Only these two panes are committed here. The standard value pane gets no
					// FixValue call in this handler.
					cmuCalibrationOptionsFrequencyPane.FixValue();
					cmuCalibrationOptionsAveragingPane.FixValue();

					returnCode = true;
					Close();
					break;
				case DialogResult.No:
					returnCode = false;
					Close();
					break;
			}
		}

		private void OnVisibleChanged(object sender, System.EventArgs e)
		{
		}

		#region Busy Status
		private void EnableButton(ButtonBase bt, bool val)
		{
			enableButton(bt, val);
		}
		private delegate void EnableButtonMethod(ButtonBase bt, bool val);
		private void EnableButtonOperation(ButtonBase bt, bool val)
		{
			bt.Enabled = val;
		}

		/// <summary>
		/// Runs EnableButtonOperation on the form's thread, passing the button and flag in the
		/// order the delegate declares, and waits for it to finish.
		/// </summary>
		private void EnableButtonInvoke(ButtonBase bt, bool val)
		{
			EnableButtonMethod	method = new EnableButtonMethod(EnableButtonOperation);
			object[]			args = { bt, val };
			Invoke(method, args);
		}
		#endregion

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Switches to the Invoke path once a handle exists, and OnHandleDestroyed switches
			// back to the direct call.
			enableButton = new EnableButtonMethod(EnableButtonInvoke);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			enableButton = new EnableButtonMethod(EnableButtonOperation);
		}

		protected override void OnLoad(EventArgs e) 
		{
			base.OnLoad(e);

			ButtonTraits		buttonTrait = new ButtonTraits();
			buttonTrait.ApplyTo(buttonOk);
			buttonTrait.ApplyTo(buttonCancel);
		}

		#region Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The panes are disposed explicitly in addition to the designer container.
				cmuCalibrationOptionsFrequencyPane.Dispose();
				cmuCalibrationOptionsAveragingPane.Dispose();
				cmuCalibrationOptionsStandardValuePane.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		private string messageConfirmationPrompt = string.Empty;
		private string messageConfirmationCaption = string.Empty;

		/// <summary>
		/// Runs after InitializeComponent and overwrites the placeholder texts. The two
		/// confirmation strings are the prompt and caption shown by buttonOkClick.
		/// </summary>
		private void InitializeMessageString()
		{
			this.Text = ProfileMessageCatalog.GetString("CmuAdvancedOptionsCaption");
			buttonOk.Text	= ProfileMessageCatalog.GetString("Ok");
			buttonCancel.Text	= ProfileMessageCatalog.GetString("Cancel");
			messageConfirmationCaption	= ProfileMessageCatalog.GetString("Confirmation");
			messageConfirmationPrompt = ProfileMessageCatalog.GetString("CmuAdvancedOptionsConfirmationMessage");
		}
		#region Component Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.cmuCalibrationOptionsAveragingPane = new Agilent.BELDEREX.Profile.CmuCalibrationOptionsAveragingPane();
			this.cmuCalibrationOptionsFrequencyPane = new Agilent.BELDEREX.Profile.CmuCalibrationOptionsFrequencyPane();
			this.cmuCalibrationOptionsStandardValuePane = new Agilent.BELDEREX.Profile.CmuCalibrationOptionsStandardValuePane();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(528, 408);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(96, 32);
			this.buttonCancel.TabIndex = 920;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancelClick);
			// 
			// buttonOk
			// 
			this.buttonOk.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOk.Location = new System.Drawing.Point(424, 408);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(96, 32);
			this.buttonOk.TabIndex = 910;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOkClick);
			// 
			// cmuCalibrationOptionsAveragingPane
			// 
			this.cmuCalibrationOptionsAveragingPane.Location = new System.Drawing.Point(2, 330);
			this.cmuCalibrationOptionsAveragingPane.Name = "cmuCalibrationOptionsAveragingPane";
			this.cmuCalibrationOptionsAveragingPane.Size = new System.Drawing.Size(380, 70);
			this.cmuCalibrationOptionsAveragingPane.TabIndex = 200;
			// 
			// cmuCalibrationOptionsFrequencyPane
			// 
			this.cmuCalibrationOptionsFrequencyPane.Location = new System.Drawing.Point(2, 0);
			this.cmuCalibrationOptionsFrequencyPane.Name = "cmuCalibrationOptionsFrequencyPane";
			this.cmuCalibrationOptionsFrequencyPane.Size = new System.Drawing.Size(380, 330);
			this.cmuCalibrationOptionsFrequencyPane.TabIndex = 100;
			// 
			// cmuCalibrationOptionsStandardValuePane
			// 
			this.cmuCalibrationOptionsStandardValuePane.Location = new System.Drawing.Point(382, 0);
			this.cmuCalibrationOptionsStandardValuePane.Name = "cmuCalibrationOptionsStandardValuePane";
			this.cmuCalibrationOptionsStandardValuePane.Size = new System.Drawing.Size(252, 400);
			this.cmuCalibrationOptionsStandardValuePane.TabIndex = 300;
			// 
			// CmuCalibrationOptionsForm
			// 
			this.ClientSize = new System.Drawing.Size(634, 448);
			this.ControlBox = false;
			this.Controls.Add(this.cmuCalibrationOptionsStandardValuePane);
			this.Controls.Add(this.cmuCalibrationOptionsFrequencyPane);
			this.Controls.Add(this.cmuCalibrationOptionsAveragingPane);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CmuCalibrationOptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "message";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.handlerClosing);
			this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private CmuCalibrationOptionsFrequencyPane cmuCalibrationOptionsFrequencyPane;
		private CmuCalibrationOptionsAveragingPane cmuCalibrationOptionsAveragingPane;
		private CmuCalibrationOptionsStandardValuePane cmuCalibrationOptionsStandardValuePane;

		#region Container
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
