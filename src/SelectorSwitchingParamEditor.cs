/*
 * A Windows Forms control that edits one selector-switching parameter, with a name label and two
 * combo boxes for unit and switching that allow selection only. The proxy constructor and the
 * Proxy setter both bind each field's coordinator to the matching sub-proxy of a
 * SelectorSwitchingParamProxy. SetItemizer and SetMessenger pass the same object to both combo box
 * coordinators, and the name label gets neither.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Summary description for SelectorSwitchingParamEditor.
	/// </summary>
	public class SelectorSwitchingParamEditor : ParamEditor
        , ISelectorSwitchingParamEditor
        , ISelectorSwitchingParamEditorManip
	{
		/// <summary>
		/// Stays null for an editor built with the parameterless constructor until Proxy is set,
		/// and the getter returns it unchanged.
		/// </summary>
		private SelectorSwitchingParamProxy proxy;

		private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBox_Unit;
		private Agilent.BELDEREX.GuiModels.LabelStringField labelString_Name;
		private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBox_Switching;
		private System.ComponentModel.IContainer components = null;

		public SelectorSwitchingParamEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			proxy = null;
		}
		public SelectorSwitchingParamEditor( SelectorSwitchingParamProxy proxy )
			: this()
		{
			Throw.ForNull( proxy );
			this.proxy = proxy;
			// Reading each sub-proxy property creates it on first use, so this binding builds all
			// three sub-proxies of the item.
			labelString_Name.Coordinator.Proxy = this.proxy.NameProxy;
			comboBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
			comboBox_Switching.Coordinator.Proxy = this.proxy.SwitchingProxy;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectorSwitchingParamEditor));
            this.comboBox_Unit = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
            this.labelString_Name = new Agilent.BELDEREX.GuiModels.LabelStringField();
            this.comboBox_Switching = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
            this.SuspendLayout();
            // 
            // comboBox_Unit
            // 
            this.comboBox_Unit.AccessibleDescription = resources.GetString("comboBox_Unit.AccessibleDescription");
            this.comboBox_Unit.AccessibleName = resources.GetString("comboBox_Unit.AccessibleName");
            this.comboBox_Unit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Unit.Anchor")));
            this.comboBox_Unit.AutoScroll = ((bool)(resources.GetObject("comboBox_Unit.AutoScroll")));
            this.comboBox_Unit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboBox_Unit.AutoScrollMargin")));
            this.comboBox_Unit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboBox_Unit.AutoScrollMinSize")));
            this.comboBox_Unit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Unit.BackgroundImage")));
            this.comboBox_Unit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Unit.Dock")));
            this.comboBox_Unit.Enabled = ((bool)(resources.GetObject("comboBox_Unit.Enabled")));
            this.comboBox_Unit.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Unit.Font")));
            this.comboBox_Unit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Unit.ImeMode")));
            this.comboBox_Unit.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Unit.Location")));
            this.comboBox_Unit.Name = "comboBox_Unit";
            this.comboBox_Unit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Unit.RightToLeft")));
            this.comboBox_Unit.SelectionOnly = true;
            this.comboBox_Unit.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Unit.Size")));
            this.comboBox_Unit.TabIndex = ((int)(resources.GetObject("comboBox_Unit.TabIndex")));
            this.comboBox_Unit.Visible = ((bool)(resources.GetObject("comboBox_Unit.Visible")));
            // 
            // labelString_Name
            // 
            this.labelString_Name.AccessibleDescription = resources.GetString("labelString_Name.AccessibleDescription");
            this.labelString_Name.AccessibleName = resources.GetString("labelString_Name.AccessibleName");
            this.labelString_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelString_Name.Anchor")));
            this.labelString_Name.AutoScroll = ((bool)(resources.GetObject("labelString_Name.AutoScroll")));
            this.labelString_Name.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("labelString_Name.AutoScrollMargin")));
            this.labelString_Name.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("labelString_Name.AutoScrollMinSize")));
            this.labelString_Name.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("labelString_Name.BackgroundImage")));
            this.labelString_Name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelString_Name.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelString_Name.Dock")));
            this.labelString_Name.Enabled = ((bool)(resources.GetObject("labelString_Name.Enabled")));
            this.labelString_Name.Font = ((System.Drawing.Font)(resources.GetObject("labelString_Name.Font")));
            this.labelString_Name.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelString_Name.ImeMode")));
            this.labelString_Name.Location = ((System.Drawing.Point)(resources.GetObject("labelString_Name.Location")));
            this.labelString_Name.Name = "labelString_Name";
            this.labelString_Name.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelString_Name.RightToLeft")));
            this.labelString_Name.Size = ((System.Drawing.Size)(resources.GetObject("labelString_Name.Size")));
            this.labelString_Name.TabIndex = ((int)(resources.GetObject("labelString_Name.TabIndex")));
            this.labelString_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelString_Name.Visible = ((bool)(resources.GetObject("labelString_Name.Visible")));
            // 
            // comboBox_Switching
            // 
            this.comboBox_Switching.AccessibleDescription = resources.GetString("comboBox_Switching.AccessibleDescription");
            this.comboBox_Switching.AccessibleName = resources.GetString("comboBox_Switching.AccessibleName");
            this.comboBox_Switching.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Switching.Anchor")));
            this.comboBox_Switching.AutoScroll = ((bool)(resources.GetObject("comboBox_Switching.AutoScroll")));
            this.comboBox_Switching.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboBox_Switching.AutoScrollMargin")));
            this.comboBox_Switching.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboBox_Switching.AutoScrollMinSize")));
            this.comboBox_Switching.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Switching.BackgroundImage")));
            this.comboBox_Switching.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Switching.Dock")));
            this.comboBox_Switching.Enabled = ((bool)(resources.GetObject("comboBox_Switching.Enabled")));
            this.comboBox_Switching.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Switching.Font")));
            this.comboBox_Switching.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Switching.ImeMode")));
            this.comboBox_Switching.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Switching.Location")));
            this.comboBox_Switching.Name = "comboBox_Switching";
            this.comboBox_Switching.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Switching.RightToLeft")));
            this.comboBox_Switching.SelectionOnly = true;
            this.comboBox_Switching.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Switching.Size")));
            this.comboBox_Switching.TabIndex = ((int)(resources.GetObject("comboBox_Switching.TabIndex")));
            this.comboBox_Switching.Visible = ((bool)(resources.GetObject("comboBox_Switching.Visible")));
            // 
            // SelectorSwitchingParamEditor
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.comboBox_Switching);
            this.Controls.Add(this.labelString_Name);
            this.Controls.Add(this.comboBox_Unit);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SelectorSwitchingParamEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

		}

		#endregion
		#region ISelectorSwitchingParamEditor

		public SelectorSwitchingParamProxy Proxy
		{
			set
			{
				Throw.ForNull( value );
				proxy = value;
				// Same binding as the proxy constructor, so assigning a new proxy rebinds all
				// three fields to the new item's sub-proxies.
				labelString_Name.Coordinator.Proxy = proxy.NameProxy;
				comboBox_Unit.Coordinator.Proxy = proxy.UnitProxy;
				comboBox_Switching.Coordinator.Proxy = proxy.SwitchingProxy;
			}
			get
			{
				return proxy;
			}
		}
		#endregion
		#region ISelectorSwitchingParamEditorManip Member

		public void SetItemizer(IItemizer itemizer)
		{
			((ITextFieldCoordinator)comboBox_Unit.Coordinator).Itemizer = itemizer;
			((ITextFieldCoordinator)comboBox_Switching.Coordinator).Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			((ITextFieldCoordinator)comboBox_Unit.Coordinator).Messenger = messenger;
			((ITextFieldCoordinator)comboBox_Switching.Coordinator).Messenger = messenger;
		}

		#endregion

	}
}
