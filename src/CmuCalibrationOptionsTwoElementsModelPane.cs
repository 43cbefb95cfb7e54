/*
 * Edits one calibration standard. A combo box picks a model type from a
 * TwoElementsModelSelectParameter, and two numeric fields edit that model's primary and secondary
 * values. Every field reads and writes through proxy delegates into the parameter's per-model
 * arrays, at the position held in proxyIndex. A change of selection in the combo moves proxyIndex,
 * rebinds the numeric proxies and renames the field labels. Typed values are clamped to the
 * model's limits before they are stored. AssignReference must come before any use, because every
 * proxy callback reads the parameter.
 */
namespace Agilent.BELDEREX.Profile
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Agilent.BELDEREX.DataModels;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.InterOpModels;

	public class CmuCalibrationOptionsTwoElementsModelPane : System.Windows.Forms.UserControl, IDisposable
	{
		/// <summary>
		/// Points at ManageToEnableComponents while no window handle exists, and at
		/// InvokeManageToEnableComponents while one does.
		/// </summary>
		private MethodInvoker managingToEnableComponents;
		/// <summary>
		/// Starts as a parameterless messenger and is replaced in OnLoad with one tied to the
		/// owning form.
		/// </summary>
		private IMessenger messageDialog;
		private TwoElementsModelSelectParameter parameter;
		/// <summary>
		/// The shared position into Models and into every Pri/Sec array. It starts at InitialIndex
		/// in AssignReference and then follows the combo's selected index.
		/// </summary>
		private int proxyIndex;

		private Panel panelMain;
		private Label labelTitle;
		private Label labelPrimary;
		private Label labelModel;
		private Label labelSecondary;
		private TextBoxNumericField numFieldSecondary;
		private TextBoxNumericField numFieldPrimary;
		private ComboBoxDescriptorField comboBoxModelType;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// CmuCalibrationOptionsTwoElementsModelPane コンストラクタ
		/// </summary>
		public CmuCalibrationOptionsTwoElementsModelPane() : base()
		{
			this.InitializeComponent();

			this.InitializeMessageString();

			this.managingToEnableComponents = new MethodInvoker(this.ManageToEnableComponents);
			comboBoxModelType.ValueChanged += new EventHandler(this.modelTypeSelectionChanged);
			this.messageDialog = new DefaultMessenger();
		}

		/// <summary>
		/// The property is write-only, and a null value is ignored, so the previous title stays.
		/// </summary>
		public string TitleText
		{
			set
			{
				if (value != null)
				{
					this.labelTitle.Text = value;
				}
			}
		}

		public void AssignReference(TwoElementsModelSelectParameter argParameter)
		{
			// A null parameter is refused; the fields stay bound to the earlier one, if any.
			if (argParameter == null)
			{
				this.messageDialog.Notify("Invalid Parameter");
				return;
			}
			this.parameter = argParameter;

			// The combo reads and writes SelectedModel through this proxy and takes its list of
			// choices from Models.
			this.comboBoxModelType.Coordinator.Proxy = new DescriptorProxy(
				new DescriptorProxy.SetValueMethod(this.SetModelType),
				new DescriptorProxy.GetValueMethod(this.GetModelType), null, null,
				new DescriptorProxy.EnumeratingMethod(this.GetModelTypeCandidates));
			// The numeric fields start on the model that was current when the parameter was built.
			this.proxyIndex = parameter.InitialIndex;
			this.SetNumericProxy();
		}

		/// <summary>
		/// New proxies are built on every call, so the fields pick up the current proxyIndex. This
		/// runs on assignment and on each model change.
		/// </summary>
		private void SetNumericProxy()
		{
			this.numFieldPrimary.Coordinator.Proxy = new NumericProxy(
				new NumericProxy.SetValueMethod(this.SetValuePrimary),
				new NumericProxy.GetValueMethod(this.GetValuePrimary), null, null, null,
				new NumericProxy.GettingUnitMethod(this.GetUnitPrimary));
			this.numFieldSecondary.Coordinator.Proxy = new NumericProxy(
				new NumericProxy.SetValueMethod(this.SetValueSecondary),
				new NumericProxy.GetValueMethod(this.GetValueSecondary), null, null, null,
				new NumericProxy.GettingUnitMethod(this.GetUnitSecondary));
		}

		/// <summary>
		/// The limits come from the arrays at proxyIndex. For example, with min 0 and max 10, an
		/// input of 12 is stored as 10 and an input of -3 as 0. The incoming object is changed too.
		/// If min were above max, the max check runs last, so max wins.
		/// </summary>
		private void SetValuePrimary(IQualifiedDouble value)
		{
			double min = this.parameter.PriMinVals[this.proxyIndex].Value;
			double max = this.parameter.PriMaxVals[this.proxyIndex].Value;

			if (value.Value < min)
			{
				value.Value = min;
			}
			
			if (value.Value > max)
			{
				value.Value = max;
			}

			// Only the numeric value is copied into the stored entry; the entry object itself
			// stays the same.
			this.parameter.PriVals[this.proxyIndex].Value = value.Value;
		}

		private IQualifiedDouble GetValuePrimary()
		{
			return this.parameter.PriVals[this.proxyIndex];
		}

		private string GetUnitPrimary()
		{
			return this.parameter.PriUnits[this.proxyIndex];
		}

		/// <summary>
		/// The same clamping rule as SetValuePrimary, using the secondary limit arrays.
		/// </summary>
		private void SetValueSecondary(IQualifiedDouble value)
		{
			double min = this.parameter.SecMinVals[this.proxyIndex].Value;
			double max = this.parameter.SecMaxVals[this.proxyIndex].Value;

			if (value.Value < min)
			{
				value.Value = min;
			}
			
			if (value.Value > max)
			{
				value.Value = max;
			}

			this.parameter.SecVals[this.proxyIndex].Value = value.Value;
		}

		private IQualifiedDouble GetValueSecondary()
		{
			return this.parameter.SecVals[this.proxyIndex];
		}

		private string GetUnitSecondary()
		{
			return this.parameter.SecUnits[this.proxyIndex];
		}

		/// <summary>
		/// This only stores the descriptor. proxyIndex and the numeric fields are updated
		/// separately, in ManageToEnableComponents, when the combo raises ValueChanged.
		/// </summary>
		private void SetModelType(IDescriptor value)
		{
			parameter.SelectedModel = value;
		}

		private IDescriptor GetModelType()
		{
			return parameter.SelectedModel;
		}

		private IDescriptorSet GetModelTypeCandidates()
		{
			return parameter.Models;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			FieldSetTraits setFieldString = new FieldSetTraits();
			setFieldString.ApplyTo(this.panelMain);
			
			FieldLabelTraits labelSetupper = new FieldLabelTraits();
			labelSetupper.ApplyTo(this.labelTitle);
			labelSetupper.ApplyTo(this.labelPrimary);
			labelSetupper.ApplyTo(this.labelSecondary);
			labelSetupper.ApplyTo(this.labelModel);

			// Any AssignReference call made before load reports through the messenger that the
			// constructor created.
			this.messageDialog = new DefaultMessenger(this.FindForm(), true);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// While a handle exists, the enable routine runs through Control.Invoke, so it
			// executes on the control's thread.
			this.managingToEnableComponents = new MethodInvoker(this.InvokeManageToEnableComponents);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			// Once the handle is gone, Invoke can no longer be used, so the routine goes back to a
			// direct call.
			this.managingToEnableComponents = new MethodInvoker(this.ManageToEnableComponents);
		}

		private void EnableComponents()
		{
			this.managingToEnableComponents();
		}

		private void InvokeManageToEnableComponents()
		{
			this.Invoke(new MethodInvoker(this.ManageToEnableComponents));
		}

		/// <summary>
		/// A selected index of -1 (no selection), or one beyond Models.Count, leaves proxyIndex and
		/// the labels unchanged. Selecting index 1 sets proxyIndex to 1, binds the fields to
		/// PriVals[1] and SecVals[1], and names the labels from PriNames[1] and SecNames[1]. This
		/// relies on AssignReference having set the parameter.
		/// </summary>
		private void ManageToEnableComponents()
		{
			int candidateIndex = this.comboBoxModelType.SelectedIndex;

			if (candidateIndex > -1 && candidateIndex < parameter.Models.Count)
			{
				this.proxyIndex = candidateIndex;
					this.SetNumericProxy();

				this.labelPrimary.Text = this.DefineNameString(parameter.PriNames[candidateIndex]);
				this.labelSecondary.Text = this.DefineNameString(parameter.SecNames[candidateIndex]);
			}
		}

		/// <summary>
		/// Three series/parallel names are shortened. Any other name only gets a colon added:
		/// "Series Resistance" becomes "Resistance:", while "Parallel Resistance" becomes "Parallel
		/// Resistance:".
		/// </summary>
		private string DefineNameString(string original)
		{
			switch (original)
			{
				case "Series Inductance":
					return "Inductance:";
				case "Series Resistance":
					return "Resistance:";
				case "Parallel Capacitance":
					return "Capacitance:";
				default:
					return original + ":";
			}
		}

		private void modelTypeSelectionChanged(object sender, EventArgs e)
		{
			this.EnableComponents();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The combo box and both numeric fields are disposed explicitly, and the messenger
				// reference is dropped.
				this.comboBoxModelType.Dispose();
				this.numFieldPrimary.Dispose();
				this.numFieldSecondary.Dispose();
				this.messageDialog = null;
			}
			base.Dispose( disposing );
		}

		private void InitializeMessageString()
		{
			this.labelModel.Text = ProfileMessageCatalog.GetString("CmuAdvancedOptionsStandardModel");
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelMain = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelPrimary = new System.Windows.Forms.Label();
			this.labelModel = new System.Windows.Forms.Label();
			this.labelSecondary = new System.Windows.Forms.Label();
			this.numFieldSecondary = new TextBoxNumericField();
			this.numFieldPrimary = new TextBoxNumericField();
			this.comboBoxModelType = new ComboBoxDescriptorField();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelMain.Controls.Add(this.labelTitle);
			this.panelMain.Controls.Add(this.labelPrimary);
			this.panelMain.Controls.Add(this.labelModel);
			this.panelMain.Controls.Add(this.labelSecondary);
			this.panelMain.Controls.Add(this.numFieldSecondary);
			this.panelMain.Controls.Add(this.numFieldPrimary);
			this.panelMain.Controls.Add(this.comboBoxModelType);
			this.panelMain.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelMain.Location = new System.Drawing.Point(2, 2);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(248, 110);
			this.panelMain.TabIndex = 19;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(2, 6);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(240, 24);
			this.labelTitle.TabIndex = 50;
			this.labelTitle.Text = "Title Reference";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPrimary
			// 
			this.labelPrimary.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPrimary.Location = new System.Drawing.Point(18, 56);
			this.labelPrimary.Name = "labelPrimary";
			this.labelPrimary.Size = new System.Drawing.Size(100, 24);
			this.labelPrimary.TabIndex = 53;
			this.labelPrimary.Text = "Inductance:";
			this.labelPrimary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelModel
			// 
			this.labelModel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelModel.Location = new System.Drawing.Point(18, 32);
			this.labelModel.Name = "labelModel";
			this.labelModel.Size = new System.Drawing.Size(100, 24);
			this.labelModel.TabIndex = 51;
			this.labelModel.Text = "msg";
			this.labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSecondary
			// 
			this.labelSecondary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelSecondary.Location = new System.Drawing.Point(18, 80);
			this.labelSecondary.Name = "labelSecondary";
			this.labelSecondary.Size = new System.Drawing.Size(100, 24);
			this.labelSecondary.TabIndex = 55;
			this.labelSecondary.Text = "Resistance:";
			this.labelSecondary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numFieldSecondary
			// 
			this.numFieldSecondary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.numFieldSecondary.Location = new System.Drawing.Point(120, 80);
			this.numFieldSecondary.Name = "numFieldSecondary";
			this.numFieldSecondary.ReadOnly = false;
			this.numFieldSecondary.Size = new System.Drawing.Size(120, 24);
			this.numFieldSecondary.TabIndex = 56;
			// 
			// numFieldPrimary
			// 
			this.numFieldPrimary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.numFieldPrimary.Location = new System.Drawing.Point(120, 56);
			this.numFieldPrimary.Name = "numFieldPrimary";
			this.numFieldPrimary.ReadOnly = false;
			this.numFieldPrimary.Size = new System.Drawing.Size(120, 24);
			this.numFieldPrimary.TabIndex = 54;
			// 
			// comboBoxModelType
			// 
			this.comboBoxModelType.Location = new System.Drawing.Point(120, 32);
			this.comboBoxModelType.Name = "comboBoxModelType";
			this.comboBoxModelType.Size = new System.Drawing.Size(120, 24);
			this.comboBoxModelType.TabIndex = 52;
			// 
			// CmuCalibrationOptionsTwoElementsModelPane
			// 
			this.Controls.Add(this.panelMain);
			this.Name = "CmuCalibrationOptionsTwoElementsModelPane";
			this.Size = new System.Drawing.Size(252, 114);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
