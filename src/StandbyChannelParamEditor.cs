using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// A control widget of a standby channel param editor.
    /// </summary>
    public class StandbyChannelParamEditor
        : ParamEditor, IStandbyChannelParamEditor, IItemizing, IMessaging
    {
        #region Field

        /// <summary>
        /// A value changed event of unit selection.
        /// This only indicates the before-and-after unit value.
        /// </summary>
        public event TextChangeEventHandler UnitChanged;

        /// <summary>
        /// An event of checking Standby checkbox.
        /// </summary>
        public event EventHandler StandbyChanged;

        /// <summary>
        /// An event of changing Can Standby status.
        /// Can Standby status is taken from the proxy whenever the
        /// proxy or the unit changes.
        /// </summary>
        public event EventHandler CanStandbyChanged;

        /// <summary>
        /// An assembly of widget fields
        /// </summary>
        private StandbyChannelParamProxy proxy;
        /// <summary>
        /// This holds the unit shown before the current change, so UnitChanged can report both the
        /// old and the new unit.
        /// </summary>
        private string lastSelectedUnit;
        private bool canStandby;

        #region Widget

        #region Component Designer

        private System.Windows.Forms.Panel panel;
        private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBox_Mode;
        private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBox_Unit;
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private Agilent.BELDEREX.GuiModels.TextBoxNumericField textBox_Compliance;
        private Agilent.BELDEREX.GuiModels.TextBoxNumericField textBox_Source;
        private System.Windows.Forms.CheckBox checkBox_Standby;
        private System.ComponentModel.Container components = null;

        #endregion

        #endregion

        #endregion

        #region Initialize

        /// <summary>
        /// A constructor.
        /// </summary>
        /// <param name="proxy">A standby channel proxy.
        /// In contrary to the other basic param editorm, this
        /// instance doesn't provides a parameterless constructor.</param>
        public StandbyChannelParamEditor(StandbyChannelParamProxy proxy)
        {
            #region Assertion

            if (proxy == null)
            {
                throw new ArgumentNullException("proxy");
            }

            #endregion

            // The proxy must be set before InitializeComponent, because designer-wired handlers
            // can fire and they read this.proxy.
            this.proxy = proxy;
            // Intialize UI.
            this.InitializeComponent();

            // Field
            this.lastSelectedUnit = this.comboBox_Unit.Text;
            // canStandby starts false and is taken from the proxy in AssignProxies below.
            this.canStandby = false;

            // Fallbacks
            this.UnitChanged += new TextChangeEventHandler(Fallback);
            this.StandbyChanged += new EventHandler(Fallback);
            // Every event gets an empty handler, so the Invoke calls in this class never meet a
            // null delegate.
            this.CanStandbyChanged += new EventHandler(Fallback);

            // Connetion with InterOpModels' AutoRefHolder
            AssignProxies();
        }

        #endregion

        #region Property

        /// <summary>
        /// A selected unit getter.
        /// </summary>
        public string Unit
        {
            get
            {
                return this.comboBox_Unit.Text;
            }
            set
            {
                this.comboBox_Unit.Text = value;
            }
        }

        /// <summary>
        /// A selected mode getter.
        /// </summary>
        public string Mode
        {
            get
            {
                return this.comboBox_Mode.Text;
            }
            set
            {
                this.comboBox_Mode.Text = value;
            }
        }

        /// <summary>
        /// A typed source setter.
        /// </summary>
        public string Source
        {
            get
            {
                return this.textBox_Source.Text;
            }
            set
            {
                this.textBox_Source.Text = value;
            }
        }

        /// <summary>
        /// A typed compliance setter.
        /// </summary>
        public string Compliance
        {
            get
            {
                return this.textBox_Compliance.Text;
            }
            set
            {
                this.textBox_Compliance.Text = value;
            }
        }

        /// <summary>
        /// A status getter and setter. The first instance of this class
        /// is default to be false.
        /// </summary>
        public bool Standby
        {
            get
            {
                return this.checkBox_Standby.Checked;
            }
            set
            {
                this.checkBox_Standby.Checked = value;
            }
        }

        /// <summary>
        /// The status of whether the standby mode is valid for the
        /// editor's channel or not. This isn't determined in this class,
        /// but taken from the proxy.
        /// </summary>
        public bool CanStandby
        {
            get
            {
                return this.canStandby;
            }
            set
            {
                this.canStandby = value;
            }
        }

        /// <summary>
        /// A setter of an instance of StandbyChannelParamProxy, of which
        /// editor holds this contents as proxies.
        /// </summary>
        public StandbyChannelParamProxy Proxy
        {
            get
            {
                return this.proxy;
            }
            set
            {
                #region Assertion

                // A null proxy is rejected before the old one is replaced, because AssignProxies
                // and the handlers use it without null checks.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                #endregion

                this.proxy = value;
                // A new proxy rebinds all fields and the standby box and updates CanStandby, so a
                // reused row shows the new channel fully.
                AssignProxies();
            }
        }

        /// <summary>
        /// A field location getter.
        /// The index is of the column index.
        /// </summary>
        /// <returns>An int array. The index is the column index.
        /// The value is the location of [Left] of the each column heander.</returns>
        public int[] FieldLocations
        {
            get
            {
                // These are the left edges of five columns in display order: selector, unit, mode,
                // source, compliance. The standby box is not included.
                int[] locations = new int[5];
                locations[0] = this.radioButton_Selected.Left;
                locations[1] = this.comboBox_Unit.Left;
                locations[2] = this.comboBox_Mode.Left;
                locations[3] = this.textBox_Source.Left;
                locations[4] = this.textBox_Compliance.Left;

                return locations;
            }
        }

        /// <summary>
        /// A radiobutton getter and setter.
        /// </summary>
        public override bool Selected
        {
            get
            {
                return this.radioButton_Selected.Checked;
            }
            set
            {
                this.radioButton_Selected.Checked = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// An itemizer setter.
        /// They resolves the invalid, change, and range error detection.
        /// </summary>
        /// <param name="itemizer">An itemizer.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.comboBox_Unit.Coordinator.Itemizer = itemizer;
            this.comboBox_Mode.Coordinator.Itemizer = itemizer;
            this.textBox_Source.Coordinator.Itemizer = itemizer;
            this.textBox_Compliance.Coordinator.Itemizer =  itemizer;
        }

        /// <summary>
        /// A messenger setter.
        /// They resolves the error messaging.
        /// </summary>
        /// <param name="messenger">A messenger</param>
        public void SetMessenger(IMessenger messenger)
        {
            this.comboBox_Unit.Coordinator.Messenger = messenger;
            this.comboBox_Mode.Coordinator.Messenger = messenger;
            this.textBox_Source.Coordinator.Messenger = messenger;
            this.textBox_Compliance.Coordinator.Messenger = messenger;
        }

        /// <summary>
        /// A destructor.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The editor disposes the proxy it holds, so a proxy should not be shared with
                // another editor or used after this row is disposed.
                if (this.proxy != null)
                {
                    this.proxy.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A reference reconnecter of automatic references,
        /// which should be appended from each combobox or textfield.
        /// </summary>
        private void AssignProxies()
        {
            this.comboBox_Unit.Coordinator.Proxy = this.proxy.UnitProxy;
            this.comboBox_Mode.Coordinator.Proxy = this.proxy.ModeProxy;
            this.textBox_Source.Coordinator.Proxy = this.proxy.SourceProxy;
            this.textBox_Compliance.Coordinator.Proxy = this.proxy.ComplianceProxy;
            // Setting Checked here raises CheckedChanged, which writes the same value back to the
            // proxy and raises StandbyChanged.
            this.checkBox_Standby.Checked = this.proxy.Standby;

            // This runs after the unit proxy is bound, so CanStandby reflects the newly bound
            // channel.
            this.UpdateEnabled();
        }

        #endregion

        #region Event Hanlder

        /// <summary>
        /// A radiobutton changed handler.
        /// This is forwarded to ItemClicked event of its holder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Selected_Click(object sender, EventArgs e)
        {
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        private void checkBox_Standby_Click(object sender, EventArgs e)
        {
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        private void editor_Enter(object sender, EventArgs e)
        {
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        private void checkBox_Standby_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is the only place that writes Standby to the proxy, and UpdateEnabled
            // clearing it also clears the proxy.
            this.proxy.Standby = this.checkBox_Standby.Checked;
            this.StandbyChanged.Invoke(this, EventArgs.Empty);
        }

        private void comboBox_Unit_ValueChanged(object sender, EventArgs e)
        {
            // Report the before-and-after unit, unless no unit was
            // selected before.
            if (this.lastSelectedUnit != null &&
                this.lastSelectedUnit != string.Empty)
            {
                // Without a previous unit there is nothing to swap, so the first unit chosen
                // raises no UnitChanged.
                this.UnitChanged.Invoke(
                    this,
                    new TextChangeEventArgs(
                        this.lastSelectedUnit,
                        this.comboBox_Unit.Text));
            }
            // Variable swaping
            this.lastSelectedUnit = this.comboBox_Unit.Text;
            // A unit change can change whether the channel can stand by, so standby is checked
            // again after every unit change.
            this.UpdateEnabled();
        }

        private void comboBox_Mode_ValueChanged(object sender, EventArgs e)
        {
            // Compliance and Source will be switched
            ((INumericProxyManip)this.proxy.SourceProxy).AssertValueChange();
            ((INumericProxyManip)this.proxy.ComplianceProxy).AssertValueChange();
        }

        /// <summary>
        /// Updates UI.
        /// Unit change invokes this method.
        /// </summary>
        private void UpdateEnabled()
        {
            // Update business logic
            canStandby = this.proxy.CanStandby;
            // A channel that cannot stand by is unchecked before the box is disabled, so no
            // disabled row stays on standby.
            if (!canStandby)
            {
                this.checkBox_Standby.Checked = false;
            }

            // Update UI
            this.checkBox_Standby.Enabled = canStandby;

            // Report this alteration of CanStandby to holders.
            this.CanStandbyChanged.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Auto-generated Code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.checkBox_Standby = new System.Windows.Forms.CheckBox();
            this.textBox_Compliance = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.textBox_Source = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.comboBox_Mode = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
            this.comboBox_Unit = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkBox_Standby);
            this.panel.Controls.Add(this.textBox_Compliance);
            this.panel.Controls.Add(this.textBox_Source);
            this.panel.Controls.Add(this.comboBox_Mode);
            this.panel.Controls.Add(this.comboBox_Unit);
            this.panel.Controls.Add(this.radioButton_Selected);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(498, 24);
            this.panel.TabIndex = 0;
            // 
            // checkBox_Standby
            // 
            this.checkBox_Standby.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Standby.Location = new System.Drawing.Point(32, 6);
            this.checkBox_Standby.Name = "checkBox_Standby";
            this.checkBox_Standby.Size = new System.Drawing.Size(40, 16);
            this.checkBox_Standby.TabIndex = 1;
            this.checkBox_Standby.Click += new System.EventHandler(this.checkBox_Standby_Click);
            this.checkBox_Standby.CheckedChanged += new System.EventHandler(this.checkBox_Standby_CheckedChanged);
            // 
            // textBox_Compliance
            // 
            this.textBox_Compliance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Compliance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Compliance.Location = new System.Drawing.Point(408, 1);
            this.textBox_Compliance.Name = "textBox_Compliance";
            this.textBox_Compliance.ReadOnly = false;
            this.textBox_Compliance.Size = new System.Drawing.Size(90, 22);
            this.textBox_Compliance.TabIndex = 5;
            this.textBox_Compliance.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // textBox_Source
            // 
            this.textBox_Source.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Source.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Source.Location = new System.Drawing.Point(320, 1);
            this.textBox_Source.Name = "textBox_Source";
            this.textBox_Source.ReadOnly = false;
            this.textBox_Source.Size = new System.Drawing.Size(90, 22);
            this.textBox_Source.TabIndex = 4;
            this.textBox_Source.Enter += new System.EventHandler(this.editor_Enter);
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Mode.Location = new System.Drawing.Point(216, 1);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.SelectionOnly = true;
            this.comboBox_Mode.Size = new System.Drawing.Size(104, 22);
            this.comboBox_Mode.TabIndex = 3;
            this.comboBox_Mode.Enter += new System.EventHandler(this.editor_Enter);
            this.comboBox_Mode.ValueChanged += new System.EventHandler(this.comboBox_Mode_ValueChanged);
            // 
            // comboBox_Unit
            // 
            this.comboBox_Unit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Unit.Location = new System.Drawing.Point(88, 1);
            this.comboBox_Unit.Name = "comboBox_Unit";
            this.comboBox_Unit.SelectionOnly = true;
            this.comboBox_Unit.Size = new System.Drawing.Size(128, 22);
            this.comboBox_Unit.TabIndex = 2;
            this.comboBox_Unit.Enter += new System.EventHandler(this.editor_Enter);
            this.comboBox_Unit.ValueChanged += new System.EventHandler(this.comboBox_Unit_ValueChanged);
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(8, 8);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(16, 14);
            this.radioButton_Selected.TabIndex = 0;
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            // 
            // StandbyChannelParamEditor
            // 
            this.Controls.Add(this.panel);
            this.Name = "StandbyChannelParamEditor";
            this.Size = new System.Drawing.Size(498, 24);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Design

        /// <summary>
        /// A fallback implementation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Fallback(object sender, TextChangeEventArgs e)
        {
        }

        private static void Fallback(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
