/*
 * Shows the correction frequencies of one ICmuCorrectionOption as a checked list whose edits are
 * held apart from the option. AssignReference fills the list and a parallel bool array in the
 * option's frequency order, the ItemCheck handler keeps that array in step with each click, and
 * FixValue copies it back into the frequencies. AssignReference has to run before FixValue,
 * because FixValue reads the option stored there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;


namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Lists the option's correction frequencies with a check box each. Edits go to a private
	/// copy of the flags and reach the option only through FixValue.
	/// </summary>
	public class CmuCalibrationOptionsFrequencyPane : System.Windows.Forms.UserControl
	{
		#region variables
		private ICmuCorrectionOption	option;
		/// <summary>
		/// Starts empty, so a check event raised before AssignReference falls outside the bounds
		/// test in listFrequencyItemCheck and is ignored.
		/// </summary>
		private bool[]					enabledFlags = new bool[0];
		#endregion

		public CmuCalibrationOptionsFrequencyPane()
		{
			InitializeComponent();

			// Wired after InitializeComponent, because listFrequency only exists once that has
			// run.
			listFrequency.ItemCheck += new ItemCheckEventHandler(listFrequencyItemCheck);
		}


		public void	AssignReference(ICmuCorrectionOption argOpt)
		{
			option = argOpt;
			// The flags are copied, so the option stays untouched until FixValue.
			ICmuCorrectionFrequency[] frequencies = option.Frequencies;
			// Flag i belongs to list row i and to frequencies[i]; the handler and FixValue both
			// rely on this shared index.
			enabledFlags = new bool[frequencies.Length];

			// BeginUpdate holds repainting while every row is replaced, and EndUpdate shows the
			// new list once.
			listFrequency.BeginUpdate();
			listFrequency.Items.Clear();
			for (int i = 0; i < frequencies.Length; i++)
			{
				enabledFlags[i] = frequencies[i].Enabled;
				listFrequency.Items.Add(UnitPrefixConverter.ConvertToString(frequencies[i].Frequency.Value, "Hz"), enabledFlags[i]);
			}
			listFrequency.EndUpdate();
		}

		/// <summary>
		/// Writes the checked state of every frequency into the option.
		/// </summary>
		public void	FixValue()
		{
			ICmuCorrectionFrequency[] frequencies = option.Frequencies;
			// Both bounds are checked, so if the option's frequency count differs from the count
			// read in AssignReference, only the shared leading entries are written; with 5 flags
			// and 4 frequencies, indices 0 to 3 are set.
			for (int i = 0; i < frequencies.Length && i < enabledFlags.Length; i++)
			{
				frequencies[i].Enabled = enabledFlags[i];
			}
		}

		#region Event Routine
		private void listFrequencyItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck is raised before the box changes, so the new state comes from e.NewValue
			// rather than from the list.
			if (e.Index >= 0 && e.Index < enabledFlags.Length)
			{
				enabledFlags[e.Index] = (e.NewValue == CheckState.Checked);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			BannerTraits				bannerTrait = new BannerTraits();
			// The shared banner and field-set styling is applied when the pane loads.
			bannerTrait.ApplyTo(this.bannerFrequency);

			FieldSetTraits			frametrait = new FieldSetTraits();
			frametrait.ApplyTo(this.panelFrequency);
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
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelFrequency = new System.Windows.Forms.Panel();
			this.listFrequency = new System.Windows.Forms.CheckedListBox();
			this.bannerFrequency = new System.Windows.Forms.Label();
			this.panelFrequency.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelFrequency
			// 
			this.panelFrequency.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelFrequency.Controls.Add(this.listFrequency);
			this.panelFrequency.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelFrequency.Location = new System.Drawing.Point(2, 28);
			this.panelFrequency.Name = "panelFrequency";
			this.panelFrequency.Size = new System.Drawing.Size(376, 300);
			this.panelFrequency.TabIndex = 19;
			// 
			// listFrequency
			// 
			this.listFrequency.CheckOnClick = true;
			this.listFrequency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listFrequency.IntegralHeight = false;
			this.listFrequency.Location = new System.Drawing.Point(6, 6);
			this.listFrequency.Name = "listFrequency";
			this.listFrequency.Size = new System.Drawing.Size(360, 284);
			this.listFrequency.TabIndex = 61;
			// 
			// bannerFrequency
			// 
			this.bannerFrequency.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerFrequency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerFrequency.Location = new System.Drawing.Point(2, 2);
			this.bannerFrequency.Name = "bannerFrequency";
			this.bannerFrequency.Size = new System.Drawing.Size(376, 24);
			this.bannerFrequency.TabIndex = 20;
			this.bannerFrequency.Text = "Correction Frequency";
			this.bannerFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CmuCalibrationOptionsFrequencyPane
			// 
			this.Controls.Add(this.bannerFrequency);
			this.Controls.Add(this.panelFrequency);
			this.Name = "CmuCalibrationOptionsFrequencyPane";
			this.Size = new System.Drawing.Size(380, 330);
			this.panelFrequency.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Control
		private System.Windows.Forms.Panel panelFrequency;
		private System.Windows.Forms.Label bannerFrequency;
		private System.Windows.Forms.CheckedListBox listFrequency;
		#endregion

		#region Container
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

	}
}
