/*
 * Lays out the extended configuration form: the save pane above the CMU compensation pane, with a
 * Close button below. The form performs no configuration work itself; it exposes both panes and an
 * OnClose event so an outside coordinator can wire them and decide when to hide it.
 */
namespace Agilent.BELDEREX.Profile {

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	using GuiModels = Agilent.BELDEREX.GuiModels;

  /// <summary>
  /// Extended Config Dialog
  /// </summary>
	public class MatrixConfigExtDialog: Agilent.BELDEREX.GuiModels.AutoForm
	{
		private System.Windows.Forms.Panel basePanel;
		private System.Windows.Forms.Button button_Close;
		private MatrixConfigExtCmuUI cmuUI;
		private MatrixConfigExtSaveUI saveUI;

		private System.ComponentModel.Container components = null;

		public MatrixConfigExtDialog()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.basePanel = new System.Windows.Forms.Panel();
			this.cmuUI = new MatrixConfigExtCmuUI();
			this.saveUI = new MatrixConfigExtSaveUI();
			this.button_Close = new System.Windows.Forms.Button();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.Controls.Add(this.cmuUI);
			this.basePanel.Controls.Add(this.saveUI);
			this.basePanel.Controls.Add(this.button_Close);
			this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(482, 688);
			this.basePanel.TabIndex = 0;
			// 
			// cmuUI
			// 
      this.cmuUI.BorderStyle = BorderStyle.Fixed3D;
			this.cmuUI.E5250A_Enabled = false;
			this.cmuUI.E5250A_Selected = false;
			this.cmuUI.Font = new System.Drawing.Font("MS UI Gothic", 9.0F);
			this.cmuUI.Location = new System.Drawing.Point(0, 96);
			this.cmuUI.Name = "cmuUI";
			this.cmuUI.Null_Enabled = true;
			this.cmuUI.Null_Selected = true;
			this.cmuUI.Select_Enabled = false;
			this.cmuUI.Select_Selected = false;
			this.cmuUI.Size = new System.Drawing.Size(480, 528);
			this.cmuUI.TabIndex = 1;
			this.cmuUI.User_Enabled = false;
			this.cmuUI.User_Selected = false;
			// 
			// saveUI
			// 
      this.saveUI.BorderStyle = BorderStyle.Fixed3D;
			this.saveUI.Font = new System.Drawing.Font("MS UI Gothic", 9.0F);
			this.saveUI.Location = new System.Drawing.Point(0, 0);
			this.saveUI.Name = "saveUI";
			this.saveUI.Size = new System.Drawing.Size(480, 96);
			this.saveUI.TabIndex = 0;
			// 
			// button_Close
			// 
			this.button_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Close.Location = new System.Drawing.Point(196, 640);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(75, 32);
			this.button_Close.TabIndex = 2;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// MatrixConfigExtDialog
			// 
			this.ClientSize = new System.Drawing.Size(482, 688);
			this.ControlBox = false;
			this.Controls.Add(this.basePanel);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MatrixConfigExtDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Extended Configuration";
			this.basePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// used to write via Coordinator.
    /// </summary>
		public MatrixConfigExtCmuUI CmuUI
		{
			get { return cmuUI; }
		}

    /// <summary>
    /// used to write via Coordinator.
    /// </summary>
		public MatrixConfigExtSaveUI SaveUI
		{
			get { return saveUI; }
		}

    /// <summary>
    /// Clicking Close only raises this event and never closes the form, so with no subscriber the
    /// button does nothing; the control box is turned off in the layout code.
    /// </summary>
    public event EventHandler OnClose = null;
    private void button_Close_Click(object sender, System.EventArgs e)
    {
      if (this.OnClose != null)
      {
        this.OnClose(sender, e);
      }
    }
	}
}
