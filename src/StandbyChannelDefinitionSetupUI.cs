using System;
using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Definition of standby channel.
    /// </summary>
    public partial class StandbyChannelDefinitionSetupUI
        : Agilent.BELDEREX.GuiModels.Composition.TitledParamCollectionEditPane
        , IStandbyChannelParamCollectionEditPane
        , Agilent.BELDEREX.GuiModels.Composition.IParamsEditCoordinatorUI
    {
        #region constructor, correspondence to the properties of SpaModel
        public StandbyChannelDefinitionSetupUI()
        {
            InitializeComponent();

            // Sets the default note text. ConformTo later replaces it for a specific model.
            InitializeMessageString();

            this.editors.ControlAdded
                += new ControlEventHandler(editors_EditorAdded);
            this.editors.ControlRemoved
                += new ControlEventHandler(editors_EditorRemoved);
            this.editors.Resize
                += new EventHandler(editors_Resize);
        }

        public IStandbyChannelParamEditorCollection Editors
        { get { return this.editors; } }

        /// <summary>
        /// you should call this method on SpaModel change
        /// </summary>
        public void ConformTo(Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface.SpaModel model)
        {
            // Only the B1505A gets its own note. Any other model gets the default text, which also
            // restores the note after switching away from that model.
            switch (model) {
            case Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface.SpaModel.AgB1505A:
                label_Note.Text = ProfileMessageCatalog.GetString("AgB1505AStandbyChannelDefinitionNoteForUser");
                break;

            default:
                label_Note.Text = ProfileMessageCatalog.GetString("StandbyChannelDefinitionNoteForUser");
                break;
            }
        }
        #endregion

        #region UI control
        /// <summary>
        /// control the visibility of forced output note
        /// </summary>
        public void ShowNote(bool show)
        {
            if (this.InvokeRequired) {
                this.BeginInvoke( show
                                  ? (MethodInvoker)ShowNote
                                  : (MethodInvoker)HideNote );
                return;
            }
            if (show)
                ShowNote();
            else
                HideNote();
        }

        /// <summary>
        /// Sets UI operability. If operable is false, controls on the panel cannot be manipulated.
        /// </summary>
        /// <param name="operable">Set false in case that other setup Form is currently open.</param>
        public void SetOperability(bool operable)
        {
            // A method to call this method may be in other threads.
            if (this.InvokeRequired) {
                this.BeginInvoke( operable
                                  ? (MethodInvoker)SetOperable
                                  : (MethodInvoker)SetUnoperable );
                return;
            }
            if (operable)
                SetOperable();
            else
                SetUnoperable();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowNote()
        {
            this.label_Note.Visible = true;
        }

        private void HideNote()
        {
            this.label_Note.Visible = false;
        }

        private void SetOperable()
        {
            this.basepanel.Enabled = true;
        }

        private void SetUnoperable()
        {
            this.basepanel.Enabled = false;
        }

        /// <summary>
        /// Adjusts the location of tag labels above the standby channel definition items.
        /// </summary>
        private void AdjustLocationOfLabels()
        {
            // Label positions come from the first editor's field offsets. With no editors there is
            // nothing to align to, and the labels keep their current positions.
            if (this.editors.Count == 0) return;

            int startpoint = this.editors.Left;
            // FieldLocations is read at indices 0 to 4, so each editor must expose at least five
            // offsets. The offsets are relative to the editor, so the collection's Left is added:
            // Left 16 plus offset 40 puts the label at 56.
            label_Standby.Left = startpoint + editors[0].FieldLocations[0];
            label_Unit.Left = startpoint + editors[0].FieldLocations[1];
            label_Mode.Left = startpoint + editors[0].FieldLocations[2];
            label_Source.Left = startpoint + editors[0].FieldLocations[3];
            label_Compliance.Left = startpoint + editors[0].FieldLocations[4];
        }
        #endregion

        #region event handler
        /// <summary>
        /// A handler for the change of the editors control container size.
        /// </summary>
        private void editors_Resize( object sender, System.EventArgs e)
        {
            AdjustLocationOfLabels();
        }
        #endregion

        #region Initialize strings
        private void InitializeMessageString()
        {
            this.label_Note.Text = ProfileMessageCatalog.GetString("StandbyChannelDefinitionNoteForUser");
        }
        #endregion

        #region event handler for editor collection changes
        /// <summary>
        /// Manages the visibilities of the tag labels above the standby channel definition item
        /// according to editors count.
        /// </summary>
        private void editors_EditorAdded(object sender, ControlEventArgs e)
        {
            // A standby channel definition item was added.
            if (e.Control is IStandbyChannelParamEditor && this.editors.Count == 1) {
                // This runs only when the first definition item arrives, when the count goes from
                // 0 to 1. The no-entry label is removed from the panel rather than hidden, and
                // later additions skip this step.
                this.basepanel.Controls.Remove(this.label_NoEntry);
                AdjustLocationOfLabels();
            }
        }

        /// <summary>
        /// Manages the visibilities of the tag labels above the standby channel definition item
        /// according to editors count.
        /// </summary>
        private void editors_EditorRemoved(object sender, ControlEventArgs e)
        {
            // When the last item is gone, the no-entry label is put back and moved to the front so
            // the empty collection does not cover it.
            if (this.editors.Count == 0) {
                this.basepanel.Controls.Add(this.label_NoEntry);
                this.basepanel.Controls.SetChildIndex(label_NoEntry, 0);
            }

            // Reset the buttons state.
            this.Add_Enabled = true;
            // After any removal no item is selected, so only Add stays enabled.
            this.Delete_Enabled = false;
            this.Up_Enabled = false;
            this.Down_Enabled = false;
        }
        #endregion
    }
}
