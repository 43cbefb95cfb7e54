/*
 * Windows Forms pane that implements ISelectorSwitchingPane. It places an enable check box, two
 * labels and an editor collection on the base panel, and hides the inherited add, delete, up and
 * down buttons. Check box changes are re-raised as SelectorCheckedChanged, and the interface's
 * VisibleChanged and Validating events map onto the control's own events. SetOperability enables
 * or disables the whole base panel, while EditorsEditable affects only the editor collection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile
{
	public class SelectorSwitchingPane : TitledParamCollectionEditPane, ISelectorSwitchingPane
	{
		public SelectorSwitchingPane()
		{
			InitializeComponent();
			// Keeps the delegate non-null so checkBox_Enabled_CheckedChanged can invoke it without
			// a check.
			onSelectorCheckedChanged += new EventHandler( Fallback );

			FieldLabelTraits traits = new FieldLabelTraits();
			traits.ApplyTo( label_Unit );
			traits.ApplyTo( label_Switching );
			
			// The traits are applied to the labels only, so the check box gets the same font and
			// colours copied by hand, replacing its designer font.
			checkBox_Enabled.Font = traits.Font;
			checkBox_Enabled.ForeColor = traits.ForeColor;
			checkBox_Enabled.BackColor = traits.BackColor;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_Switching = new System.Windows.Forms.Label();
            this.checkBox_Enabled = new System.Windows.Forms.CheckBox();
            this.editors = new Agilent.BELDEREX.Profile.SelectorSwitchingParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Location = new System.Drawing.Point(8, 8);
            this.label_Caption.Size = new System.Drawing.Size(704, 22);
            this.label_Caption.Text = "16440A SMU/PG Selector";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(200, 0);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(272, 0);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(344, 0);
            this.button_Up.Visible = false;
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(416, 0);
            this.button_Down.Visible = false;
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.Add(this.checkBox_Enabled);
            this.basepanel.Controls.Add(this.label_Switching);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Location = new System.Drawing.Point(8, 30);
            this.basepanel.Size = new System.Drawing.Size(704, 410);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Switching, 0);
            this.basepanel.Controls.SetChildIndex(this.checkBox_Enabled, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(144, 48);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(136, 23);
            this.label_Unit.TabIndex = 6;
            this.label_Unit.Text = "SMU Assignment:";
            // 
            // label_Switching
            // 
            this.label_Switching.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Switching.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Switching.Location = new System.Drawing.Point(288, 48);
            this.label_Switching.Name = "label_Switching";
            this.label_Switching.Size = new System.Drawing.Size(208, 23);
            this.label_Switching.TabIndex = 7;
            this.label_Switching.Text = "Input/Output Path:";
            // 
            // checkBox_Enabled
            // 
            this.checkBox_Enabled.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.checkBox_Enabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_Enabled.Location = new System.Drawing.Point(24, 16);
            this.checkBox_Enabled.Name = "checkBox_Enabled";
            this.checkBox_Enabled.Size = new System.Drawing.Size(280, 24);
            this.checkBox_Enabled.TabIndex = 8;
            this.checkBox_Enabled.Text = "Enable SMU/PG Selector";
            this.checkBox_Enabled.CheckedChanged += new System.EventHandler(this.checkBox_Enabled_CheckedChanged);
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(32, 72);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(480, 130);
            this.editors.TabIndex = 9;
            // 
            // SelectorSwitchingPane
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "SelectorSwitchingPane";
            this.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.Size = new System.Drawing.Size(720, 440);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region ISelectorSwitchingPane Member

		public event EventHandler SelectorCheckedChanged
		{
			add { onSelectorCheckedChanged += value; }
			remove { onSelectorCheckedChanged -= value; }
		}

		public bool SelectorChecked
		{
			get { return checkBox_Enabled.Checked; }
			set { checkBox_Enabled.Checked = value; }
		}

		public bool EditorsEditable
		{
			get { return editors.Enabled; }
			set { editors.Enabled = value; }
		}

		public ISelectorSwitchingParamEditorCollection Editors
		{
			get { return editors; }
		}

		public void SetOperability( bool operable )
		{
			// Disabling the base panel also disables its children, including the check box and the
			// editors.
			basepanel.Enabled = operable;
		}

		event EventHandler ISelectorSwitchingPane.VisibleChanged
		{
			// Explicit implementation routes interface subscribers to the control's own
			// VisibleChanged.
			add { base.VisibleChanged += value; }
			remove { base.VisibleChanged -= value; }
		}

		event CancelEventHandler ISelectorSwitchingPane.Validating
		{
			add { base.Validating += value; }
			remove { base.Validating -= value; }
		}

		#endregion

		private void checkBox_Enabled_CheckedChanged(object sender, EventArgs e)
		{
			// The pane is passed as sender rather than the check box.
			onSelectorCheckedChanged(this, e);
		}

		private static void Fallback( object sender, EventArgs args )
		{
		}

		#region Designer Fields

		private IContainer components;

        private Label label_Unit;
        private Label label_Switching;
		private CheckBox checkBox_Enabled;
        private SelectorSwitchingParamEditorCollection editors;
		private EventHandler onSelectorCheckedChanged;

		#endregion
	}
}
