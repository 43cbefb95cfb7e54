namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.BELDEREX.GuiModels;
    using Agilent.BELDEREX.GuiModels.Composition;
    using Agilent.BELDEREX.Nls;

    /// <summary>
    /// Container pane of the switching matrix configuration.
    /// </summary>
    public class MatrixConfigPane : System.Windows.Forms.UserControl, IMatrixConfigPane
    {
        #region Attributes

        /// <summary>
        /// Stores an instance of IMessenger which is used to display
        /// dialog messages for ParamEditPane UI.
        /// </summary>
        private IMessenger messenger;

        private System.Windows.Forms.Panel basePanel;
        private Agilent.BELDEREX.Profile.MatrixConfigGenericPane matrixConfigGenericPane;
        private Agilent.BELDEREX.Profile.MatrixConfigPortPane matrixConfigPortPane;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Visible property of this ConfigPane inside this object.
        /// </summary>
        bool IMatrixConfigPane.Visible
        {
            set
            {
                this.Visible = value;
            }
            get
            {
                return this.Visible;
            }
        }

        #endregion




        #region Constructor
        /// <summary>
        /// Establishes an instance of the MatrixConfigPane with default initial condition.
        /// </summary>
        public MatrixConfigPane()
        {
            // InitializeComponent must run first; the messenger is set afterwards, so Notify works
            // only once the constructor has finished.
            this.InitializeComponent();
            // Instantiates the default messenger.
            this.messenger = new MessageDialog();
        }

        /// <summary>
        /// Releases the resources used by this control.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged
        /// resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Notifies the exception information.
        /// </summary>
        /// <param name="e">The Nls exception which corresponds to the NLS message.</param>
        public void Notify(NlsException e)
        {
            // Both overloads forward to the same messenger, so which one runs is decided by the
            // static type of the argument at the call site.
            this.messenger.Notify(e);
        }

        /// <summary>
        /// Notify the exception information.
        /// </summary>
        /// <param name="e">Exception that is thrown to report an error.</param>
        public void Notify(System.Exception e)
        {
            this.messenger.Notify(e);
        }
        #endregion

        #region Designer Procedure
        /// <summary>
        /// Establishes the user interface of the MatrixConfigPane.
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel = new System.Windows.Forms.Panel();
            this.matrixConfigPortPane = new Agilent.BELDEREX.Profile.MatrixConfigPortPane();
            this.matrixConfigGenericPane = new Agilent.BELDEREX.Profile.MatrixConfigGenericPane();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.matrixConfigPortPane);
            this.basePanel.Controls.Add(this.matrixConfigGenericPane);
            this.basePanel.Location = new System.Drawing.Point(8, 8);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(688, 394);
            this.basePanel.TabIndex = 0;
            // 
            // matrixConfigPortPane
            // 
            this.matrixConfigPortPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.matrixConfigPortPane.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.matrixConfigPortPane.Location = new System.Drawing.Point(0, 112);
            this.matrixConfigPortPane.Name = "matrixConfigPortPane";
            this.matrixConfigPortPane.Size = new System.Drawing.Size(688, 282);
            this.matrixConfigPortPane.TabIndex = 1;
            // 
            // matrixConfigGenericPane
            // 
            this.matrixConfigGenericPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.matrixConfigGenericPane.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.matrixConfigGenericPane.Location = new System.Drawing.Point(0, 0);
            this.matrixConfigGenericPane.MatrixTypeText = "No Switching Matrix";
            this.matrixConfigGenericPane.Name = "matrixConfigGenericPane";
            this.matrixConfigGenericPane.Size = new System.Drawing.Size(688, 112);
            this.matrixConfigGenericPane.TabIndex = 0;
            // 
            // MatrixConfigPane
            // 
            this.Controls.Add(this.basePanel);
            this.Name = "MatrixConfigPane";
            this.Size = new System.Drawing.Size(720, 440);
            this.VisibleChanged += new System.EventHandler(this.configPane_VisibleChanged);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the interface of the <see cref="MatrixConfigPortPane"/> in this control.
        /// </summary>
        public IMatrixConfigPortPane MatrixConfigPortPane
        {
            get
            {
                // Callers get only the interface, so they cannot reach the designer fields of the
                // child pane.
                return this.matrixConfigPortPane;
            }
        }

        /// <summary>
        /// Gets the interface of the <see cref="MatrixConfigGenericPane"/> in this control.
        /// </summary>
        public IMatrixConfigGenericPane MatrixConfigGenericPane
        {
            get
            {
                return this.matrixConfigGenericPane;
            }
        }
        #endregion

        #region Events
        #region ConfigPane_VisibleChanged Event
        /// <summary>
        /// Occurs after the Visible property of this object has been successfully completed.
        /// </summary>
        public event EventHandler ConfigPane_VisibleChanged;

        /// <summary>
        /// Represents the configPane_VisibleChanged event handler. 
        /// Used to reset the screen position for the selected ParamEditor.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void configPane_VisibleChanged(object sender, EventArgs e)
        {
            // Raised on every change of Visible, both when the pane is shown and when it is
            // hidden; subscribers must check Visible themselves.
            if (this.ConfigPane_VisibleChanged != null)
            {
                // The sender passed on is this pane, because the handler is attached to the pane's
                // own VisibleChanged.
                this.ConfigPane_VisibleChanged(sender, e);
            }
        }
        #endregion
        #endregion
    }
}
