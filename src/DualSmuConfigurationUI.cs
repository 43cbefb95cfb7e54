/*
 * A user control that lays out an enable check box beside two labeled combo-box fields, one for
 * the master unit and one for the slave unit, and exposes them through IDualSmuConfigurationUI.
 * The check box's Checked state and CheckedChanged event serve as the configuration's on/off
 * property and event, while each field is handed out only as its coordinator. SetItemizer and
 * SetMessenger give the same itemizer or messenger to both coordinators, so they rely on the
 * fields that the constructor's InitializeComponent call creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Field panel for selecting the master and slave units of the dual SMU configuration.
	/// </summary>
	public class DualSmuConfigurationUI : System.Windows.Forms.UserControl, IDualSmuConfigurationUI, IItemizing, IMessaging {
		private System.Windows.Forms.TableLayoutPanel dualSmuConfigurationLayout;
		private System.Windows.Forms.FlowLayoutPanel dualSmuConfigurationflowLayoutPanel;
		private System.Windows.Forms.Panel masterSmuPanel;
		private System.Windows.Forms.Panel slaveSmuPanel;
		private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField masterSmuField;
		private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField slaveSmuField;
		private System.Windows.Forms.Label masterSmuLabel;
		private System.Windows.Forms.Label slaveSmuLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox enabledCheckBox;

		/// <summary>
		/// Constructs and prepares this User Control.
		/// </summary>
		public DualSmuConfigurationUI() {
			InitializeComponent();
		}

		/// <summary>
		/// Occurs when on/off of the configuration changes.
		/// </summary>
		event EventHandler IDualSmuConfigurationUI.ConfigurationEnabledChanged {
			add {
				// Handlers attach straight to the check box, so they run on every change of
				// Checked, including changes made through the ConfigurationEnabled setter.
				this.enabledCheckBox.CheckedChanged += value;
			}

			remove {
				this.enabledCheckBox.CheckedChanged -= value;
			}
		}

		/// <summary>
		/// Gets/Sets on/off of the configuration.
		/// </summary>
		bool IDualSmuConfigurationUI.ConfigurationEnabled {
			get {
				return this.enabledCheckBox.Checked;
			}
			set {
				// Assigning the value the box already holds raises no CheckedChanged, since a
				// check box raises it only on an actual change.
				this.enabledCheckBox.Checked = value;
			}
		}

		/// <summary>
		/// Gets the field for master.
		/// </summary>
		IDescriptorFieldCoordinator IDualSmuConfigurationUI.Master {
			get {
				return this.masterSmuField.Coordinator;
			}
		}

		/// <summary>
		/// Gets the field for slave.
		/// </summary>
		IDescriptorFieldCoordinator IDualSmuConfigurationUI.Slave {
			get {
				return this.slaveSmuField.Coordinator;
			}
		}

		/// <summary>
		/// Sets the itemizer for validation.
		/// </summary>
		/// <param name="itemizer"></param>
		public void SetItemizer(GuiModels.IItemizer itemizer) {
			// Both fields share one itemizer, so master and slave selections are validated against
			// the same items.
			this.masterSmuField.Coordinator.Itemizer = itemizer;
			this.slaveSmuField.Coordinator.Itemizer = itemizer;
		}

		/// <summary>
		/// Sets the messenger.
		/// </summary>
		/// <param name="messenger"></param>
		public void SetMessenger(GuiModels.IMessenger messenger) {
			// Both coordinators report through the same messenger.
			this.masterSmuField.Coordinator.Messenger = messenger;
			this.slaveSmuField.Coordinator.Messenger = messenger;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.dualSmuConfigurationLayout = new System.Windows.Forms.TableLayoutPanel();
			this.dualSmuConfigurationflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.masterSmuPanel = new System.Windows.Forms.Panel();
			this.masterSmuLabel = new System.Windows.Forms.Label();
			this.masterSmuField = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
			this.slaveSmuPanel = new System.Windows.Forms.Panel();
			this.slaveSmuLabel = new System.Windows.Forms.Label();
			this.slaveSmuField = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.dualSmuConfigurationLayout.SuspendLayout();
			this.dualSmuConfigurationflowLayoutPanel.SuspendLayout();
			this.masterSmuPanel.SuspendLayout();
			this.slaveSmuPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dualSmuConfigurationLayout
			// 
			this.dualSmuConfigurationLayout.ColumnCount = 3;
			this.dualSmuConfigurationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dualSmuConfigurationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.dualSmuConfigurationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dualSmuConfigurationLayout.Controls.Add(this.dualSmuConfigurationflowLayoutPanel, 1, 1);
			this.dualSmuConfigurationLayout.Controls.Add(this.enabledCheckBox, 0, 1);
			this.dualSmuConfigurationLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dualSmuConfigurationLayout.Font = new System.Drawing.Font("Tahoma", 9F);
			this.dualSmuConfigurationLayout.Location = new System.Drawing.Point(0, 0);
			this.dualSmuConfigurationLayout.Name = "dualSmuConfigurationLayout";
			this.dualSmuConfigurationLayout.RowCount = 3;
			this.dualSmuConfigurationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dualSmuConfigurationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.dualSmuConfigurationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dualSmuConfigurationLayout.Size = new System.Drawing.Size(556, 243);
			this.dualSmuConfigurationLayout.TabIndex = 0;
			// 
			// dualSmuConfigurationflowLayoutPanel
			// 
			this.dualSmuConfigurationflowLayoutPanel.Controls.Add(this.masterSmuPanel);
			this.dualSmuConfigurationflowLayoutPanel.Controls.Add(this.slaveSmuPanel);
			this.dualSmuConfigurationflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dualSmuConfigurationflowLayoutPanel.Location = new System.Drawing.Point(156, 84);
			this.dualSmuConfigurationflowLayoutPanel.Name = "dualSmuConfigurationflowLayoutPanel";
			this.dualSmuConfigurationflowLayoutPanel.Size = new System.Drawing.Size(244, 74);
			this.dualSmuConfigurationflowLayoutPanel.TabIndex = 0;
			// 
			// masterSmuPanel
			// 
			this.masterSmuPanel.Controls.Add(this.masterSmuLabel);
			this.masterSmuPanel.Controls.Add(this.masterSmuField);
			this.masterSmuPanel.Location = new System.Drawing.Point(3, 3);
			this.masterSmuPanel.Name = "masterSmuPanel";
			this.masterSmuPanel.Size = new System.Drawing.Size(240, 30);
			this.masterSmuPanel.TabIndex = 0;
			// 
			// masterSmuLabel
			// 
			this.masterSmuLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.masterSmuLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.masterSmuLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.masterSmuLabel.Location = new System.Drawing.Point(0, 0);
			this.masterSmuLabel.Name = "masterSmuLabel";
			this.masterSmuLabel.Size = new System.Drawing.Size(120, 30);
			this.masterSmuLabel.TabIndex = 20;
			this.masterSmuLabel.Text = "Master HCSMU:";
			this.masterSmuLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// masterSmuField
			// 
			this.masterSmuField.Dock = System.Windows.Forms.DockStyle.Right;
			this.masterSmuField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.masterSmuField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.masterSmuField.Items = new object[0];
			this.masterSmuField.Location = new System.Drawing.Point(120, 0);
			this.masterSmuField.Name = "masterSmuField";
			this.masterSmuField.SelectedIndex = -1;
			this.masterSmuField.SelectionLength = 0;
			this.masterSmuField.SelectionOnly = false;
			this.masterSmuField.SelectionStart = 0;
			this.masterSmuField.Size = new System.Drawing.Size(120, 30);
			this.masterSmuField.TabIndex = 0;
			// 
			// slaveSmuPanel
			// 
			this.slaveSmuPanel.Controls.Add(this.slaveSmuLabel);
			this.slaveSmuPanel.Controls.Add(this.slaveSmuField);
			this.slaveSmuPanel.Location = new System.Drawing.Point(3, 39);
			this.slaveSmuPanel.Name = "slaveSmuPanel";
			this.slaveSmuPanel.Size = new System.Drawing.Size(240, 30);
			this.slaveSmuPanel.TabIndex = 1;
			// 
			// slaveSmuLabel
			// 
			this.slaveSmuLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slaveSmuLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.slaveSmuLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.slaveSmuLabel.Location = new System.Drawing.Point(0, 0);
			this.slaveSmuLabel.Name = "slaveSmuLabel";
			this.slaveSmuLabel.Size = new System.Drawing.Size(120, 30);
			this.slaveSmuLabel.TabIndex = 21;
			this.slaveSmuLabel.Text = "Slave HCSMU:";
			this.slaveSmuLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// slaveSmuField
			// 
			this.slaveSmuField.Dock = System.Windows.Forms.DockStyle.Right;
			this.slaveSmuField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.slaveSmuField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.slaveSmuField.Items = new object[0];
			this.slaveSmuField.Location = new System.Drawing.Point(120, 0);
			this.slaveSmuField.Name = "slaveSmuField";
			this.slaveSmuField.SelectedIndex = -1;
			this.slaveSmuField.SelectionLength = 0;
			this.slaveSmuField.SelectionOnly = false;
			this.slaveSmuField.SelectionStart = 0;
			this.slaveSmuField.Size = new System.Drawing.Size(120, 30);
			this.slaveSmuField.TabIndex = 1;
			// 
			// enabledCheckBox
			// 
			this.enabledCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.enabledCheckBox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.enabledCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.enabledCheckBox.Location = new System.Drawing.Point(72, 84);
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.Size = new System.Drawing.Size(78, 24);
			this.enabledCheckBox.TabIndex = 16;
			this.enabledCheckBox.Text = "Enable";
			// 
			// DualSmuConfigurationUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dualSmuConfigurationLayout);
			this.Name = "DualSmuConfigurationUI";
			this.Size = new System.Drawing.Size(556, 243);
			this.dualSmuConfigurationLayout.ResumeLayout(false);
			this.dualSmuConfigurationflowLayoutPanel.ResumeLayout(false);
			this.masterSmuPanel.ResumeLayout(false);
			this.slaveSmuPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
