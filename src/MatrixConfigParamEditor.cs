namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.BELDEREX.DataModels;
    using Agilent.BELDEREX.GuiModels;
    using Agilent.BELDEREX.GuiModels.Composition;

    /// <summary>
    /// MatrixConfig UI user control object. This object corresponds to one of input ports
    /// shown in the switching matrix configuration pane of the GUI.
    /// </summary>
    public class MatrixConfigParamEditor : ParamEditor, IMatrixConfigParamEditor, IMatrixConfigParamEditorManip
    {
        private MatrixConfigParamProxy proxy;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckBox checkBox_Coupled;
        private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBox_Port;
        private System.Windows.Forms.Label label_Port;
        private System.ComponentModel.IContainer components;

        #region Constructors

        /// <summary>
        /// Establishes an instance of the MatrixConfigParamEditor.
        /// </summary>
        public MatrixConfigParamEditor()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Establishes an instance of the MatrixConfigParamEditor with proxy.
        /// </summary>
        /// <param name="argProxy">ParamProxy connecting this object with source/destination 
        /// channel, GUI window, and associated fields.</param>
        public MatrixConfigParamEditor(MatrixConfigParamProxy argProxy)
            : this()
        {
            // Proxy must not be null: the setter and the lines below dereference it, so a null
            // proxy throws NullReferenceException.
            this.Proxy = argProxy;
            // The label shows the port descriptor name with a trailing colon, for example "Port
            // 1:".
            this.label_Port.Text = ((IDescriptor)this.Proxy.Setup.Port).Name + ":";
            // The Proxy setter has already called SetMasterPort, so this second call gives the
            // same result and only repeats the update.
            this.SetMasterPort(this.Proxy);
        }
        #endregion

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

        #region Component Designer generated code
        /// <summary>
        /// Establishes UI controls and properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.checkBox_Coupled = new System.Windows.Forms.CheckBox();
            this.comboBox_Port = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
            this.label_Port = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkBox_Coupled);
            this.panel.Controls.Add(this.comboBox_Port);
            this.panel.Controls.Add(this.label_Port);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(312, 30);
            this.panel.TabIndex = 0;
            // 
            // checkBox_Coupled
            // 
            this.checkBox_Coupled.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.checkBox_Coupled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_Coupled.Location = new System.Drawing.Point(232, 0);
            this.checkBox_Coupled.Name = "checkBox_Coupled";
            this.checkBox_Coupled.Size = new System.Drawing.Size(80, 24);
            this.checkBox_Coupled.TabIndex = 2;
            this.checkBox_Coupled.Visible = false;
            this.checkBox_Coupled.Click += new System.EventHandler(this.checkBox_Coupled_Click);
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Port.Location = new System.Drawing.Point(104, 0);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.SelectionOnly = false;
            this.comboBox_Port.Size = new System.Drawing.Size(120, 22);
            this.comboBox_Port.TabIndex = 1;
            this.comboBox_Port.Enter += new System.EventHandler(this.editor_Enter);
            this.comboBox_Port.ValueChanged += new System.EventHandler(port_ValueChanged);
            // 
            // label_Port
            // 
            this.label_Port.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.label_Port.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Port.Location = new System.Drawing.Point(0, 0);
            this.label_Port.Name = "label_Port";
            this.label_Port.TabIndex = 0;
            this.label_Port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MatrixConfigParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "MatrixConfigParamEditor";
            this.Size = new System.Drawing.Size(312, 30);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events
        #region Coupled_Clicked Event
        /// <summary>
        /// Occurs right after the mouse clicking event triggered when the <see cref="checkBox_Coupled"/> is clicked.
        /// </summary>
        public event EventHandler Coupled_Clicked;

        /// <summary>
        /// Represents the editor_Coupled_Clicked event handler.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void checkBox_Coupled_Click(object sender, EventArgs e)
        {
            // The proxy is updated before listeners are told, so Coupled_Clicked handlers read the
            // new MasterCoupled value; proxy must already be set or this throws.
            this.proxy.MasterCoupled = this.checkBox_Coupled.Checked;
            if (this.Coupled_Clicked != null)
            {
                // The sender passed on is this editor rather than the check box, so the collection
                // can tell which port changed.
                this.Coupled_Clicked(this, e);
            }
        }
        #endregion

        #region Port_ValueChanged Event
        /// <summary>
        /// Occurs right after the port combo box has been changed.
        /// </summary>
        public event EventHandler Port_ValueChanged;

        /// <summary>
        /// Represents the port_ValueChanged event handler. 
        /// This event occurs when the Value property of 
        /// the editor's comboBox_Port has changed.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void port_ValueChanged(object sender, EventArgs e)
        {
            if (this.Port_ValueChanged != null)
            {
                // Like Coupled_Clicked, the sender passed on is the editor, not the combo box.
                this.Port_ValueChanged(this, e);
            }
        }
        #endregion
        #endregion

        #region Property
        #region IMatrixConfigParamEditor
        /// <summary>
        /// Gets or sets the check mark state of the coupled check box of this object.
        /// </summary>
        public bool CoupledChecked
        {
            get
            {
                return this.checkBox_Coupled.Checked;
            }

            set
            {
                // Setting Checked here changes the check box only; it does not raise Click, so
                // proxy.MasterCoupled is not updated.
                this.checkBox_Coupled.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the text of the port name of this editor object.
        /// </summary>
        public string PortName
        {
            get
            {
                return this.comboBox_Port.Text;
            }

            set
            {
                // Setting Text directly bypasses the coordinator's lookup from port number to
                // name.
                this.comboBox_Port.Text = value;
            }
        }
        #endregion
        #endregion

        #region IParamEditorUIManipulator Members

        /// <summary>
        /// Gets or sets the proxy for this editor.
        /// </summary>
        public MatrixConfigParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }
            set
            {
                this.proxy = value;
                // SetMasterPort reads this.Proxy, so the field must be assigned before this call.
                this.SetMasterPort(this.proxy);
                // Sets up the proxy information for the coordinator of the combo box (port number <--> port name)
                this.comboBox_Port.Coordinator.Proxy = value.ResourceProxy;
            }
        }

        /// <summary>
        /// Gets the locations of the UI fields.
        /// </summary>
        public int[] FieldLocations
        {
            get
            {
                // The three left edges follow label, combo box, check box order, for example 0,
                // 104 and 232 with the designer layout.
                int[] result = new int[3];
                result[0] = this.label_Port.Left;
                result[1] = this.comboBox_Port.Left;
                result[2] = this.checkBox_Coupled.Left;

                return result;
            }
        }
        #endregion


        #region IItemizing メンバ
        /// <summary>
        /// Sets the content item holder to be used in the coordinator.
        /// </summary>
        /// <param name="itemizer">The new itemizer object to be set.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            // The combo box coordinator fills its item list through the itemizer, so an editor has
            // no port choices until one is set.
            this.comboBox_Port.Coordinator.Itemizer = itemizer;
        }
        #endregion

        #region IMessaging メンバ
        /// <summary>
        /// Sets up the message object.
        /// </summary>
        /// <param name="messenger">The messenger object to be set.</param>
        public void SetMessenger(IMessenger messenger)
        {
            this.comboBox_Port.Coordinator.Messenger = messenger;
        }
        #endregion

        /// <summary>
        /// Sets up the master/slave port indicator and the Kelvin/CMU indicator.
        /// </summary>
        /// <param name="proxy">Proxy to be used to change the content in this object.</param>
        private void SetMasterPort(MatrixConfigParamProxy proxy)
        {
            // Reads this.Proxy instead of the argument, so the result depends on the field that is
            // already stored.
            if (this.Proxy.Master)
            {
                this.checkBox_Coupled.Visible = true;
                // Kelvin takes priority: a master port flagged both Kelvin and CMU is labelled
                // "Kelvin".
                if (this.Proxy.Kelvin)
                {
                    this.checkBox_Coupled.Text = "Kelvin";
                }
                else if (this.Proxy.Cmu)
                {
                    this.checkBox_Coupled.Text = "CMU";
                }
                else
                {
                    // A master port that is neither Kelvin nor CMU still shows the check box, but
                    // with no caption.
                    this.checkBox_Coupled.Text = string.Empty;
                }
            }
            else
            {
                // For a slave port the caption is left unchanged; it is only hidden.
                this.checkBox_Coupled.Visible = false;
            }
        }

        #region editor_Enter (Column support)
        /// <summary>
        /// General method to support selection UI of this editor and the related fields.
        /// </summary>
        /// <param name="sender">Object sending this event.</param>
        /// <param name="e">Plain .NET framework event arguments.</param>
        private void editor_Enter(object sender, EventArgs e)
        {
            // Occurs the stage item clicked event
            this.OnItemClicked(new ParamEditEventArgs(this));
        }
        #endregion

    }
}
