/*
 * A two-step wizard control and its controller let the user either keep using an existing
 * workspace or create a second one. Creating a second one can also rename the existing workspace
 * and change its public flag. The controller's constructor subscribes to the control's internal
 * click events and calls InitializePane. InitializePane must run before step 2 is shown, because
 * switching to step 2 reads the stored workspace. A navigate click on step 1 either opens the
 * existing workspace and raises Continue, or shows step 2; on step 2 it tries
 * CreateSecondWorkspace and raises Continue only on success. UI updates go through delegates that
 * switch between direct calls and Control.Invoke wrappers as the window handle is created or
 * destroyed.
 */
namespace Agilent.BELDEREX.Profile
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Agilent.BELDEREX.Nls;
	using Agilent.BELDEREX.Workspace.ServiceInterface;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.InterOpModels;

  public class WorkspaceWizardForSingle : System.Windows.Forms.UserControl, IWorkspaceSelectionUI
  {
    private delegate void ChangeOperateButtonMethod(bool showOk);
    private delegate void EnableButtonMethod(System.Windows.Forms.ButtonBase bt,bool val);
    private delegate void SetStatusMethod(bool status);
    private delegate void SwitchPanelMethod(int panelId);
    /// <summary>
    /// Each of these holds either the direct procedure or its Invoke wrapper. OnHandleCreated and
    /// OnHandleDestroyed swap them, so callers never choose a thread path themselves.
    /// </summary>
    private ChangeOperateButtonMethod changeNavigateButton;
    private SwitchPanelMethod switchPanel;
    private EnableButtonMethod enableButton;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelBase;
    private System.Windows.Forms.Button previousButton;
    private System.Windows.Forms.Button navigateButton;
    private System.Windows.Forms.Panel step1Panel;
    private System.Windows.Forms.RadioButton continueRB;
    private System.Windows.Forms.Label guidanceLabel;
    private System.Windows.Forms.RadioButton newRB;
    private System.Windows.Forms.Label newGuidance;
    private System.Windows.Forms.Panel step2Panel;
    private System.Windows.Forms.CheckBox publicCB;
    private System.Windows.Forms.Label step2Label;
    private System.Windows.Forms.Label step2OptionLabel;
    private System.Windows.Forms.CheckBox initialPublicCB;
    private WorkspaceNameInputPane secondWorkspaceName;
    private WorkspaceNameInputPane previousWorkspaceName;
    private IMessenger messageDialog;
    /// <summary>
    /// Holds 1 or 2 and is changed only by SwitchPanelProcedure. nextButtonClick dispatches on it.
    /// </summary>
    private int panelStep = 1;
    /// <summary>
    /// Set by InitializePane, then read when step 2 is shown and by CreateSecondWorkspace.
    /// </summary>
    private WorkspaceInfo existedWorkspace;
    /// <summary>
    /// Together with checkBefore, this is a snapshot of the existing workspace's name and public
    /// flag, taken when step 2 opens or after a successful rename. CreateSecondWorkspace compares
    /// against it to skip an unneeded rename.
    /// </summary>
    private string nameBefore;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.CheckBox autoWorkspaceSelectionCheckBox;
    private bool checkBefore;
    /// <summary>
    /// These stay empty until InitializeMessageString loads the localized texts.
    /// </summary>
    private string strOk = string.Empty;
    private string strNext = string.Empty;
    private string strSecondWsName = string.Empty;

    /// <summary>
    /// The constructor adds Fallback to this event, so it is never null when raised.
    /// </summary>
    private event System.EventHandler onContinue;
    public event System.EventHandler AutoSelectionStatusChanged;
    public event System.EventHandler Continue
    {
        add { this.onContinue += value; }
        remove { this.onContinue -= value; }
    }
    internal event System.EventHandler ClickedWithoutChange;
    internal event System.EventHandler ClickedCreateSecond;

    public WorkspaceWizardForSingle()
    {
      // InitializeComponent must come first, because InitializeMessageString sets Text on the
      // controls it creates.
      InitializeComponent();
      InitializeMessageString();
      
      // No handle exists yet, so the delegates start as direct calls.
      changeNavigateButton = new ChangeOperateButtonMethod(ChangeButtonTextProcedure);
      switchPanel = new SwitchPanelMethod(SwitchPanelProcedure);
      // continueRB starts checked in the designer, so step 1 opens with the OK text.
      ChangeNavigateButton(true);
      // The designer places the panels at different spots, (276,528) and (276,228). Moving step 1
      // onto step 2's location makes the two steps overlay each other.
      step1Panel.Location = step2Panel.Location;

      // These zero-crossing events from the two name panes drive whether the navigate button is
      // enabled.
      secondWorkspaceName.TextLengthDecrementedToZero += new System.EventHandler(secondWorkspaceNameLengthToZero);
      secondWorkspaceName.TextLengthIncrementedFromZero += new System.EventHandler(secondWorkspaceNameLengthFromZero);
      previousWorkspaceName.TextLengthDecrementedToZero += new System.EventHandler(previousWorkspaceNameLengthToZero);
      previousWorkspaceName.TextLengthIncrementedFromZero += new System.EventHandler(previousWorkspaceNameLengthFromZero);
      // This is a placeholder messenger. OnLoad replaces it with one built for the owning form.
      this.messageDialog = new DefaultMessenger();
      // The empty subscriptions let LaunchContinueEvent, OnContinue and the checkbox handler raise
      // these events without a null check.
      this.onContinue += new EventHandler(Fallback);
      this.AutoSelectionStatusChanged += new EventHandler(Fallback);
    }

    public bool AutoWorkspaceSelectionChecked
    {
        get
        {
            return this.autoWorkspaceSelectionCheckBox.Checked;
        }
        set
        {
            // The setter marshals onto the UI thread when called from another thread. The getter
            // reads the checkbox directly.
            if (this.InvokeRequired)
            {
                SetStatusMethod method = new SetStatusMethod(this.SetAutoWorkspaceSelectionChecked);
                object[] args = new object[] { value };
                this.Invoke(method, args);
            }
            else
            {
                this.SetAutoWorkspaceSelectionChecked(value);
            }
        }
    }

    public void InitializePane(WorkspaceInfo argWs, bool argIsMyworkspace)
    {
      // When argIsMyworkspace is false, the rename pane, its public checkbox and its label are
      // disabled, so the existing workspace's fields keep the values filled in on step 2.
      this.previousWorkspaceName.Enabled = this.initialPublicCB.Enabled = this.step2OptionLabel.Enabled = argIsMyworkspace;
      this.existedWorkspace = argWs;
    }

    public void LaunchContinueEvent()
    {
        this.onContinue(this, EventArgs.Empty);
    }
    
    /// <summary>
    /// A changed name or public flag first triggers a rename of the existing workspace; if that
    /// fails, no new workspace is created. Any exception is shown through messageDialog and yields
    /// false. Example: if step 2 opened with name "A" and the user left the name and checkbox
    /// alone, the rename is skipped and only creation runs.
    /// </summary>
    public bool CreateSecondWorkspace(IWorkspaceManagement workspaceManagement)
    {
      try
      {
        if (nameBefore != previousWorkspaceName.TextString || checkBefore != initialPublicCB.Checked)
        {
          // A checked box means public, so access control is its negation.
          existedWorkspace.AccessControl = !initialPublicCB.Checked;
          if (!previousWorkspaceName.RenameWorkspace(workspaceManagement, existedWorkspace))
          {
            return false;
          }
          // Refreshing the snapshot means a retry after a failed creation does not rename again.
          nameBefore = existedWorkspace.Name;
          checkBefore = !(existedWorkspace.AccessControl);
        }
        // The new workspace gets access control unless publicCB is checked.
        if (!secondWorkspaceName.CreateNewWorkspace(workspaceManagement, !publicCB.Checked))
        {
          return false;
        }
      }
      catch (Exception error)
      {
        messageDialog.Notify(error.ToString());
        return false;
      }
      return true;
    }

    /// <summary>Emulates an enter key pressed.</summary>
    /// <remarks>Treated an equivalent of
    /// <see cref="System.Windows.Forms.Button.PerformClick" />.</remarks>
    public void PerformEnterKeyOperation()
    {
      // This runs nextButtonClick, so Enter acts on whichever step is showing.
      this.navigateButton.PerformClick();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
        // The name panes are disposed explicitly, and the messenger reference is dropped.
        this.secondWorkspaceName.Dispose();
        this.previousWorkspaceName.Dispose();
        this.messageDialog = null;
      }
      base.Dispose( disposing );
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad (e);

      FieldSetTraits fs = new FieldSetTraits();
      fs.ApplyTo(this.panelBase);
      fs.ApplyTo(this.step1Panel);
      fs.ApplyTo(this.step2Panel);

      ButtonTraits bt = new ButtonTraits();
      bt.ApplyTo(this.previousButton);
      bt.ApplyTo(this.navigateButton);

      FieldLabelTraits fl = new FieldLabelTraits();
      fl.ApplyTo(this.guidanceLabel);
      fl.ApplyTo(this.newGuidance);
      fl.ApplyTo(this.step2Label);
      fl.ApplyTo(this.step2OptionLabel);
      // The control now has a parent, so the messenger is rebuilt around the form returned by
      // FindForm.
      Form f = this.FindForm();
      this.messageDialog = new DefaultMessenger(f, true);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      
      // With a handle present, updates go through Control.Invoke, which runs them on the UI thread
      // and waits for them to finish.
      this.changeNavigateButton = new ChangeOperateButtonMethod(this.ChangeButtonTextInvoke);
      this.switchPanel = new SwitchPanelMethod(this.SwitchPanelInvoke);
      this.enableButton = new EnableButtonMethod(this.EnableButtonInvoke);
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);
      
      // Invoke needs a live handle, so once it is gone the delegates return to direct calls.
      this.changeNavigateButton = new ChangeOperateButtonMethod(this.ChangeButtonTextProcedure);
      this.switchPanel = new SwitchPanelMethod(this.SwitchPanelProcedure);
      this.enableButton = new EnableButtonMethod(this.EnableButtonOperation);
    }

    private void ChangeNavigateButton(bool showOk)
    {
      this.changeNavigateButton.Invoke(showOk);
    }

    /// <summary>
    /// OK clears the button's image list. Next restores it, so the image at the designer's
    /// ImageIndex 1 shows again.
    /// </summary>
    private void ChangeButtonTextProcedure(bool showOk)
    {
      if (showOk)
      {
        this.navigateButton.Text = this.strOk;
        this.navigateButton.ImageList = null;
      }
      else
      {
        this.navigateButton.Text = this.strNext;
        this.navigateButton.ImageList = this.imageList;
      }
    }

    private void ChangeButtonTextInvoke(bool showOk)
    {
      ChangeOperateButtonMethod method = new ChangeOperateButtonMethod(this.ChangeButtonTextProcedure);
      object[] args = new object[] { showOk };
      base.Invoke(method, args);
    }

    private void SetAutoWorkspaceSelectionChecked(bool value)
    {
        this.autoWorkspaceSelectionCheckBox.Checked = value;
    }

    private void EnableButton(ButtonBase bt,bool val)
    {
      this.enableButton.Invoke(bt,val);
    }

    private void EnableButtonOperation(ButtonBase bt, bool val)
    {
      bt.Enabled = val;
    }

    private void EnableButtonInvoke(ButtonBase bt,bool val)
    {
      EnableButtonMethod method = new EnableButtonMethod(this.EnableButtonOperation);
      object[] args = new object[] {bt, val};
      base.Invoke(method, args);
    }

    private void SwitchPanel(int panelId)
    {
      this.switchPanel.Invoke(panelId);
    }

    /// <summary>
    /// Step 1 shows OK when "continue" is chosen and Next otherwise, and it always enables the
    /// button. Step 2 refills every field each time it is shown, discarding earlier edits. Any
    /// other id is ignored and leaves panelStep unchanged.
    /// </summary>
    private void SwitchPanelProcedure(int argPanelStep)
    {
      switch(argPanelStep)
      {
        case 1:
        {
          this.ChangeNavigateButton(continueRB.Checked);
          this.EnableButton(navigateButton,true);
          navigateButton.Focus();
          this.previousButton.Hide();
          this.step2Panel.Hide();
          this.step1Panel.Show();
          this.panelStep = argPanelStep;
          return;
        }
        case 2:
        {
          this.secondWorkspaceName.TextString = this.strSecondWsName;
          // The chained assignment gives the name pane and the snapshot the same value.
          this.nameBefore = this.previousWorkspaceName.TextString = this.existedWorkspace.Name;
          this.checkBefore = this.initialPublicCB.Checked = !(this.existedWorkspace.AccessControl);
          this.ChangeNavigateButton(true);
          // Example: if the localized default second name is empty, the button stays disabled
          // until typing raises TextLengthIncrementedFromZero.
          this.EnableButton(navigateButton, (this.secondWorkspaceName.TextString.Length > 0)&&(this.previousWorkspaceName.TextString.Length > 0));
          this.previousButton.Show();
          this.step1Panel.Hide();
          this.step2Panel.Show();
          this.panelStep = argPanelStep;
          return;
        }
        default:
        {
          return;
        }
      }
    }

    private void SwitchPanelInvoke(int panelId)
    {
      SwitchPanelMethod method = new SwitchPanelMethod(this.SwitchPanelProcedure);
      object[] args = new object[] { panelId };
      base.Invoke(method, args);
    }
    
    /// <summary>
    /// This handler is empty because toggling the radio pair also changes continueRB, whose handler
    /// updates the button.
    /// </summary>
    private void newRBCheckedChanged(object sender, System.EventArgs e)
    {}

    private void continueRBCheckedChanged(object sender, System.EventArgs e)
    {
      this.ChangeNavigateButton(continueRB.Checked);
    }

    private void nextButtonClick(object sender, System.EventArgs e)
    {
      switch(this.panelStep)
      {
        case 1:
        {
          // "Continue" hands off to ClickedWithoutChange subscribers. Otherwise the wizard moves
          // to step 2 and waits for a second click.
          if(this.continueRB.Checked)
          {
			if (this.ClickedWithoutChange != null)
				this.ClickedWithoutChange(this, new System.EventArgs());
          }
          else
          {
            this.SwitchPanel(2);
            break;
          }
          break;
        }
        case 2:
        {
			// The wizard stays on step 2. Whether it moves on depends on the subscriber, which in
			// the controller raises Continue only after a successful creation.
			if (this.ClickedCreateSecond != null)
				this.ClickedCreateSecond(this, new System.EventArgs());
          break;
        }
      }
    }

    private void previousButtonClick(object sender, System.EventArgs e)
    {
      this.SwitchPanel(1);
    }

    private void step2PanelVisibleChanged(object sender, System.EventArgs e)
    {
    }

    private void secondWorkspaceNameLengthToZero(object sender, System.EventArgs e)
    {
      // The button needs both names to be non-empty, so either field reaching zero disables it.
      this.EnableButton(navigateButton,false);
    }

    private void secondWorkspaceNameLengthFromZero(object sender, System.EventArgs e)
    {
      // Typing into an empty field re-enables the button only if the other field already has text.
      this.EnableButton(navigateButton,this.previousWorkspaceName.HasLength);
    }

    private void previousWorkspaceNameLengthToZero(object sender, System.EventArgs e)
    {
      this.EnableButton(navigateButton,false);
    }

    private void previousWorkspaceNameLengthFromZero(object sender, System.EventArgs e)
    {
      this.EnableButton(navigateButton,this.secondWorkspaceName.HasLength);   
    }

    private void autoWorkspaceSelectionCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // No null check is needed because the constructor subscribed Fallback.
        this.AutoSelectionStatusChanged(this, EventArgs.Empty);
    }

    protected void OnContinue(System.EventArgs e)
    {
      this.onContinue(this, e);
    }

    /// <summary>
    /// This empty handler is subscribed in the constructor so the two public events always have at
    /// least one handler.
    /// </summary>
    private static void Fallback(object sender, System.EventArgs e) { }

    private void InitializeMessageString()
    {
      // These catalog strings replace the "message" placeholders set in InitializeComponent.
      this.strOk = ProfileMessageCatalog.GetString("Ok");
      this.strNext = ProfileMessageCatalog.GetString("WorkspaceNextButton");
      this.strSecondWsName = ProfileMessageCatalog.GetString(
        "WorkspaceSecondWorkspace");

      this.previousButton.Text = ProfileMessageCatalog.GetString(
        "WorkspacePreviousButton");
      this.continueRB.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSingleAnswerToUseOriginalOne");
      this.guidanceLabel.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSinglePrimaryDescription");
      this.newRB.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSingleAnswerToCreateNewly");
      this.newGuidance.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSingleAnswerToCreateNewlyDetailDescription");

      this.publicCB.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSinglePublicPrompt");
      this.step2Label.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSingleSecondaryDescription");
      this.step2OptionLabel.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSingleRenameOriginalOne");
      this.initialPublicCB.Text = ProfileMessageCatalog.GetString(
        "WorkspaceWizardForSinglePublicPrompt");

      this.autoWorkspaceSelectionCheckBox.Text = ProfileMessageCatalog.GetString(
          "WorkspaceWizardForSingleAutoWorkspaceSelection");
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceWizardForSingle));
      this.previousButton = new System.Windows.Forms.Button();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.navigateButton = new System.Windows.Forms.Button();
      this.step1Panel = new System.Windows.Forms.Panel();
      this.autoWorkspaceSelectionCheckBox = new System.Windows.Forms.CheckBox();
      this.continueRB = new System.Windows.Forms.RadioButton();
      this.guidanceLabel = new System.Windows.Forms.Label();
      this.newRB = new System.Windows.Forms.RadioButton();
      this.newGuidance = new System.Windows.Forms.Label();
      this.step2Panel = new System.Windows.Forms.Panel();
      this.publicCB = new System.Windows.Forms.CheckBox();
      this.step2Label = new System.Windows.Forms.Label();
      this.step2OptionLabel = new System.Windows.Forms.Label();
      this.initialPublicCB = new System.Windows.Forms.CheckBox();
      this.previousWorkspaceName = new WorkspaceNameInputPane();
      this.secondWorkspaceName = new WorkspaceNameInputPane();
      this.panelBase = new System.Windows.Forms.Panel();
      this.step1Panel.SuspendLayout();
      this.step2Panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // previousButton
      // 
      this.previousButton.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.previousButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.previousButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.previousButton.ImageIndex = 0;
      this.previousButton.ImageList = this.imageList;
      this.previousButton.Location = new System.Drawing.Point(548, 496);
      this.previousButton.Name = "previousButton";
      this.previousButton.Size = new System.Drawing.Size(88, 32);
      this.previousButton.TabIndex = 7;
      this.previousButton.Text = "prev";
      this.previousButton.Visible = false;
      this.previousButton.Click += new System.EventHandler(this.previousButtonClick);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.White;
      this.imageList.Images.SetKeyName(0, "");
      this.imageList.Images.SetKeyName(1, "");
      // 
      // navigateButton
      // 
      this.navigateButton.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.navigateButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.navigateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.navigateButton.ImageIndex = 1;
      this.navigateButton.ImageList = this.imageList;
      this.navigateButton.Location = new System.Drawing.Point(644, 496);
      this.navigateButton.Name = "navigateButton";
      this.navigateButton.Size = new System.Drawing.Size(88, 32);
      this.navigateButton.TabIndex = 0;
      this.navigateButton.Text = "OK";
      this.navigateButton.Click += new System.EventHandler(this.nextButtonClick);
      // 
      // step1Panel
      // 
      this.step1Panel.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.step1Panel.Controls.Add(this.autoWorkspaceSelectionCheckBox);
      this.step1Panel.Controls.Add(this.continueRB);
      this.step1Panel.Controls.Add(this.guidanceLabel);
      this.step1Panel.Controls.Add(this.newRB);
      this.step1Panel.Controls.Add(this.newGuidance);
      this.step1Panel.Location = new System.Drawing.Point(276, 528);
      this.step1Panel.Name = "step1Panel";
      this.step1Panel.Size = new System.Drawing.Size(690, 350);
      this.step1Panel.TabIndex = 10;
      // 
      // autoWorkspaceSelectionCheckBox
      // 
      this.autoWorkspaceSelectionCheckBox.AutoSize = true;
      this.autoWorkspaceSelectionCheckBox.Location = new System.Drawing.Point(368, 315);
      this.autoWorkspaceSelectionCheckBox.Name = "autoWorkspaceSelectionCheckBox";
      this.autoWorkspaceSelectionCheckBox.Size = new System.Drawing.Size(68, 17);
      this.autoWorkspaceSelectionCheckBox.TabIndex = 15;
      this.autoWorkspaceSelectionCheckBox.Text = "message";
      this.autoWorkspaceSelectionCheckBox.UseVisualStyleBackColor = true;
      this.autoWorkspaceSelectionCheckBox.CheckedChanged += new System.EventHandler(this.autoWorkspaceSelectionCheckBox_CheckedChanged);
      // 
      // continueRB
      // 
      this.continueRB.Checked = true;
      this.continueRB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.continueRB.Location = new System.Drawing.Point(40, 80);
      this.continueRB.Name = "continueRB";
      this.continueRB.Size = new System.Drawing.Size(408, 40);
      this.continueRB.TabIndex = 12;
      this.continueRB.TabStop = true;
      this.continueRB.Text = "message";
      this.continueRB.CheckedChanged += new System.EventHandler(this.continueRBCheckedChanged);
      // 
      // guidanceLabel
      // 
      this.guidanceLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.guidanceLabel.Location = new System.Drawing.Point(24, 32);
      this.guidanceLabel.Name = "guidanceLabel";
      this.guidanceLabel.Size = new System.Drawing.Size(416, 40);
      this.guidanceLabel.TabIndex = 11;
      this.guidanceLabel.Text = "message";
      this.guidanceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // newRB
      // 
      this.newRB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.newRB.Location = new System.Drawing.Point(40, 128);
      this.newRB.Name = "newRB";
      this.newRB.Size = new System.Drawing.Size(408, 24);
      this.newRB.TabIndex = 13;
      this.newRB.Text = "message";
      this.newRB.CheckedChanged += new System.EventHandler(this.newRBCheckedChanged);
      // 
      // newGuidance
      // 
      this.newGuidance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.newGuidance.Location = new System.Drawing.Point(64, 152);
      this.newGuidance.Name = "newGuidance";
      this.newGuidance.Size = new System.Drawing.Size(368, 40);
      this.newGuidance.TabIndex = 14;
      this.newGuidance.Text = "message";
      // 
      // step2Panel
      // 
      this.step2Panel.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.step2Panel.Controls.Add(this.publicCB);
      this.step2Panel.Controls.Add(this.step2Label);
      this.step2Panel.Controls.Add(this.step2OptionLabel);
      this.step2Panel.Controls.Add(this.initialPublicCB);
      this.step2Panel.Controls.Add(this.previousWorkspaceName);
      this.step2Panel.Controls.Add(this.secondWorkspaceName);
      this.step2Panel.Location = new System.Drawing.Point(276, 228);
      this.step2Panel.Name = "step2Panel";
      this.step2Panel.Size = new System.Drawing.Size(690, 312);
      this.step2Panel.TabIndex = 20;
      this.step2Panel.Visible = false;
      this.step2Panel.VisibleChanged += new System.EventHandler(this.step2PanelVisibleChanged);
      // 
      // publicCB
      // 
      this.publicCB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.publicCB.Location = new System.Drawing.Point(56, 144);
      this.publicCB.Name = "publicCB";
      this.publicCB.Size = new System.Drawing.Size(392, 24);
      this.publicCB.TabIndex = 23;
      this.publicCB.Text = "message";
      // 
      // step2Label
      // 
      this.step2Label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.step2Label.Location = new System.Drawing.Point(24, 16);
      this.step2Label.Name = "step2Label";
      this.step2Label.Size = new System.Drawing.Size(416, 88);
      this.step2Label.TabIndex = 21;
      this.step2Label.Text = "message";
      this.step2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // step2OptionLabel
      // 
      this.step2OptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.step2OptionLabel.Location = new System.Drawing.Point(24, 176);
      this.step2OptionLabel.Name = "step2OptionLabel";
      this.step2OptionLabel.Size = new System.Drawing.Size(416, 32);
      this.step2OptionLabel.TabIndex = 24;
      this.step2OptionLabel.Text = "message";
      this.step2OptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // initialPublicCB
      // 
      this.initialPublicCB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.initialPublicCB.Location = new System.Drawing.Point(56, 240);
      this.initialPublicCB.Name = "initialPublicCB";
      this.initialPublicCB.Size = new System.Drawing.Size(392, 24);
      this.initialPublicCB.TabIndex = 26;
      this.initialPublicCB.Text = "message";
      // 
      // previousWorkspaceName
      // 
      this.previousWorkspaceName.Location = new System.Drawing.Point(24, 200);
      this.previousWorkspaceName.Name = "previousWorkspaceName";
      this.previousWorkspaceName.Size = new System.Drawing.Size(416, 56);
      this.previousWorkspaceName.TabIndex = 25;
      this.previousWorkspaceName.TextString = "";
      // 
      // secondWorkspaceName
      // 
      this.secondWorkspaceName.Location = new System.Drawing.Point(24, 104);
      this.secondWorkspaceName.Name = "secondWorkspaceName";
      this.secondWorkspaceName.Size = new System.Drawing.Size(416, 56);
      this.secondWorkspaceName.TabIndex = 22;
      this.secondWorkspaceName.TextString = "";
      // 
      // panelBase
      // 
      this.panelBase.Location = new System.Drawing.Point(0, 0);
      this.panelBase.Name = "panelBase";
      this.panelBase.Size = new System.Drawing.Size(1024, 768);
      this.panelBase.TabIndex = 14;
      // 
      // WorkspaceWizardForSingle
      // 
      this.Controls.Add(this.navigateButton);
      this.Controls.Add(this.previousButton);
      this.Controls.Add(this.step2Panel);
      this.Controls.Add(this.step1Panel);
      this.Controls.Add(this.panelBase);
      this.Name = "WorkspaceWizardForSingle";
      this.Size = new System.Drawing.Size(1024, 768);
      this.step1Panel.ResumeLayout(false);
      this.step1Panel.PerformLayout();
      this.step2Panel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// The explicit interface implementation exposes the control's Visible property through
    /// IWorkspaceSelectionUI.
    /// </summary>
    bool IWorkspaceSelectionUI.Visible
    {
        get { return this.Visible; }
    }
  }


  /// <summary>
  /// The controller connects a WorkspaceWizardForSingle to IWorkspaceManagement. It performs the
  /// workspace operations that the pane's buttons request, and it forwards the pane's public events
  /// to its own callers.
  /// </summary>
  public class WorkspaceWizardForSingleController :
    SingleAutoRefHolder, IWorkspaceSelectionController
  {
    WorkspaceWizardForSingle pane;
    IWorkspaceManagement workspaceManagement;
    WorkspaceInfo existedWorkspace;
    bool isMyWorkspace = true;
    
    /// <summary>Initialize a new instance of
    /// <see cref="WorkspaceWizardForSingleController" />.</summary>
    public WorkspaceWizardForSingleController(WorkspaceWizardForSingle argPane,
      IWorkspaceManagement argWsMgr, WorkspaceInfo argWs, bool argIsMyWorkspace)
        : base(argWsMgr)
    {
      if (argPane == null || argWsMgr == null)
      {
        throw new ArgumentException("Null Argument");
      }
      this.pane = argPane;
      this.workspaceManagement = argWsMgr;
      this.existedWorkspace = argWs;
      isMyWorkspace = argIsMyWorkspace;

      // The handlers are subscribed before InitializePane, and the pane raises nothing until a
      // button is clicked.
      this.pane.ClickedCreateSecond += new EventHandler(clickedCreateSecond);
      this.pane.ClickedWithoutChange += new EventHandler(clickedWithoutChange);
      this.pane.InitializePane(this.existedWorkspace, isMyWorkspace);
    }

    /// <summary>
    /// Adding or removing a handler here goes straight to the pane's event, so the controller
    /// itself keeps no subscriber list.
    /// </summary>
    public  event System.EventHandler AutoSelectionStatusChanged
    {
        add { this.pane.AutoSelectionStatusChanged += value; }
        remove { this.pane.AutoSelectionStatusChanged -= value; }
    }
    public event System.EventHandler Continue
    {
        add { this.pane.Continue += value; }
        remove { this.pane.Continue -= value; }
    }

    public bool AutoSelectionStatus
    {
        get { return this.pane.AutoWorkspaceSelectionChecked; }
        set { this.pane.AutoWorkspaceSelectionChecked = value; }
    }

    /// <summary>
    /// A wait cursor shows while the existing workspace opens by its ModuleId, and the finally
    /// block restores the cursor even on failure. An exception from OpenWorkspace propagates past
    /// LaunchContinueEvent, so Continue is not raised.
    /// </summary>
    void clickedWithoutChange(object sender, EventArgs e)
    {
      Cursor originalCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
                
      try
      {
        new WorkspaceOpener(this.workspaceManagement).OpenWorkspace(
          this.existedWorkspace.ModuleId);
      }
      finally
      {
        Cursor.Current = originalCursor;
      }

      this.pane.LaunchContinueEvent();
    }

    void clickedCreateSecond(object sender, EventArgs e)
    {
      // On false the wizard stays on step 2, so the user can edit the names and click again.
      if (this.pane.CreateSecondWorkspace(this.workspaceManagement))
      {
        this.pane.LaunchContinueEvent();
      }
    }
  }
}
