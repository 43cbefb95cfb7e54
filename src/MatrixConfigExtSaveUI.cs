/*
 * Provides the "Save As Hardware Profile" pane, a caption, a label and a Save button placed inside
 * the title bar and base panel of its TitledParamEditPane base. Clicking Save only raises OnSave;
 * the confirmation and the saving are left to whoever subscribes.
 */
namespace Agilent.BELDEREX.Profile {

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	using GuiModels = Agilent.BELDEREX.GuiModels;

	public class MatrixConfigExtSaveUI: Agilent.BELDEREX.GuiModels.Composition.TitledParamEditPane 
	{
		private System.Windows.Forms.Label label_Save;
		private System.Windows.Forms.Button button_Save;

		private System.ComponentModel.Container components = null;

		public MatrixConfigExtSaveUI()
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
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_Save = new System.Windows.Forms.Label();
			this.button_Save = new System.Windows.Forms.Button();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(474, 22);
			this.label_Caption.Text = "Save As Hardware Profile";
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.button_Save);
			this.basepanel.Controls.Add(this.label_Save);
			this.basepanel.Size = new System.Drawing.Size(474, 72);
			// 
			// label_Save
			// 
			this.label_Save.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.label_Save.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label_Save.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Save.Location = new System.Drawing.Point(40, 16);
			this.label_Save.Name = "label_Save";
			this.label_Save.Size = new System.Drawing.Size(282, 40);
			this.label_Save.TabIndex = 0;
			this.label_Save.Text = "To save current configuration as Hardware Profile, click this button.";
			// 
			// button_Save
			// 
			this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Save.BackColor = System.Drawing.SystemColors.Control;
			this.button_Save.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Save.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Save.Location = new System.Drawing.Point(378, 16);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new System.Drawing.Size(75, 32);
			this.button_Save.TabIndex = 1;
			this.button_Save.Text = "Save";
			this.button_Save.UseVisualStyleBackColor = false;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// MatrixConfigExtSaveUI
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "MatrixConfigExtSaveUI";
			this.Size = new System.Drawing.Size(474, 96);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

    public event EventHandler OnSave = null;
    /// <summary>
    /// With no subscriber attached, a click has no effect.
    /// </summary>
    private void button_Save_Click(object sender, System.EventArgs e)
    {
      if (this.OnSave != null)
      {
        this.OnSave(sender, e);
      }
    }
	}
}
