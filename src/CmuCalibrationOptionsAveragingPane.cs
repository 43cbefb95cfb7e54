/*
 * A user control for choosing between PLC and Auto averaging on a correction option and editing
 * the coefficient of the chosen mode. AssignReference must be called before anything else: it
 * keeps the option, clones both averaging objects as working copies, checks the radio button
 * matching the option's current mode and binds the numeric field to that mode's clone. Edits in
 * the field change only the clones. FixValue then copies the checked mode, and only that clone's
 * coefficient, back into the option. Radio clicks rebind the field to the other clone, and once a
 * window handle exists the rebinding runs through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.KeyControl;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Bus.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.BELDEREX.Nls;


namespace Agilent.BELDEREX.Profile
{
	public class CmuCalibrationOptionsAveragingPane : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds either ManageToEnableComponents itself or a wrapper that marshals it through
		/// Invoke. OnHandleCreated and OnHandleDestroyed swap between the two, so EnableComponents
		/// works whether or not a handle exists.
		/// </summary>
		private System.Windows.Forms.MethodInvoker managingToEnableComponents;

		#region variables
		private ICmuCorrectionOption			option;
		/// <summary>
		/// Working copy of the option's PLC averaging. It is created in AssignReference and is the
		/// target of field edits until FixValue copies its coefficient back.
		/// </summary>
		private ICmuCorrectionAveraging plcAve;
		private ICmuCorrectionAveraging autoAve;
		#endregion

		public CmuCalibrationOptionsAveragingPane()
		{
			InitializeComponent();
			InitializeMessageString();

			rbPlc.Click += new System.EventHandler(rbPlcClicked);
			rbAuto.Click += new System.EventHandler(rbAutoClicked);
			managingToEnableComponents = new System.Windows.Forms.MethodInvoker(ManageToEnableComponents);
		}


		public void	AssignReference(ICmuCorrectionOption argOpt)
		{
			option = argOpt;
			// Cloning keeps field edits away from the option, so closing without FixValue leaves
			// the option's coefficients as they were.
			plcAve = (ICmuCorrectionAveraging)option.PlcAveraging.Clone();
			autoAve = (ICmuCorrectionAveraging)option.AutoAveraging.Clone();

			// Compares by reference, so option.Averaging must be the very same object as exactly
			// one of the two mode objects. If it matches both or neither, an ArgumentException is
			// thrown before any binding happens.
			if (option.Averaging == option.PlcAveraging)
			{
				if (option.Averaging == option.AutoAveraging)
				{
					throw new ArgumentException("Inconsistency Found : Both of two modes are specified.");
				}
				rbPlc.Checked = true;
			}
			else if (option.Averaging == option.AutoAveraging)
			{
				rbAuto.Checked = true;
			}
			else
			{
				throw new ArgumentException("Inconsistency Found : No mode is specified.");
			}
			SetProxy();
			EnableComponents();
		}

		public void	FixValue()
		{
			if (rbPlc.Checked)
			{
				// Points Averaging back at the option's own PLC object, then gives it the edited
				// coefficient. Edits made to the unchecked mode's clone are dropped.
				option.Averaging = option.PlcAveraging;
				option.Averaging.Coeff = plcAve.Coeff;
			}
			else
			{
				option.Averaging = option.AutoAveraging;
				option.Averaging.Coeff = autoAve.Coeff;
			}
		}

		#region Event Routine
		private void SetProxy()
		{
			if (rbPlc.Checked)
				setProxyPlc();
			else
				setProxyAuto();
		}
		

		private void setProxyPlc()
		{
			// Replaces any earlier proxy, so the field afterwards reads and writes only plcAve.
			numFieldFactor.Coordinator.Proxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetValueCoeffPlc),
				new NumericProxy.GetValueMethod(GetValueCoeffPlc),
				null, null, null, null);
		}

		private void setProxyAuto()
		{
			numFieldFactor.Coordinator.Proxy = new NumericProxy(
				new NumericProxy.SetValueMethod(SetValueCoeffAuto),
				new NumericProxy.GetValueMethod(GetValueCoeffAuto),
				null, null, null, null);
		}

		private void SetValueCoeffAuto(IQualifiedDouble value)
		{
			autoAve.Coeff = value;
		}

		private IQualifiedDouble GetValueCoeffAuto()
		{
			return autoAve.Coeff;
		}
		
		private void SetValueCoeffPlc(IQualifiedDouble value)
		{
			plcAve.Coeff = value;
		}

		private IQualifiedDouble GetValueCoeffPlc()
		{
			return plcAve.Coeff;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			BannerTraits				bannerTrait = new BannerTraits();
			bannerTrait.ApplyTo(this.bannerAveraging);

			FieldSetTraits			frametrait = new FieldSetTraits();
			frametrait.ApplyTo(this.panelAveraging);

			FieldLabelTraits		labelTrait = new FieldLabelTraits();
			labelTrait.ApplyTo(this.labelFactor);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// With a handle present, enabling is marshalled onto the control's thread through
			// Invoke.
			managingToEnableComponents = new MethodInvoker(InvokeManageToEnableComponents);
		}

		protected override void OnHandleDestroyed(EventArgs e) 
		{
			base.OnHandleDestroyed(e);
			// Invoke needs a handle, so once the handle is gone the method is called directly
			// again.
			managingToEnableComponents = new MethodInvoker(ManageToEnableComponents);
		}

		private void	EnableComponents()
		{
			managingToEnableComponents.Invoke();
		}
		
		private void	InvokeManageToEnableComponents()
		{
			Invoke(new MethodInvoker(ManageToEnableComponents));
		}
		
		/// <summary>
		/// By the time a radio button's Click fires, that button is already checked. This method
		/// therefore binds the field to the clone of the newly selected mode.
		/// </summary>
		private void	ManageToEnableComponents()
		{
			if (rbPlc.Checked)
				setProxyPlc();
			else
				setProxyAuto();
		}

		private void rbPlcClicked(object sender, System.EventArgs e)
		{
			EnableComponents();
		}

		private void rbAutoClicked(object sender, System.EventArgs e)
		{
			EnableComponents();
		}

		#endregion


		#region Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				numFieldFactor.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Runs after InitializeComponent and replaces the designer placeholder captions with
		/// catalog strings.
		/// </summary>
		private void InitializeMessageString()
		{
			bannerAveraging.Text	= ProfileMessageCatalog.GetString("CmuAdvancedOptionsIntegrationTimeCaption");

			rbPlc.Text				= ProfileMessageCatalog.GetString("CmuAdvancedOptionsIntegrationTimePlc");
			rbAuto.Text				= ProfileMessageCatalog.GetString("CmuAdvancedOptionsIntegrationTimeAuto");
			labelFactor.Text		= ProfileMessageCatalog.GetString("CmuAdvancedOptionsIntegrationFactor");
		}

		#region Component Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelAveraging = new System.Windows.Forms.Panel();
			this.rbPlc = new System.Windows.Forms.RadioButton();
			this.labelFactor = new System.Windows.Forms.Label();
			this.numFieldFactor = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
			this.rbAuto = new System.Windows.Forms.RadioButton();
			this.bannerAveraging = new System.Windows.Forms.Label();
			this.panelAveraging.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelAveraging
			// 
			this.panelAveraging.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelAveraging.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelAveraging.Controls.Add(this.rbPlc);
			this.panelAveraging.Controls.Add(this.labelFactor);
			this.panelAveraging.Controls.Add(this.numFieldFactor);
			this.panelAveraging.Controls.Add(this.rbAuto);
			this.panelAveraging.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelAveraging.Location = new System.Drawing.Point(2, 28);
			this.panelAveraging.Name = "panelAveraging";
			this.panelAveraging.Size = new System.Drawing.Size(376, 40);
			this.panelAveraging.TabIndex = 19;
			// 
			// rbPlc
			// 
			this.rbPlc.Checked = true;
			this.rbPlc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbPlc.Location = new System.Drawing.Point(120, 6);
			this.rbPlc.Name = "rbPlc";
			this.rbPlc.Size = new System.Drawing.Size(100, 24);
			this.rbPlc.TabIndex = 63;
			this.rbPlc.TabStop = true;
			this.rbPlc.Text = "PLC Mode";
			//
			// labelFactor
			//
			this.labelFactor.Location = new System.Drawing.Point(194, 6);
			this.labelFactor.Name = "labelFactor";
			this.labelFactor.Size = new System.Drawing.Size(100, 24);
			this.labelFactor.TabIndex = 65;
			this.labelFactor.Text = "Factor:";
			this.labelFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// numFieldFactor
			//
			this.numFieldFactor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.numFieldFactor.Location = new System.Drawing.Point(296, 6);
			this.numFieldFactor.Name = "numFieldFactor";
			this.numFieldFactor.ReadOnly = false;
			this.numFieldFactor.Size = new System.Drawing.Size(72, 24);
			this.numFieldFactor.TabIndex = 64;
			//
			// rbAuto
			//
			this.rbAuto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAuto.Location = new System.Drawing.Point(6, 6);
			this.rbAuto.Name = "rbAuto";
			this.rbAuto.Size = new System.Drawing.Size(100, 24);
			this.rbAuto.TabIndex = 61;
			this.rbAuto.TabStop = true;
			this.rbAuto.Text = "Auto Mode";
			//
			// bannerAveraging
			//
			this.bannerAveraging.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerAveraging.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerAveraging.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerAveraging.Location = new System.Drawing.Point(2, 2);
			this.bannerAveraging.Name = "bannerAveraging";
			this.bannerAveraging.Size = new System.Drawing.Size(376, 24);
			this.bannerAveraging.TabIndex = 20;
			this.bannerAveraging.Text = "message";
			this.bannerAveraging.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// CmuCalibrationOptionsAveragingPane
			//
			this.Controls.Add(this.bannerAveraging);
			this.Controls.Add(this.panelAveraging);
			this.Name = "CmuCalibrationOptionsAveragingPane";
			this.Size = new System.Drawing.Size(380, 70);
			this.panelAveraging.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Control
		private System.Windows.Forms.Panel panelAveraging;
		private System.Windows.Forms.Label bannerAveraging;
		private System.Windows.Forms.RadioButton rbAuto;
		private System.Windows.Forms.Label labelFactor;
		private Agilent.BELDEREX.GuiModels.TextBoxNumericField numFieldFactor;
		private System.Windows.Forms.RadioButton rbPlc;
		#endregion

		#region Container
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

	}
}
