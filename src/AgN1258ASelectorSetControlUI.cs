/*
 * Small control with an auto-detection checkbox and a centred Apply button. It turns their
 * WinForms events into the interface's AutoDetectionChanged and ModificationApplied events, with
 * this control as sender.
 */
using System;
using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile
{
  public class AgN1258ASelectorSetControlUI : UserControl, IAgN1258ASelectorSetControlUI
  {
    public AgN1258ASelectorSetControlUI()
    {
      InitializeComponent();
      this.checkBox_AutoDetection.CheckedChanged += 
        new System.EventHandler(this.checkBox_AutoDetection_CheckedChanged);
      // Each event delegate starts with a no-op Fallback handler, so raising it with no
      // subscribers does not hit a null delegate.
      onAutoDetectionChanged = new System.EventHandler(Fallback);
      onModificationApplied = new System.EventHandler(Fallback);
    }
    /// <summary>
    /// Enables or disables the checkbox; it does not change whether the box is checked.
    /// </summary>
    public bool AutoDetectionApplicable
    {
      get { return checkBox_AutoDetection.Enabled; }
      set { checkBox_AutoDetection.Enabled = value; }
    }

    /// <summary>
    /// Setting this in code also raises AutoDetectionChanged whenever the checked state actually
    /// changes, since it goes through the checkbox's CheckedChanged.
    /// </summary>
    public bool AutoDetection
    {
      get { return checkBox_AutoDetection.Checked; }
      set { checkBox_AutoDetection.Checked = value; }
    }

    private System.EventHandler onAutoDetectionChanged;
    public event EventHandler AutoDetectionChanged
    {
      add { onAutoDetectionChanged += value; }
      remove { onAutoDetectionChanged -= value; }
    }

    private System.EventHandler onModificationApplied;
    public event EventHandler ModificationApplied
    {
      add { onModificationApplied += value; }
      remove { onModificationApplied -= value; }
    }

    private void checkBox_AutoDetection_CheckedChanged(object sender, EventArgs args)
    {
      onAutoDetectionChanged(this, EventArgs.Empty);
    }

    private void button_Apply_Click(object sender, EventArgs args)
    {
      onModificationApplied(this, EventArgs.Empty);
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
      }
      base.Dispose(disposing);
    }

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.checkBox_AutoDetection = new System.Windows.Forms.CheckBox();
      this.button_Apply = new System.Windows.Forms.Button();
      this.button_Layout = new System.Windows.Forms.TableLayoutPanel();
      this.button_Layout.SuspendLayout();
      this.SuspendLayout();

      // checkBox_AutoDetection
      this.checkBox_AutoDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.checkBox_AutoDetection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.checkBox_AutoDetection.Location = new System.Drawing.Point(24, 8);
      this.checkBox_AutoDetection.Name = "checkBox_AutoDetection";
      this.checkBox_AutoDetection.Size = new System.Drawing.Size(217, 21);
      this.checkBox_AutoDetection.TabIndex = 9;
      this.checkBox_AutoDetection.Text = "Auto Detection";

      // button_Apply
      this.button_Apply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button_Apply.Location = new System.Drawing.Point(155, 3);
      this.button_Apply.Name = "button_Apply";
      this.button_Apply.Size = new System.Drawing.Size(90, 36);
      this.button_Apply.TabIndex = 10;
      this.button_Apply.Text = "Apply";
      this.button_Apply.UseVisualStyleBackColor = true;
      this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);

      // button_Layout
      this.button_Layout.ColumnCount = 3;
      this.button_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,50F));
      this.button_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,96F));
      this.button_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,50F));
      this.button_Layout.Controls.Add(this.button_Apply, 1, 0);
      this.button_Layout.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.button_Layout.Location = new System.Drawing.Point(0, 32);
      this.button_Layout.Name = "button_Layout";
      this.button_Layout.RowCount = 1;
      this.button_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,100F));
      this.button_Layout.Size = new System.Drawing.Size(401, 42);
      this.button_Layout.TabIndex = 11;

      // AgN1258ASelectorSetControlUI
      this.Controls.Add(this.button_Layout);
      this.Controls.Add(this.checkBox_AutoDetection);
      this.Name = "AgN1258ASelectorSetControlUI";
      this.Size = new System.Drawing.Size(401, 74);
      this.button_Layout.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.CheckBox checkBox_AutoDetection;
    private System.Windows.Forms.Button button_Apply;
    /// <summary>
    /// Three columns of 50%, 96 px and 50% keep Apply centred: at width 401 each side column gets
    /// about (401-96)/2 = 152 px.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel button_Layout;
  }
}
