/*
 * Settings panel for a module selector, with an enable checkbox, HVSMU, HCSMU and HPSMU input
 * fields, an output combo field and an HVSMU series-resistor switch. It also holds a status label
 * and a diagnosis group. It exposes these through IAgN1258ASelectorUI, partly by explicit members,
 * forwarding checkbox and button events. Status texts are stored behind a shared "Status: "
 * prefix. A diagnosis prompter form is created with the control and disposed with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
  public class AgN1258ASelectorUI : UserControl, IAgN1258ASelectorUI
  {
    public AgN1258ASelectorUI()
    {
      InitializeComponent();
      // The no-op Fallback keeps the delegate non-null, so the checkbox handler can invoke it with
      // no subscribers.
      this.onSelectorEnabledChanged += new System.EventHandler(Fallback);
      this.checkBox_Enabled.CheckedChanged += new System.EventHandler(checkBox_Enabled_CheckedChanged);
      this.diagPrompter = new AgN1258ASelectorDiagPrompterForm();
      this.diagPrompter.Text = ProfileMessageCatalog.GetString("AgN1258ASelectorDiagnosisTitle");
    }
    /// <summary>
    /// Explicit implementation keeps this apart from UserControl.EnabledChanged; it tracks the
    /// enable checkbox, not the control's own enabled state.
    /// </summary>
    event EventHandler IAgN1258ASelectorUI.EnabledChanged
    {
      add { onSelectorEnabledChanged += value; }
      remove { onSelectorEnabledChanged -= value; }
    }

    /// <summary>
    /// Handlers go straight onto the checkbox, so the sender they receive is the checkbox, not this
    /// control.
    /// </summary>
    event EventHandler IAgN1258ASelectorUI.HvSmuSeriesResistorSwitched
    {
      add { hvSmuSeriesResistorSwitch.CheckedChanged += value; }
      remove { hvSmuSeriesResistorSwitch.CheckedChanged -= value; }
    }
    event EventHandler IAgN1258ASelectorUI.DiagnosisStarted
    {
      add { startDiag.Click += value; }
      remove { startDiag.Click -= value; }
    }

    /// <summary>
    /// Explicit for the same reason: Control.Enabled stays the control's own, while the interface's
    /// Enabled is the checkbox.
    /// </summary>
    bool IAgN1258ASelectorUI.Enabled
    {
      get { return checkBox_Enabled.Checked; }
      set { checkBox_Enabled.Checked = value; }
    }

    bool IAgN1258ASelectorUI.HvSmuSeriesResistorEnabled
    {
      get { return hvSmuSeriesResistorSwitch.Checked; }
      set { hvSmuSeriesResistorSwitch.Checked = value; }
    }

    public string Status
    {
      get { return this.GetStatus(); }
      set { this.SetStatus(value); }
    }
    /// <summary>
    /// Starts false from the designer; setting it enables or disables the start button and the
    /// result label together.
    /// </summary>
    public bool Diagnosable
    {
      get { return this.startDiag.Enabled; }
      set 
      {
        this.diagResult.Enabled = value;
        this.startDiag.Enabled = value; 
      }
    }

    private const string statusPrefix = "Status: ";
    
    /// <summary>
    /// Null is stored as an empty result. Example: setting "Pass" shows "Status: Pass" and reads
    /// back "Pass", and the designer text "Status: ----" reads as "----".
    /// </summary>
    public string Diagnosis
    {
      get { return diagResult.Text.Replace(statusPrefix, String.Empty); }
      set { diagResult.Text = statusPrefix + ((value==null)?String.Empty : value); }
    }
    /// <summary>
    /// Each read re-points the prompter's Owner at the current parent form before returning the
    /// single shared instance.
    /// </summary>
    public IMainFrameDiagPrompterUI DiagPrompter
    {
      get
      {
        this.diagPrompter.Owner = this.ParentForm;
        return this.diagPrompter;
      }
    }

    public IDescriptorFieldCoordinator Output
    {
      get { return comboBox_Output.Coordinator; }
    }
    public IDescriptorFieldCoordinator HvSmuInput
    {
      get { return comboBox_HvSmu.Coordinator; }
    }
    public IDescriptorFieldCoordinator HcSmuInput
    {
      get { return comboBox_HcSmu.Coordinator; }
    }
    public IDescriptorFieldCoordinator HpSmuInput
    {
      get { return comboBox_HpSmu.Coordinator; }
    }
    
    private System.EventHandler onSelectorEnabledChanged;
    private AgN1258ASelectorDiagPrompterForm diagPrompter;

    private string GetStatus()
    {
      return label_Status.Text.Replace(statusPrefix, "");
    }
    /// <summary>
    /// A null value leaves just the prefix, since C# string concatenation treats null as empty.
    /// </summary>
    private void SetStatus(string value)
    {
      label_Status.Text = statusPrefix + value;
    }

    private void checkBox_Enabled_CheckedChanged(object sender, EventArgs args)
    {
      onSelectorEnabledChanged(this, EventArgs.Empty);
    }

    private static void Fallback(object sender, EventArgs args) { }

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        diagPrompter.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.label_HpSmu = new System.Windows.Forms.Label();
      this.label_HcSmu = new System.Windows.Forms.Label();
      this.label_HvSmu = new System.Windows.Forms.Label();
      this.label_Output = new System.Windows.Forms.Label();
      this.checkBox_Enabled = new System.Windows.Forms.CheckBox();
      this.label_Status = new System.Windows.Forms.Label();
      this.comboBox_HvSmu = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
      this.comboBox_HcSmu = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
      this.comboBox_HpSmu = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
      this.comboBox_Output = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
      this.hvSmuSeriesResistorSwitch = new System.Windows.Forms.CheckBox();
      this.inputGroupBox = new System.Windows.Forms.GroupBox();
      this.outputGroupBox = new System.Windows.Forms.GroupBox();
      this.startDiag = new System.Windows.Forms.Button();
      this.diagResult = new System.Windows.Forms.Label();
      this.diagGroupBox = new System.Windows.Forms.GroupBox();
      this.inputGroupBox.SuspendLayout();
      this.outputGroupBox.SuspendLayout();
      this.diagGroupBox.SuspendLayout();
      this.SuspendLayout();

      // label_HpSmu
      this.label_HpSmu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.label_HpSmu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label_HpSmu.Location = new System.Drawing.Point(12, 140);
      this.label_HpSmu.Name = "label_HpSmu";
      this.label_HpSmu.Size = new System.Drawing.Size(62,23);
      this.label_HpSmu.TabIndex = 20;
      this.label_HpSmu.Text = "HPSMU:";

      // label_HcSmu
      this.label_HcSmu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.label_HcSmu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label_HcSmu.Location = new System.Drawing.Point(12, 106);
      this.label_HcSmu.Name = "label_HcSmu";
      this.label_HcSmu.Size = new System.Drawing.Size(62, 23);
      this.label_HcSmu.TabIndex = 19;
      this.label_HcSmu.Text = "HCSMU:";

      // label_HvSmu
      this.label_HvSmu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.label_HvSmu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label_HvSmu.Location = new System.Drawing.Point(12, 31);
      this.label_HvSmu.Name = "label_HvSmu";
      this.label_HvSmu.Size = new System.Drawing.Size(62, 23);
      this.label_HvSmu.TabIndex = 18;
      this.label_HvSmu.Text = "HVSMU:";

      // label_Output
      this.label_Output.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.label_Output.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label_Output.Location = new System.Drawing.Point(12, 78);
      this.label_Output.Name = "label_Output";
      this.label_Output.Size = new System.Drawing.Size(62, 23);
      this.label_Output.TabIndex = 17;
      this.label_Output.Text = "Default:";

      // checkBox_Enabled
      this.checkBox_Enabled.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.checkBox_Enabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.checkBox_Enabled.Location = new System.Drawing.Point(24, 16);
      this.checkBox_Enabled.Name = "checkBox_Enabled";
      this.checkBox_Enabled.Size = new System.Drawing.Size(280, 24);
      this.checkBox_Enabled.TabIndex = 15;
      this.checkBox_Enabled.Text = "Enable Module Selector";

      // label_Status
      this.label_Status.AutoSize = true;
      this.label_Status.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.label_Status.Location = new System.Drawing.Point(39, 253);
      this.label_Status.Name = "label_Status";
      this.label_Status.Size = new System.Drawing.Size(146, 16);
      this.label_Status.TabIndex = 21;
      this.label_Status.Text = "Status: Not Detected";

      // comboBox_HvSmu
      this.comboBox_HvSmu.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.comboBox_HvSmu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBox_HvSmu.Items = new object[0];
      this.comboBox_HvSmu.Location = new System.Drawing.Point(80, 31);
      this.comboBox_HvSmu.Name = "comboBox_HvSmu";
      this.comboBox_HvSmu.SelectedIndex = -1;
      this.comboBox_HvSmu.SelectionLength = 0;
      this.comboBox_HvSmu.SelectionOnly = false;
      this.comboBox_HvSmu.SelectionStart = 0;
      this.comboBox_HvSmu.Size = new System.Drawing.Size(86, 22);
      this.comboBox_HvSmu.TabIndex = 22;

      // comboBox_HcSmu
      this.comboBox_HcSmu.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.comboBox_HcSmu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBox_HcSmu.Items = new object[0];
      this.comboBox_HcSmu.Location = new System.Drawing.Point(80, 106);
      this.comboBox_HcSmu.Name = "comboBox_HcSmu";
      this.comboBox_HcSmu.SelectedIndex = -1;
      this.comboBox_HcSmu.SelectionLength = 0;
      this.comboBox_HcSmu.SelectionOnly = false;
      this.comboBox_HcSmu.SelectionStart = 0;
      this.comboBox_HcSmu.Size = new System.Drawing.Size(86, 22);
      this.comboBox_HcSmu.TabIndex = 23;

      // comboBox_HpSmu
      this.comboBox_HpSmu.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.comboBox_HpSmu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBox_HpSmu.Items = new object[0];
      this.comboBox_HpSmu.Location = new System.Drawing.Point(80, 140);
      this.comboBox_HpSmu.Name = "comboBox_HpSmu";
      this.comboBox_HpSmu.SelectedIndex = -1;
      this.comboBox_HpSmu.SelectionLength = 0;
      this.comboBox_HpSmu.SelectionOnly = false;
      this.comboBox_HpSmu.SelectionStart = 0;
      this.comboBox_HpSmu.Size = new System.Drawing.Size(86, 22);
      this.comboBox_HpSmu.TabIndex = 24;

      // comboBox_Output
      this.comboBox_Output.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.comboBox_Output.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBox_Output.Items = new object[0];
      this.comboBox_Output.Location = new System.Drawing.Point(80, 78);
      this.comboBox_Output.Name = "comboBox_Output";
      this.comboBox_Output.SelectedIndex = -1;
      this.comboBox_Output.SelectionLength = 0;
      this.comboBox_Output.SelectionOnly = false;
      this.comboBox_Output.SelectionStart = 0;
      this.comboBox_Output.Size = new System.Drawing.Size(86, 22);
      this.comboBox_Output.TabIndex = 25;

      // hvSmuSeriesResistorSwitch
      this.hvSmuSeriesResistorSwitch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.hvSmuSeriesResistorSwitch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.hvSmuSeriesResistorSwitch.Location = new System.Drawing.Point(80, 59);
      this.hvSmuSeriesResistorSwitch.Name = "hvSmuSeriesResistorSwitch";
      this.hvSmuSeriesResistorSwitch.Size = new System.Drawing.Size(182, 42);
      this.hvSmuSeriesResistorSwitch.TabIndex = 26;
      this.hvSmuSeriesResistorSwitch.Text = "Enable Series Resistor (100k ohm) for HVSMU";

      // inputGroupBox
      this.inputGroupBox.Controls.Add(this.label_HvSmu);
      this.inputGroupBox.Controls.Add(this.label_HcSmu);
      this.inputGroupBox.Controls.Add(this.hvSmuSeriesResistorSwitch);
      this.inputGroupBox.Controls.Add(this.label_HpSmu);
      this.inputGroupBox.Controls.Add(this.comboBox_HpSmu);
      this.inputGroupBox.Controls.Add(this.comboBox_HvSmu);
      this.inputGroupBox.Controls.Add(this.comboBox_HcSmu);
      this.inputGroupBox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.inputGroupBox.Location = new System.Drawing.Point(42, 46);
      this.inputGroupBox.Name = "inputGroupBox";
      this.inputGroupBox.Size = new System.Drawing.Size(273, 182);
      this.inputGroupBox.TabIndex = 27;
      this.inputGroupBox.TabStop = false;
      this.inputGroupBox.Text = "Input";

      // outputGroupBox
      this.outputGroupBox.Controls.Add(this.label_Output);
      this.outputGroupBox.Controls.Add(this.comboBox_Output);
      this.outputGroupBox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.outputGroupBox.Location = new System.Drawing.Point(321, 46);
      this.outputGroupBox.Name = "outputGroupBox";
      this.outputGroupBox.Size = new System.Drawing.Size(186, 182);
      this.outputGroupBox.TabIndex = 28;
      this.outputGroupBox.TabStop = false;
      this.outputGroupBox.Text = "Output";

      // startDiag
      this.startDiag.Enabled = false;
      this.startDiag.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.startDiag.Location = new System.Drawing.Point(6, 22);
      this.startDiag.Name = "startDiag";
      this.startDiag.Size = new System.Drawing.Size(122, 32);
      this.startDiag.TabIndex = 29;
      this.startDiag.Text = "Start Diagnosis";
      this.startDiag.UseVisualStyleBackColor = true;

      // diagResult
      this.diagResult.Enabled = false;
      this.diagResult.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.diagResult.Location = new System.Drawing.Point(6, 57);
      this.diagResult.Name = "diagResult";
      this.diagResult.Size = new System.Drawing.Size(122, 16);
      this.diagResult.TabIndex = 30;
      this.diagResult.Text = "Status: ----";

      // diagGroupBox
      this.diagGroupBox.Controls.Add(this.startDiag);
      this.diagGroupBox.Controls.Add(this.diagResult);
      this.diagGroupBox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.diagGroupBox.Location = new System.Drawing.Point(513, 224);
      this.diagGroupBox.Name = "diagGroupBox";
      this.diagGroupBox.Size = new System.Drawing.Size(133, 84);
      this.diagGroupBox.TabIndex = 31;
      this.diagGroupBox.TabStop = false;
      this.diagGroupBox.Text = "Diagnosis";

      // AgN1258ASelectorUI
      this.Controls.Add(this.diagGroupBox);
      this.Controls.Add(this.outputGroupBox);
      this.Controls.Add(this.inputGroupBox);
      this.Controls.Add(this.label_Status);
      this.Controls.Add(this.checkBox_Enabled);
      this.Name = "AgN1258ASelectorUI";
      this.Size = new System.Drawing.Size(649, 319);
      this.inputGroupBox.ResumeLayout(false);
      this.outputGroupBox.ResumeLayout(false);
      this.diagGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label_HpSmu;
    private System.Windows.Forms.Label label_HcSmu;
    private System.Windows.Forms.Label label_HvSmu;
    private System.Windows.Forms.Label label_Output;
    private System.Windows.Forms.CheckBox checkBox_Enabled;
    private System.Windows.Forms.Label label_Status;
    private ComboBoxDescriptorField comboBox_HvSmu;
    private ComboBoxDescriptorField comboBox_HcSmu;
    private ComboBoxDescriptorField comboBox_HpSmu;
    private ComboBoxDescriptorField comboBox_Output;
    private CheckBox hvSmuSeriesResistorSwitch;
    private GroupBox inputGroupBox;
    private GroupBox outputGroupBox;
    private Button startDiag;
    private Label diagResult;
    private GroupBox diagGroupBox;
  }
}
