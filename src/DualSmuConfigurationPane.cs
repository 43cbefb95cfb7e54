using System;
using System.Windows.Forms;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Dual SMU Configuration Pane class.
	/// This Pane class plays the role of a User Interface for the Dual SMU Configuration feature. 
	/// The ViewController class and Presenter class will use this interface instead of using Control class or UserControl class implementing this way directly.
	/// </summary>
	public class DualSmuConfigurationPane : TitledParamEditPane, IDualSmuConfigurationPane, IItemizing, IMessaging {
		/// <summary>
		/// The container of the Controls.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The Basic Configuration Field.
		/// </summary>
		private DualSmuConfigurationUI dualSmuConfiguration;

		/// <summary>
		/// The Control Buttons Used for Parameters Editing.
		/// </summary>
		private DualSmuConfigurationControlUI dualSmuConfigurationControl;

		/// <summary>
		/// Constructs and prepares this Pane.
		/// </summary>
		public DualSmuConfigurationPane() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Gets the configuration panel.
		/// </summary>
		IDualSmuConfigurationUI IDualSmuConfigurationPane.Configuration {
			get {
				// Callers see the field panel only through this interface, so they never depend on
				// the concrete user control type.
				return this.dualSmuConfiguration;
			}
		}

		/// <summary>
		/// Gets the control panel.
		/// </summary>
		IDualSmuConfigurationControlUI IDualSmuConfigurationPane.Control {
			get {
				return this.dualSmuConfigurationControl;
			}
		}

		/// <summary>
		/// Sets items for validation.
		/// </summary>
		public void SetItemizer(GuiModels.IItemizer itemizer) {
			// Validation goes to the master and slave fields inside the configuration panel; the
			// control-button panel gets no itemizer.
			this.dualSmuConfiguration.SetItemizer(itemizer);
		}

		/// <summary>
		/// Sets message dialog.
		/// </summary>
		public void SetMessenger(GuiModels.IMessenger messenger) {
			// Only the configuration panel gets the messenger, so field error messages come from
			// there and not from the control buttons.
			this.dualSmuConfiguration.SetMessenger(messenger);
		}

		/// <summary>
		/// Default dispose.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			// The base pane is disposed after the container, and disposing the base also tears
			// down the child controls held in basepanel.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Default component initialize
		/// </summary>
		private void InitializeComponent() {
			this.dualSmuConfigurationControl = new Agilent.BELDEREX.Profile.DualSmuConfigurationControlUI();
			this.dualSmuConfiguration = new Agilent.BELDEREX.Profile.DualSmuConfigurationUI();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb( ((System.Byte)(189)), ((System.Byte)(189)), ((System.Byte)(191)) );
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Location = new System.Drawing.Point(8, 8);
			this.label_Caption.Size = new System.Drawing.Size(624, 22);
			this.label_Caption.Text = "Dual HCSMU Combination";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(245)) );
			this.basepanel.Controls.Add( this.dualSmuConfiguration );
			this.basepanel.Controls.Add( this.dualSmuConfigurationControl );
			this.basepanel.Location = new System.Drawing.Point(8, 30);
			this.basepanel.Size = new System.Drawing.Size(624, 305);
			// 
			// dualSmuConfigurationControl
			// 
			this.dualSmuConfigurationControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dualSmuConfigurationControl.Location = new System.Drawing.Point(0, 259);
			this.dualSmuConfigurationControl.Name = "dualSmuConfigurationControl";
			this.dualSmuConfigurationControl.Size = new System.Drawing.Size(620, 42);
			this.dualSmuConfigurationControl.TabIndex = 0;
			// 
			// dualSmuConfiguration
			// 
			this.dualSmuConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dualSmuConfiguration.Location = new System.Drawing.Point(0, 0);
			this.dualSmuConfiguration.Name = "dualSmuConfiguration";
			this.dualSmuConfiguration.Size = new System.Drawing.Size(620, 259);
			this.dualSmuConfiguration.TabIndex = 1;
			// 
			// DualSmuConfigurationPane
			// 
			this.Name = "DualSmuConfigurationPane";
			this.Padding = new System.Windows.Forms.Padding(8,8,8,0);
			this.Size = new System.Drawing.Size(640, 335);
			this.basepanel.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// Occurs when the visibility of this instance changes. 
		/// </summary>
		event EventHandler IDualSmuConfigurationPane.VisibleChanged {
			add {
				// The interface event forwards straight to the control's own VisibleChanged, so
				// adding or removing a handler here is the same as doing it on the control.
				this.VisibleChanged += value;
			}
			remove {
				this.VisibleChanged -= value;
			}
		}

		/// <summary>
		/// Gets whether or not this instance is visible. 
		/// </summary>
		bool IDualSmuConfigurationPane.Visible {
			get {
				return this.Visible;
			}
		}

		/// <summary>
		/// Gets/Sets whether or not this instance is enabled. 
		/// </summary>
		bool IDualSmuConfigurationPane.Enabled {
			get {
				return this.Enabled;
			}
			set {
				// Disabling the pane also disables every child control, including both SMU fields
				// and the Enable check box.
				this.Enabled = value;
			}
		}

	}
}
