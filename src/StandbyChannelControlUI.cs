using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Description of StandbyChannelControlUI.
    /// </summary>
    public partial class StandbyChannelControlUI
        : Agilent.BELDEREX.GuiModels.Composition.TitledParamEditPane
        , IStandbyChannelControlUI
    {
        public StandbyChannelControlUI()
        {
            InitializeComponent();

            // Both request events get a no-op handler here so the click handlers can invoke the
            // delegates without a null check. Without it, a click with no listener attached would
            // throw.
            StandbyOnRequested
                += new EventHandler(Fallback);
            StandbyOffRequested
                += new EventHandler(Fallback);
        }

        /// <summary>
        /// You should call this method if the automatic standby channel control is activated.
        /// Except if the case, it is necessary to specify the standby switching status.
        /// </summary>
        public void ShowOnButton()
        {
            // Callers may be on another thread, so the switch is posted to the UI thread and runs
            // later. The buttons may not have changed yet when this method returns.
            if (this.InvokeRequired) {
                this.BeginInvoke( new MethodInvoker(MakeOnButtonVisible) );
                return;
            }
            MakeOnButtonVisible();
        }

        /// <see cref="ShowOnButton()"/>
        public void ShowOffButton()
        {
            if (this.InvokeRequired) {
                this.BeginInvoke( new MethodInvoker(MakeOffButtonVisible) );
                return;
            }
            MakeOffButtonVisible();
        }

        /// <summary>
        /// Sets UI operability. If operable is false, controls on the panel cannot be manipulated.
        /// </summary>
        /// <param name="operable"> Set false in case that other setup Form is currently open.</param>
        public void SetOperability(bool operable)
        {
            // A method to call this method may be in other threads.
            if (this.InvokeRequired) {
                // The method is picked on the calling thread, so the queued call carries the
                // requested state rather than reading it again later.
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

        /// <summary>
        /// The ON and OFF buttons share one location and size, so exactly one of them must be
        /// visible at a time or one covers the other.
        /// </summary>
        private void MakeOnButtonVisible()
        {
            this.standbyOnButton.Visible = true;
            this.standbyOffButton.Visible = false;
        }

        private void MakeOffButtonVisible()
        {
            this.standbyOnButton.Visible = false;
            this.standbyOffButton.Visible = true;
        }

        private void SetOperable()
        {
            // Disabling the base panel disables every child control at once, including both
            // standby buttons.
            this.basepanel.Enabled = true;
        }

        private void SetUnoperable()
        {
            this.basepanel.Enabled = false;
        }

        /// <summary>
        /// Standby On button clicked.
        /// </summary>
        private void standbyOnButton_Click( object sender, System.EventArgs e )
        {
            this.standbyOnRequested.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Standby Off button clicked.
        /// </summary>
        private void standbyOffButton_Click( object sender, System.EventArgs e )
        {
            this.standbyOffRequested.Invoke(this, EventArgs.Empty);
        }

        // When no event handler is registered, this method is used.
        private static void Fallback(Object sender, EventArgs e) {}
    }
}
