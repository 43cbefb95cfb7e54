using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Setup screen for standby channel definition
    /// </summary>
    public partial class StandbyChannelForm : Agilent.BELDEREX.GuiModels.AutoForm
    {
        /// <summary>
        /// The constructor registers a no-op CloseRequested handler so the Close click can invoke
        /// the delegate even when nobody has subscribed.
        /// </summary>
        public StandbyChannelForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            InitializeMessageString();

            // Global event default handlers
            CloseRequested
                += new EventHandler(Fallback);
        }

        #region sub UI accessors
        public IStandbyChannelControlUI ControlUI
        { get { return this.standbyControlUI; } }

        public IStandbyChannelParamCollectionEditPane DefinitionUI
        { get { return this.standbyDefinitionUI; } }
        #endregion

        #region UI state control

        /// <summary>
        /// Shows the standby OFF button and locks the standby channel definition.
        /// </summary>
        public void SetStandbyOn()
        {
            // While standby is on, the definitions are locked so they cannot change under active
            // standby output. The control pane stays enabled so standby can still be switched off.
            this.standbyControlUI.ShowOffButton();
            this.standbyControlUI.SetOperability(true);
            this.standbyDefinitionUI.SetOperability(false);
        }

        /// <summary>
        /// Shows the standby ON button and unlocks the standby channel definition.
        /// </summary>
        public void SetStandbyOff()
        {
            // Turning standby off re-enables both panes, and the ON button becomes the only
            // visible standby button.
            this.standbyControlUI.ShowOnButton();
            this.standbyControlUI.SetOperability(true);
            this.standbyDefinitionUI.SetOperability(true);
        }

        /// <summary>
        /// Sets the UI operability.
        /// </summary>
        /// <param name="operable">If false, the UI is inoperative.</param>
        public void SetOperability(bool operable)
        {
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

        /// <summary>
        /// Sets application state to busy or sets it to not busy.
        /// </summary>
        /// <param name="busy">If true, sets application state to busy.
        /// false, otherwise.</param>
        public void SetBusy(bool busy)
        {
            // A method to call this method may be in other threads.
            if (this.InvokeRequired) {
                // Posted to the UI thread, so the cursor change happens after this returns when
                // called from another thread.
                this.BeginInvoke( busy
                                  ? (MethodInvoker)SetBusy
                                  : (MethodInvoker)SetUnbusy );
                return;
            }
            if (busy)
                SetBusy();
            else
                SetUnbusy();
        }
        #endregion

        #region Standard overrides                   /{{{1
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
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Apply consistent button traits
            Agilent.BELDEREX.GuiModels.ButtonTraits buttonTraits
                = new Agilent.BELDEREX.GuiModels.ButtonTraits();
            buttonTraits.ApplyTo(this.closeButton);
        }

        /// <summary>
        /// If close button is clicked standby channel setting form window is hidden.
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // Fire close request
            this.closeRequested.Invoke(this, EventArgs.Empty);
        }

        private void StandbyChannelForm_Closing(object sender, CancelEventArgs e)
        {
            // Every close attempt is cancelled, including system close keys. Only CloseRequested
            // listeners decide what happens when the dialog should go away.
            e.Cancel = true;        // No closable
        }

        private void SetOperable()
        {
            // This toggles Enabled on the whole panes, which is separate from each pane's own base
            // panel state. A pane's controls are usable only when both are enabled.
            this.standbyControlUI.Enabled = true;
            this.standbyDefinitionUI.Enabled = true;
        }

        private void SetUnoperable()
        {
            this.standbyControlUI.Enabled = false;
            this.standbyDefinitionUI.Enabled = false;
        }

        private void SetBusy()
        {
            // The cursor is set on the form, so it applies over both panes and the Close button.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        }

        private void SetUnbusy()
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        // When no event handler is registered, this method is used.
        private static void Fallback(Object sender, EventArgs e) {}
        #endregion

        #region Initialize strings
        private void InitializeMessageString()
        {
            this.closeButton.Text = ProfileMessageCatalog.GetString("Close");
        }
        #endregion
    }
}
