/*
 * Provides a strip with a single Apply button centred at the bottom, exposing its click as the
 * interface's Applied event and its Enabled state as Applicable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Agilent.BELDEREX.Profile {
    /// <summary>
    /// Summary description for DualSmuConfigurationControlUI.
    /// </summary>
    public class DualSmuConfigurationControlUI : System.Windows.Forms.UserControl, IDualSmuConfigurationControlUI {
        #region initialize GUI
        public DualSmuConfigurationControlUI() {
             //
             // Required for Windows Form Designer support
             //
            InitializeComponent();
         }
        #endregion
        #region IDualSmuConfigurationControlUI
        /// <summary>
        /// Handlers attach directly to the button's Click, so the sender they receive is the
        /// button.
        /// </summary>
        event EventHandler IDualSmuConfigurationControlUI.Applied {
		    add { this.applyButton.Click += value; }
		    remove { this.applyButton.Click -= value; }
        }
		    
        /// <summary>
        /// Applicable is the Apply button's own Enabled flag, with no separate state.
        /// </summary>
        bool IDualSmuConfigurationControlUI.Applicable {
		    get { return this.applyButton.Enabled; }
		    set { this.applyButton.Enabled = value; }
        }
        #endregion
        #region Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
        #region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.buttonLayout = new System.Windows.Forms.TableLayoutPanel();
			this.applyButton = new System.Windows.Forms.Button();
			this.buttonLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonLayout
			// 
			this.buttonLayout.ColumnCount = 3;
			this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
			this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.buttonLayout.Controls.Add(this.applyButton, 1, 0);
			this.buttonLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonLayout.Location = new System.Drawing.Point(0, 0);
			this.buttonLayout.Name = "buttonLayout";
			this.buttonLayout.RowCount = 1;
			this.buttonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.buttonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.buttonLayout.Size = new System.Drawing.Size(401, 42);
			this.buttonLayout.TabIndex = 0;
			// 
			// applyButton
			// 
			this.applyButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.applyButton.Location = new System.Drawing.Point(155, 3);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(90, 36);
			this.applyButton.TabIndex = 11;
			this.applyButton.Text = "Apply";
			this.applyButton.UseVisualStyleBackColor = true;
			// 
			// DualSmuConfigurationControlUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.buttonLayout);
			this.Name = "DualSmuConfigurationControlUI";
			this.Size = new System.Drawing.Size(401, 42);
			this.buttonLayout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
        #region Designer defined field
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Three columns whose fixed 96-pixel middle column sits between two equal percentage
		/// columns, keeping the Apply button centred as the width changes.
		/// </summary>
		private TableLayoutPanel buttonLayout;
		private Button applyButton;
		#endregion
    }
}
