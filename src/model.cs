/*
 * Backs an input-port configuration pane for a switching matrix, and turns one offset-cancel
 * result into display cells. MatrixConfigParamProxy wraps one entry of an IMatrixConfiguration's
 * InputPorts by index and reads the port afresh on every access. It also exposes a lazily built
 * DescriptorProxy whose delegates read, assign and enumerate that port's resource.
 * MatrixConfigPortController drives the pane's editor collection: the first Refresh after
 * construction or Reconfig binds a new proxy to each port, and later calls only push value
 * changes. MatrixConfigPortPane is the view, and OffsetCancelItem builds matching text and state
 * arrays for each column.
 */
namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;

    using Agilent.BELDEREX.DataModels;
    using Agilent.BELDEREX.InterOpModels;
    using Agilent.BELDEREX.GuiModels;
    using Agilent.BELDEREX.GuiModels.Composition;
    using Agilent.BELDEREX.GuiModels.Applications;
    using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
    using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
    using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

    /// <summary>
    /// Adapter between one matrix input port and its editor. It is passed to the base as the port
    /// itself, and its members answer by type-testing that port.
    /// </summary>
    public class MatrixConfigParamProxy : ParamProxy
    {
        private IMatrixConfiguration config;
        /// <summary>
        /// Position in config.InputPorts. It must address an existing port, because every member
        /// below indexes the collection with it.
        /// </summary>
        private int index;

        /// <summary>
        /// Null until ResourceProxy is first read. The four delegate fields below are created in
        /// the same step and passed to its constructor.
        /// </summary>
        protected DescriptorProxy resourceProxy;
        protected DescriptorProxy.SetValueMethod    resourceSetValueMethod;
        protected DescriptorProxy.GetValueMethod    resourceGetValueMethod;
        protected DescriptorProxy.SetScriptMethod   resourceSetScriptMethod;
        protected DescriptorProxy.EnumeratingMethod resourceEnumMethod;

        public MatrixConfigParamProxy(IMatrixConfiguration argConfig, int argIndex) : base(argConfig.InputPorts[argIndex])
        {
            config = argConfig;
            index = argIndex;
        }

        public bool Master
        {
            get { return (config.InputPorts[index] is IMasterInputPort); }
        }
        public bool Kelvin
        {
            get { return (config.InputPorts[index] is IKelvinMasterInputPort); }
        }
        public bool Cmu
        {
            get { return (config.InputPorts[index] is ICmuMasterInputPort); }
        }
        public bool MasterCoupled
        {
            // Short-circuits, so a port that is not an IMasterInputPort reports false without
            // being cast. The setter likewise ignores writes on non-master ports.
            get { return (Master && ((IMasterInputPort)config.InputPorts[index]).Coupled); }
            set
            {
                if (Master)
                {
                    ((IMasterInputPort)config.InputPorts[index]).Coupled = value;
                }
            }
        }
        public bool Slave
        {
            get { return (config.InputPorts[index] is ISlaveInputPort); }
        }
        public bool SlaveCoupled
        {
            // False for any port that is not an ISlaveInputPort. The controller disables an editor
            // when this is true.
            get { return (Slave && ((ISlaveInputPort)config.InputPorts[index]).Coupled); }
        }
        public IInputPort Setup
        {
            get { return config.InputPorts[index]; }
        }
        public ISwmInputDescriptor Port
        {
            get { return config.InputPorts[index].Port; }
        }
        public IDescriptor Resource
        {
            get { return config.InputPorts[index].AssignedResource; }
        }
        public string ResourceScript
        {
            // Write-only. The text goes straight to AssignResource, which both SetResourceValue
            // and SetResourceScript use.
            set { config.InputPorts[index].AssignResource(value); }
        }
        public IDescriptorSet ResourceCandidates
        {
            get { return config.InputPorts[index].ResourceCandidates; }
        }

        /// <summary>
        /// Signals a candidate change before a value change on resourceProxy. It uses the field
        /// directly, so ResourceProxy must have been read at least once before this is called.
        /// </summary>
        public void UpdateValues()
        {
            ((IDescriptorProxyManip)this.resourceProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)this.resourceProxy).AssertValueChange();
        }

        protected IDescriptor GetResourceValue()
        {
            return this.Resource;
        }
        /// <summary>
        /// Assigns by the descriptor's Name, so choosing an item and typing its name both end in
        /// the same AssignResource call.
        /// </summary>
        protected void SetResourceValue(IDescriptor dsc)
        {
            this.ResourceScript = dsc.Name;
        }
        protected void SetResourceScript(string text)
        {
            this.ResourceScript = text;
        }
        protected IDescriptorSet EnumResourceCandidates()
        {
            return this.ResourceCandidates;
        }
        /// <summary>
        /// Created on first read and reused afterwards. The fourth constructor argument is passed
        /// as null, so only set-value, get-value, set-script and enumerate are wired.
        /// </summary>
        public IDescriptorProxy ResourceProxy
        {
            get
            {
                if (resourceProxy == null)
                {
                    resourceSetValueMethod = new DescriptorProxy.SetValueMethod(this.SetResourceValue);
                    resourceGetValueMethod = new DescriptorProxy.GetValueMethod(this.GetResourceValue);
                    resourceSetScriptMethod = new DescriptorProxy.SetScriptMethod(this.SetResourceScript);
                    resourceEnumMethod = new DescriptorProxy.EnumeratingMethod(this.EnumResourceCandidates);

                    resourceProxy = new DescriptorProxy(this.resourceSetValueMethod,
                                                         this.resourceGetValueMethod,
                                                         this.resourceSetScriptMethod,
                                                         null,
                                                         this.resourceEnumMethod);
                }
                return resourceProxy;
            }
        }
    }

    /// <summary>
    /// Keeps the pane's editor list in step with config.InputPorts. It also links each master
    /// port's editor to the editor that follows it, which it treats as the slave.
    /// </summary>
    public class MatrixConfigPortController : ParamCollectionEditController, IItemizing, IMessaging
    {
        /// <summary>
        /// When a configuration has exactly Inputs_E5250A ports, the editor InputCount is
        /// SMUPorts_E5250A. Any other count uses SMUPorts_B220xA.
        /// </summary>
        private const int SMUPorts_E5250A = 6;
        private const int Inputs_E5250A = 10;

        private const int SMUPorts_B220xA = 8;

        private IMatrixConfiguration config;
        private IMatrixConfigPortPane uiPane;
        private IMatrixConfigParamEditorCollection uiEditors;

        private IMessenger messenger;

        /// <summary>
        /// False means the next Refresh rebinds every editor to a new proxy. True means Refresh
        /// only updates values. Reconfig clears it.
        /// </summary>
        private bool refreshed;

        public MatrixConfigPortController(IMatrixConfiguration argConfig, IMatrixConfigPortPane argUI) : base(argConfig)
        {
            if ((argConfig == null) || (argUI == null))
            {
                throw new ArgumentNullException();
            }
            else
            {
                config = argConfig;
                uiPane = argUI;
                // Cached so that Refresh and the event handlers work on the same collection whose
                // events are subscribed just below.
                uiEditors = argUI.Editors;

                uiEditors.Coupled_Clicked += new EventHandler(uiEditors_Coupled_Clicked);
                uiEditors.Port_ValueChanged += new EventHandler(uiEditors_Port_ValueChanged);

                // Default messenger. SetMessenger replaces it.
                messenger = new MessageDialog();

                uiPane.Caption = config.Model;
                refreshed = false;
            }
        }

        /// <summary>
        /// Call this when the configuration's port set or model changes. The caption is refreshed
        /// and the next Refresh rebinds all editors.
        /// </summary>
        public void Reconfig()
        {
            refreshed = false;

            uiPane.Caption = config.Model;

            Refresh();
        }

        /// <summary>
        /// Rebuild path, for example with 8 existing editors and 10 ports: editors 6 and 7 are
        /// removed, and InputCount becomes 6. Editors 0 to 5 get new proxies and editors 6 to 9 are
        /// added. Each editor then mirrors the master's coupled flag and is disabled when its port
        /// is a coupled slave.
        /// </summary>
        public void Refresh()
        {
            if (!refreshed)
            {
                int portCount = config.InputPorts.Count;
                // Editors at positions 0 to SMUPorts_E5250A - 1 are kept and rebound. Any beyond
                // that are dropped and recreated by AddItem in the loop below.
                if (uiEditors.Count > SMUPorts_E5250A)
                {
                    for(int i = uiEditors.Count - 1; i >= SMUPorts_E5250A; i --)
                    {
                        uiEditors.RemoveAt(i);
                    }
                }

                uiEditors.InputCount = (portCount == Inputs_E5250A) ? SMUPorts_E5250A : SMUPorts_B220xA;

                for (int i = 0; i < portCount; i++)
                {
                    MatrixConfigParamProxy proxy = new MatrixConfigParamProxy(config, i);
                    if (i < uiEditors.Count)
                    {
                        uiEditors[i].Proxy = proxy;
                    }
                    else
                    {
                        // The next two lines index uiEditors[i], so this Add must leave the new
                        // editor at position i.
                        this.AddItem(proxy);
                    }
                    uiEditors[i].CoupledChecked = proxy.MasterCoupled;
                    uiEditors[i].Control.Enabled = !proxy.SlaveCoupled;
                }

                refreshed = true;
            }
            else
            {
                // Update path: the proxies already exist, so each one re-signals its resource. The
                // coupled checkbox and Enabled state are then read again from the live port.
                foreach (IMatrixConfigParamEditor editor in uiEditors)
                {
                    editor.Proxy.UpdateValues();
                    editor.CoupledChecked = editor.Proxy.MasterCoupled;
                    editor.Control.Enabled = !editor.Proxy.SlaveCoupled;
                }
            }
        }


        public void SetItemizer( IItemizer itemizer )
        {
            ((IItemizing)uiEditors).SetItemizer( itemizer );
        }

        /// <summary>
        /// Forwarded to the editors and also kept here, replacing the MessageDialog made in the
        /// constructor.
        /// </summary>
        public void SetMessenger( IMessenger messenger )
        {
            ((IMessaging)uiEditors).SetMessenger( messenger );
            this.messenger = messenger;
        }

        private int AddItem(MatrixConfigParamProxy argProxy)
        {
            return uiEditors.Add(argProxy);
        }

        /// <summary>
        /// Acts only when the clicked editor is a master and is not the last editor. The editor at
        /// Index + 1 is treated as its slave. For example, a click on master editor 2 refreshes
        /// editor 3's port text from its proxy and re-enables or disables it depending on
        /// SlaveCoupled.
        /// </summary>
        private void uiEditors_Coupled_Clicked(object sender, EventArgs e)
        {
            IMatrixConfigParamEditor editor = sender as IMatrixConfigParamEditor;
            if (editor != null)
            {
                if ((editor.Index < uiEditors.Count - 1) && uiEditors[editor.Index].Proxy.Master)
                {
                    int slaveIndex = editor.Index + 1;

                    // update slave's port text 
                    uiEditors[slaveIndex].PortName = uiEditors[slaveIndex].Proxy.Resource.Name;
                    // update slave's Enabled
                    uiEditors[slaveIndex].Control.Enabled = !uiEditors[slaveIndex].Proxy.SlaveCoupled;
                }
            }
        }

        /// <summary>
        /// Same master and slave pairing as uiEditors_Coupled_Clicked. The slave's port text is
        /// refreshed only when the master's coupled box is checked.
        /// </summary>
        private void uiEditors_Port_ValueChanged(object sender, EventArgs e)
        {
            IMatrixConfigParamEditor editor = sender as IMatrixConfigParamEditor;
            if (editor != null)
            {
                if ((editor.Index < uiEditors.Count - 1) && uiEditors[editor.Index].Proxy.Master)
                {
                    int slaveIndex = editor.Index + 1;

                    if (editor.CoupledChecked)
                    {
                        // update slave's port text
                        uiEditors[slaveIndex].PortName = uiEditors[slaveIndex].Proxy.Resource.Name;
                    }
                }
            }
        } 
    }

    /// <summary>
    /// View for the controller. It exposes the editor collection and caption through
    /// IMatrixConfigPortPane and forwards button clicks as its own events.
    /// </summary>
    public class MatrixConfigPortPane : TitledParamEditPane, IMatrixConfigPortPane
    {
        private MatrixConfigParamEditorCollection editors;
        private System.Windows.Forms.Button button_ExtConfig;
        private System.ComponentModel.IContainer components;

        public event EventHandler ButtonExtConfig_Click;
        public event EventHandler ButtonApply_Click;

        public MatrixConfigPortPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MatrixConfigPortPane));
            this.editors = new Agilent.BELDEREX.Profile.MatrixConfigParamEditorCollection();
            this.button_ExtConfig = new System.Windows.Forms.Button();
            this.label_Caption.SuspendLayout();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Controls.Add(this.button_ExtConfig);
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new System.Drawing.Size(640, 24);
            this.label_Caption.Text = "B2200A/B2201A Input Port Configuration";
            this.label_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Location = new System.Drawing.Point(0, 24);
            this.basepanel.Name = "basepanel";
            this.basepanel.Size = new System.Drawing.Size(640, 174);
            // 
            // editors
            // 
            this.editors.AutoScroll = true;
            this.editors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editors.Location = new System.Drawing.Point(0, 0);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(636, 170);
            this.editors.TabIndex = 0;
            // 
            // button_ExtConfig
            // 
            this.button_ExtConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ExtConfig.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ExtConfig.Image = ((System.Drawing.Image)(resources.GetObject("button_ExtConfig.Image")));
            this.button_ExtConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ExtConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ExtConfig.Location = new System.Drawing.Point(453, 1);
            this.button_ExtConfig.Name = "button_ExtConfig";
            this.button_ExtConfig.Size = new System.Drawing.Size(184, 20);
            this.button_ExtConfig.TabIndex = 4;
            this.button_ExtConfig.TabStop = false;
            this.button_ExtConfig.Text = "Extended Configuration";
            this.button_ExtConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ExtConfig.Click += new System.EventHandler(this.button_ExtConfig_Click);
            // 
            // MatrixConfigPortPane
            // 
            this.Name = "MatrixConfigPortPane";
            this.label_Caption.ResumeLayout(false);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public IMatrixConfigParamEditorCollection Editors
        {
            get { return editors; }
        }

        /// <summary>
        /// Getting and setting do not round-trip: setting "X" stores "X Input Port Configuration",
        /// and the getter returns the whole stored text.
        /// </summary>
        public string Caption
        {
            get { return label_Caption.Text; }
            set { label_Caption.Text = value + " Input Port Configuration"; }
        }

        /// <summary>
        /// Raised only when a handler is attached. Sender and arguments are passed on unchanged.
        /// </summary>
        private void button_ExtConfig_Click(object sender, EventArgs e)
        {
            if (ButtonExtConfig_Click != null)
            {
                ButtonExtConfig_Click(sender, e);
            }
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            if (ButtonApply_Click != null)
            {
                ButtonApply_Click(sender, e);
            }
        }
        /// <summary>
        /// Explicit interface member that maps straight to the control's own Enabled property.
        /// </summary>
        bool IMatrixConfigPortPane.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
    }

    /// <summary>
    /// One display row for an SMU zero-cancel result. Contents and States are parallel arrays with
    /// one entry per column, and every branch of the constructor builds both with the same length.
    /// </summary>
    public class OffsetCancelItem : SingleAutoRefHolder
    {
        /// <summary>
        /// Normal and Error come from GetValueState. Questionable is only assigned by
        /// UpdateValueStates.
        /// </summary>
        public enum ValueStates
        {
            Normal,
            Error,
            Questionable
        }

        public const string TextFullRangeOn = "On";
        public const string TextFullRangeOff = "Off";

        private bool applied;
        private string[] contents;
        private ValueStates[] states;

        /// <summary>
        /// The first interface test that matches decides the layout, so the order of the tests
        /// matters for an item that implements more than one. The lengths are 7 for
        /// IAsHrSmuIOffsetCancelItem, 6 for IHrSmuIOffsetCancelItem and 4 for every other case.
        /// </summary>
        public OffsetCancelItem(ISmuZeroCancelItem item)
            : base(item)
        {
            if (item == null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                this.applied = item.Applied;
                this.contents = new string[0];
                this.states = new ValueStates[0];
                if (item is IAsHrSmuIOffsetCancelItem)
                {
                    IAsHrSmuIOffsetCancelItem asItem = item as IAsHrSmuIOffsetCancelItem;
                    // Columns are blank, target name, full-range flag, then the 1nA, 100pA, 10pA
                    // and 1pA offsets. When the 1pA range is omitted its cell stays empty and its
                    // state is Normal.
                    this.contents = new string[]{string.Empty,
												     asItem.Target.Name,
												     asItem.Omitting1pARange ? TextFullRangeOff : TextFullRangeOn,
												     this.GetStringWithUnitPrefix(asItem.Offset1nARange),
											         this.GetStringWithUnitPrefix(asItem.Offset100pARange),
												     this.GetStringWithUnitPrefix(asItem.Offset10pARange),
												     asItem.Omitting1pARange ? string.Empty : this.GetStringWithUnitPrefix(asItem.Offset1pARange)};
                    this.states = new ValueStates[]{ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   this.GetValueState(asItem.Offset1nARange),
													   this.GetValueState(asItem.Offset100pARange),
													   this.GetValueState(asItem.Offset10pARange),
													   asItem.Omitting1pARange ? ValueStates.Normal : this.GetValueState(asItem.Offset1pARange)};
                }
                else if (item is IHrSmuIOffsetCancelItem)
                {
                    IHrSmuIOffsetCancelItem hrItem = item as IHrSmuIOffsetCancelItem;
                    // Same layout as the branch above but without the 1pA column. The full-range
                    // column is left empty.
                    this.contents = new string[]{string.Empty,
												     hrItem.Target.Name,
												     string.Empty,
												     this.GetStringWithUnitPrefix(hrItem.Offset1nARange),
												     this.GetStringWithUnitPrefix(hrItem.Offset100pARange),
												     this.GetStringWithUnitPrefix(hrItem.Offset10pARange)};
                    this.states = new ValueStates[]{ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   this.GetValueState(hrItem.Offset1nARange),
													   this.GetValueState(hrItem.Offset100pARange),
													   this.GetValueState(hrItem.Offset10pARange)};
                }
                else if (item is IHpSmuIOffsetCancelItem)
                {
                    IHpSmuIOffsetCancelItem hpItem = item as IHpSmuIOffsetCancelItem;
                    this.contents = new string[]{string.Empty,
												     hpItem.Target.Name,
												     string.Empty,
												     this.GetStringWithUnitPrefix(hpItem.Offset1nARange)};
                    this.states = new ValueStates[]{ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   this.GetValueState(hpItem.Offset1nARange)};
                }
                else if (item is IMpSmuIOffsetCancelItem)
                {
                    IMpSmuIOffsetCancelItem mpItem = item as IMpSmuIOffsetCancelItem;
                    this.contents = new string[]{string.Empty,
												     mpItem.Target.Name,
												     string.Empty,
												     this.GetStringWithUnitPrefix(mpItem.Offset1nARange)};
                    this.states = new ValueStates[]{ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   this.GetValueState(mpItem.Offset1nARange)};
                }
                else if (item is IHcSmuIOffsetCancelItem)
                {
                    IHcSmuIOffsetCancelItem hcItem = item as IHcSmuIOffsetCancelItem;
                    // Only the target name is filled in. The offset column is blank and marked
                    // Normal.
                    this.contents = new string[]{string.Empty,
												     hcItem.Target.Name,
												     string.Empty,
												     string.Empty};
                    this.states = new ValueStates[]{ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal};
                }
				else if(item is IHvSmuIOffsetCancelItem)
				{
					IHvSmuIOffsetCancelItem hvItem = item as IHvSmuIOffsetCancelItem;
					this.contents = new string[]{
													string.Empty,
													hvItem.Target.Name,
												    string.Empty,
												    this.GetStringWithUnitPrefix(hvItem.Offset1nARange) };
					this.states = new ValueStates[]{
													   ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   GetValueState( hvItem.Offset1nARange )
													};
				}
                else
                {
                    // Fallback for any other item type: a four-column row with only the target
                    // name.
                    this.contents = new string[]{string.Empty,
												     item.Target.Name,
												     string.Empty,
												     string.Empty};
                    this.states = new ValueStates[]{ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal,
													   ValueStates.Normal};
                }
                // Must run after both arrays are built, because it rewrites states in place.
                this.UpdateValueStates();
            }
        }

        public bool Applied
        {
            get { return this.applied; }
        }

        public string[] Contents
        {
            get { return this.contents; }
        }

        public ValueStates[] States
        {
            get { return this.states; }
        }

        /// <summary>
        /// Prefixes the validity description and a space, unless the description is empty or "Out
        /// of Limit". It then adds the unit-prefixed value plus PhysicalUnit.Current when the value
        /// is not NaN or the result is valid; otherwise it uses qd.ToString(). So an "Out of Limit"
        /// number shows only the number.
        /// </summary>
        private string GetStringWithUnitPrefix(IQualifiedDouble qd)
        {
            string text = (qd.Validity.Description != string.Empty) && (qd.Validity.Description != "Out of Limit") ? qd.Validity.Description + " " : string.Empty;
            text += (!double.IsNaN(qd.Value) || qd.Validity.Valid) ? UnitPrefixConverter.ConvertToString(qd) + PhysicalUnit.Current : qd.ToString();
            return text;
        }

        /// <summary>
        /// Any non-empty description counts as Error, including "Out of Limit", which
        /// GetStringWithUnitPrefix leaves out of the text.
        /// </summary>
        private ValueStates GetValueState(IQualifiedDouble qd)
        {
            if (qd.Validity.Description != string.Empty)
            {
                return ValueStates.Error;
            }
            return ValueStates.Normal;
        }

        /// <summary>
        /// A Normal cell that follows a non-Normal cell becomes Questionable. Because the change is
        /// made in place, it cascades: [N,N,N,E,N,N] becomes [N,N,N,E,Q,Q]. Cell 0 is never
        /// changed.
        /// </summary>
        private void UpdateValueStates()
        {
            for (int i = 0; i < states.Length; i++)
            {
                if ((states[i] == ValueStates.Normal) && (i > 0) && (states[i - 1] != ValueStates.Normal))
                {
                    states[i] = ValueStates.Questionable;
                }
            }
        }
    }
}
