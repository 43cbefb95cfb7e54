namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.BELDEREX.Workspace.ServiceInterface;
    using Agilent.BELDEREX.GuiModels;


    /// <summary>
    /// The WorkspaceManagePane is divided in three columns, which are:
    /// "My workspace list", a column of controls to manage "My workspace"
    /// (Manage workspace, rename and delete), "Other owner workspace list"
    /// </summary>
    public class WorkspaceManagePane : System.Windows.Forms.UserControl, IWorkspaceSelectionUI, IDisposable
    {
        /// <summary>
        /// The delegate fields below hold either a direct method or its Invoke-marshalling twin.
        /// The choice depends on whether a window handle exists, and OnHandleCreated and
        /// OnHandleDestroyed switch between them.
        /// </summary>
        private delegate void WsManagementTypeMethod(IWorkspaceManagement mgr);
        private delegate void ControlBoolTypeMethod(Control ctl, bool val);
        private delegate void SetStatusMethod(bool status);
                
        private WsManagementTypeMethod updatingView;
        private WsManagementTypeMethod updatingPublicView;
        private ControlBoolTypeMethod enableButton;

        private System.Windows.Forms.MethodInvoker managingToEnableComponents;
        private System.Windows.Forms.MethodInvoker arrangeRb;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button continueButton;
        private System.Windows.Forms.Label guidanceLabel;
        private System.Windows.Forms.Label workspaceDescription;
        private System.Windows.Forms.Label bannerMain;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label workspaceNameLabel;
        private System.Windows.Forms.Label openWorkspaceLabel;
        private System.Windows.Forms.ListView myWorkspaces;
        private System.Windows.Forms.ColumnHeader myWorkspaceName;
        private System.Windows.Forms.ColumnHeader myWorkspaceScope;
        private System.Windows.Forms.CheckBox publicWorkspaceCB;
        private System.Windows.Forms.RadioButton createNewWorkspaceRB;
        private System.Windows.Forms.ListView publicWorkspaces;
        private System.Windows.Forms.ColumnHeader publicWorkspaceName;
        private System.Windows.Forms.ColumnHeader publicWorkspaceOwner;
        private System.Windows.Forms.RadioButton publicWorkspacesRB;
        private System.Windows.Forms.RadioButton myWorkspacesRB;
        private System.Windows.Forms.Button manageWorkspaceButton;
        private WorkspaceNameInputPane workspaceNameInputPane;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.CheckBox autoWorkspaceSelectionCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private string stringAccessControlTrue = String.Empty;
        private string stringAccessControlFalse = String.Empty;

        /// <summary>Occurs when auto workspace selection checkbox status changed by users.</summary>
        public event EventHandler AutoSelectionStatusChanged;

        /// <summary>Occurs when the continue operation is launched.</summary>
        public event EventHandler Continue;
        
        /// <summary>Occurs when Continue button is clicked.</summary>
        internal event WorkspaceEventHandler ClickedContinue;

        /// <summary>Occurs when the manage workspace button is clicked.</summary>
        internal event EventHandler ClickedOption;

        /// <summary>
        /// Constructor
        /// </summary>
        public WorkspaceManagePane()
        {
            InitializeComponent();
            InitializeMessageString();

            // Sort the items in the list in ascending order.
            this.myWorkspaces.Sorting = SortOrder.Ascending;
            this.publicWorkspaces.Sorting = SortOrder.Ascending;
            
            //delegate declaration
            this.updatingView = new WsManagementTypeMethod(this.UpdateViewContents);
            this.updatingPublicView = new WsManagementTypeMethod(this.UpdatePublicViewContents);
            this.managingToEnableComponents = new MethodInvoker(this.ManageToEnableComponents);
            this.arrangeRb = new MethodInvoker(this.ArrangementRadioButton);
            this.enableButton = new ControlBoolTypeMethod(this.EnableButtonItem);

            // Add text length handlers to the workspace name input pane.
            this.workspaceNameInputPane.TextLengthDecrementedToZero += new EventHandler(this.newNameLengthToZero);
            this.workspaceNameInputPane.TextLengthIncrementedFromZero += new EventHandler(this.newNameLengthFromZero);

            // Both public events start with a no-op handler, so they are never null.
            // LaunchContinueEvent and the checkbox handler can then raise them without a null
            // check. ClickedContinue and ClickedOption have no such default and are checked before
            // they are raised.
            this.AutoSelectionStatusChanged = new EventHandler(Fallback);
            this.Continue = new EventHandler(Fallback);
        }

        /// <summary>
        /// Gets or sets current status of Auto Workspace Selection.
        /// </summary>
        public bool AutoWorkspaceSelectionChecked
        {
            get
            {
                return autoWorkspaceSelectionCheckBox.Checked;
            }
            set
            {
                // Unlike the delegate-based members, this setter checks InvokeRequired on each
                // call. It therefore marshals correctly whatever the handle state, as long as a
                // handle exists when a worker thread is the caller.
                if (this.InvokeRequired) {
                    object[] parameters = new object[1] { value };
                    this.Invoke(new SetStatusMethod(this.SetAutoWorkspaceSelectionChecked), parameters);
                }
                else {
                    this.SetAutoWorkspaceSelectionChecked(value);
                }
            }
        }

        public void AssertDesktop(bool value)
        {
            // true selects the desktop product title and false the standard one. InitializePane
            // does not touch the title, but InitializeMessageString sets it to the standard title,
            // so this call must come after construction to have any effect.
            title.Text = ProfileMessageCatalog.GetString(value? "DesktopProductTitle" : "ProductTitle");
        }

        /// <summary>
        /// Setup the components in the panel.
        /// </summary>
        /// <param name="mgr">The workspace manager instance.</param>
        public void InitializePane(IWorkspaceManagement mgr)
        {
            // The public list is filled before the private one. UpdateMyList then arranges the
            // radio buttons and enablement, which read the item counts of both lists, so both must
            // already be populated.
            this.UpdatePublicList(mgr);
            this.UpdateMyList(mgr);
        }

        /// <summary>
        /// Invoke to update the content of "My workspace" ListView.
        /// </summary>
        /// <param name="mgr">The workspace manager instance.</param>
        public void UpdateMyList(IWorkspaceManagement mgr)
        {
            this.updatingView(mgr);
            this.ArrangementRb();
            this.EnableComponents();
        }


        /// <summary>
        /// Invoke to update the content of "Public workspace" ListView.
        /// </summary>
        /// <param name="mgr">The workspace manager instance.</param>
        private void UpdatePublicList(IWorkspaceManagement mgr)
        {
            this.updatingPublicView(mgr);
        }

        /// <summary>
        /// Invoke to create a new workspace.
        /// </summary>
        /// <param name="mgr">The workspace manager instance.</param>
        /// <returns>The result of the creation of new workspace.</returns>
        public bool CreateNewWorkspace(IWorkspaceManagement mgr)
        {
            // The checkbox is labelled for access control, and its negated state is what is
            // passed. When the box is checked, false is passed as the second argument.
            return workspaceNameInputPane.CreateNewWorkspace(mgr, !(this.publicWorkspaceCB.Checked));
        }

        /// <summary>
        /// Trigger the Continue event. This function should only be called
        /// by WorkspaceSelectionForm when double click event occurs.
        /// </summary>
        public void LaunchContinueEvent()
        {
            // This is safe without a null check because the constructor assigns a no-op default
            // handler.
            this.Continue(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invoke the Continue button click handler to handle Enter key action.
        /// </summary>
        public void PerformEnterKeyOperation()
        {
            this.continueButton.PerformClick();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null ) 
                {
                    components.Dispose();
                }
                // The input pane is not registered in components, so it is disposed explicitly
                // here.
                this.workspaceNameInputPane.Dispose();
            }
            base.Dispose( disposing );
        }

        // Override handles creation methods.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Once a window handle exists, every UI update is routed through Control.Invoke so
            // that callers on a worker thread touch the controls only on the UI thread. The order
            // matters: base.OnHandleCreated runs first, so Invoke already has a handle to marshal
            // to when the swapped delegates are first used.
            this.updatingView = new WsManagementTypeMethod(this.InvokeUpdateViewContents);
            this.updatingPublicView = new WsManagementTypeMethod(this.InvokeUpdatePublicViewContents);
            this.managingToEnableComponents = new MethodInvoker(this.InvokeManageToEnableComponents);
            this.arrangeRb = new MethodInvoker(this.InvokeArrangementRb);
            this.enableButton = new ControlBoolTypeMethod(this.InvokeEnableButtonItem);
        }

        //  Override handles destruction methods.
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // After the handle is gone, Invoke would throw, so the delegates fall back to direct
            // calls, as they were before the handle was created. This keeps UpdateMyList and the
            // other entry points usable before the handle is created and after it is destroyed.
            this.updatingView = new WsManagementTypeMethod(this.UpdateViewContents);
            this.updatingPublicView = new WsManagementTypeMethod(this.UpdatePublicViewContents);
            this.managingToEnableComponents = new MethodInvoker(this.ManageToEnableComponents);
            this.arrangeRb = new MethodInvoker(this.ArrangementRadioButton);
            this.enableButton = new ControlBoolTypeMethod(this.EnableButtonItem);
        }

        /// <summary>
        /// Overrided OnLoad method to set up the style of current control.
        /// </summary>
        /// <param name="e">default format</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting ButtonTraits category
            new ButtonTraits().ApplyTo(this.continueButton);
            new ButtonTraits().ApplyTo(this.manageWorkspaceButton);
            
            // Setting FieldLabelTraits cateogory
            new FieldLabelTraits().ApplyTo(this.guidanceLabel);
            new FieldLabelTraits().ApplyTo(this.workspaceDescription);
            new FieldLabelTraits().ApplyTo(this.title);
            new FieldLabelTraits().ApplyTo(this.openWorkspaceLabel);
            new FieldLabelTraits().ApplyTo(this.workspaceNameLabel);

            // Setting ListViewTraits category
            new ListViewTraits().ApplyTo(this.myWorkspaces);
            new ListViewTraits().ApplyTo(this.publicWorkspaces);

            // Setting FieldSetTraits category
            new FieldSetTraits().ApplyTo(this.panelMain);

            // Setting BannerTraits category
            new BannerTraits().ApplyTo(this.bannerMain);

            // Need to ensure the selected items are visible;
            if (this.myWorkspaces.SelectedItems.Count > 0)
            {
                // The selection may have been made before the control was shown. EnsureVisible is
                // repeated here so that the selected row is scrolled into view once layout exists.
                this.myWorkspaces.SelectedItems[0].EnsureVisible();
            }
            if (this.publicWorkspaces.SelectedItems.Count > 0)
            {
                this.publicWorkspaces.SelectedItems[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Updates view contents in MyWorkspace column.
        /// </summary>
        /// <param name="mgr">Workspace Management instance.</param>
        private void InvokeUpdateViewContents(IWorkspaceManagement mgr)
        {
            object[] parameters = new object[1] { mgr };
            this.Invoke(new WsManagementTypeMethod(this.UpdateViewContents), parameters);
        }

        /// <summary>
        /// Updates view contents in MyWorkspace column.
        /// </summary>
        /// <param name="workspaceManagement">Workspace Management instance.</param>
        private void UpdateViewContents(IWorkspaceManagement workspaceManagement)
        {
            DetailedListViewItemTraits traits = new DetailedListViewItemTraits();

            // The list is rebuilt from scratch on each update, so any earlier selection is lost.
            // The selection is then re-established below.
            this.myWorkspaces.Items.Clear();
            WorkspaceInfo[] myWorkspaceList = workspaceManagement.GetOwnerWorkspaceCatalog();
            for (int i = 0; i < myWorkspaceList.Length; i++)
            {
                ListViewItem workspace = new ListViewItem(myWorkspaceList[i].Name);
                workspace.SubItems.Add(myWorkspaceList[i].AccessControl ? stringAccessControlTrue : stringAccessControlFalse);
                // The Tag always holds the workspace ModuleId as a Guid. continueButtonClick and
                // the recorded-workspace lookup below unbox it with (Guid), so any other tag type
                // would throw there.
                workspace.Tag = myWorkspaceList[i].ModuleId;
                traits.ApplyTo(workspace);
                this.myWorkspaces.Items.Add(workspace);
            }

            //Update the workspace selected during auto workspace selection
            if (this.myWorkspaces.Items.Count > 0)
            {
                // The first item is selected as a fallback. When an item matches the recorded
                // Guid, the first is deselected before it is selected, so only one stays selected
                // (before the list has a handle Mono keeps both). If nothing matches, the first
                // item stays selected.
                this.myWorkspaces.Items[0].Selected = true;
                // The recorder is consulted only when the list is non-empty. The same recorded
                // Guid is also looked up in the public list, so the matching workspace gets
                // selected in whichever list contains it.
                Guid lastSelectedWorkspace = new DefaultWorkspaceRecorder().Retrieve();

                //Find the workspace matching to the guid saved in file.
                foreach (ListViewItem item in this.myWorkspaces.Items)
                {
                    if ((Guid)item.Tag == lastSelectedWorkspace)
                    {
                        this.myWorkspaces.Items[0].Selected = false;
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Arranges radio buttons and ListView controls status according to current contents.
        /// </summary>
        private void ArrangementRb()
        {
            this.arrangeRb();
        }

        /// <summary>
        /// Updates view contents in PublicWorkspace column.
        /// </summary>
        /// <param name="mgr">Workspace Management instance.</param>
        private void InvokeUpdatePublicViewContents(IWorkspaceManagement mgr)
        {
            object[] parameters = new object[1] { mgr };
            this.Invoke(new WsManagementTypeMethod(this.UpdatePublicViewContents), parameters);
        }


        /// <summary>
        /// Updates view contents in PublicWorkspace column.
        /// </summary>
        /// <param name="mgr">Workspace Management instance.</param>
        private void UpdatePublicViewContents(IWorkspaceManagement mgr)
        {
            this.publicWorkspaces.Items.Clear();

            // Instance all workspaces and push them into list by loop.
            DetailedListViewItemTraits traits = new DetailedListViewItemTraits();
            WorkspaceInfo[] publicWorkspaceList = mgr.GetSharedWorkspaceCatalog();
            for (int i = 0; i < publicWorkspaceList.Length; i++)
            {
                ListViewItem workspace = new ListViewItem(publicWorkspaceList[i].Name);
                // The second column shows the creator's user name. For the private list, it shows
                // the access-control text instead.
                workspace.SubItems.Add(publicWorkspaceList[i].Creator.UserName);
                workspace.Tag = publicWorkspaceList[i].ModuleId;
                traits.ApplyTo(workspace);
                this.publicWorkspaces.Items.Add(workspace);
            }

            //update the workspace selected during auto workspace selection
            if (this.publicWorkspaces.Items.Count > 0)
            {
                // As with the private list, the first item is the fallback selection, and a match
                // with the recorded Guid replaces it.
                this.publicWorkspaces.Items[0].Selected = true;
                Guid lastSelectedWorkspace = new DefaultWorkspaceRecorder().Retrieve();

                //Find the workspace matching to the guid saved in file.
                foreach (ListViewItem item in this.publicWorkspaces.Items)
                {
                    if ((Guid)item.Tag == lastSelectedWorkspace)
                    {
                        this.publicWorkspaces.Items[0].Selected = false;
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Arranges all controls status according to current contents.
        /// </summary>
        private void InvokeArrangementRb()
        {
            this.Invoke(new MethodInvoker(this.ArrangementRadioButton));
        }

        /// <summary>
        /// Arranges all controls status according to current contents.
        /// </summary>
        private void ArrangementRadioButton()
        {
            // If there is no workspace in MyWorkspace column.
            if (this.myWorkspaces.Items.Count == 0)
            {
                // With no private workspaces, the private-list option and the manage button are
                // disabled. The choice then falls to the public list, or to creation when both
                // lists are empty.
                this.manageWorkspaceButton.Enabled = this.myWorkspacesRB.Enabled = false;
                // If there is no workspace in PublicWorkspace column.
                if (this.publicWorkspaces.Items.Count == 0)
                {
                    this.createNewWorkspaceRB.Checked = true;
                }
                else
                {
                    this.publicWorkspacesRB.Checked = true;
                }
            }

            // if there is no workspace given by others.
            if (this.publicWorkspaces.Items.Count == 0)
            {
                // This block repeats the both-empty check from above. Its own effect is to disable
                // the public option whenever the public list is empty. The radio buttons are only
                // ever disabled here, never re-enabled.
                this.publicWorkspacesRB.Enabled = false;
                if (this.myWorkspaces.Items.Count == 0)
                {
                    this.createNewWorkspaceRB.Checked = true;
                }
            }

            // When no workspace can be opened, the "Open this workspace" label is greyed out.
            this.openWorkspaceLabel.Enabled = (this.myWorkspacesRB.Enabled || this.publicWorkspacesRB.Enabled);
        }

        /// <summary>
        /// Configures all control availability.
        /// </summary>
        private void EnableComponents()
        {
            this.managingToEnableComponents();
        }


        /// <summary>
        /// Configures all control availability.
        /// </summary>
        private void InvokeManageToEnableComponents()
        {
            this.Invoke(new MethodInvoker(this.ManageToEnableComponents));
        }


        /// <summary>
        /// Configures all control availability.
        /// </summary>
        private void ManageToEnableComponents()
        {
            // The name input, its label and the access checkbox are usable only while "create new"
            // is checked. Each list and its controls follow their own radio button.
            this.workspaceNameInputPane.Enabled = this.workspaceNameLabel.Enabled = this.publicWorkspaceCB.Enabled = this.createNewWorkspaceRB.Checked;

            this.myWorkspaces.Enabled = this.manageWorkspaceButton.Enabled = this.myWorkspacesRB.Checked;
            
            // In case that the buttons are enabled with selection invisible.
            if (this.myWorkspacesRB.Checked && this.myWorkspaces.Items.Count > 0)
            {
				//Ensure that there is an item selected when it should be enabled.
                if (this.myWorkspaces.IsHandleCreated && this.myWorkspaces.SelectedItems.Count == 0) {
                    // An enabled list must always have a selection. continueButtonClick reads
                    // SelectedItems[0] without a count check, so an empty selection here would
                    // throw there. Before the list has a handle Mono counts no selection, and
                    // UpdateViewContents has already selected one item.
                    this.myWorkspaces.Items[0].Selected = true;
                }
				//Ensure the selected item visible.
				if (this.myWorkspaces.SelectedItems.Count > 0) {
					this.myWorkspaces.SelectedItems[0].EnsureVisible();
				}
            }
            
            this.publicWorkspaces.Enabled = this.publicWorkspacesRB.Checked;
            if (this.publicWorkspacesRB.Checked && this.publicWorkspaces.Items.Count > 0)
            {
				//Ensure that there is an item selected when it should be enabled.
                if (this.publicWorkspaces.IsHandleCreated && this.publicWorkspaces.SelectedItems.Count == 0) {
					this.publicWorkspaces.Items[0].Selected = true;
				}
				//Ensure the selected item visible.
				if (this.publicWorkspaces.SelectedItems.Count > 0) {
					this.publicWorkspaces.SelectedItems[0].EnsureVisible();
				}
            }
            
            // Opening an existing workspace always enables Continue. Creating one requires a
            // non-empty name. For example, an empty TextString with create checked gives false.
            this.continueButton.Enabled = (!this.createNewWorkspaceRB.Checked) || (this.workspaceNameInputPane.TextString.Length != 0);
        }

        /// <summary>
        /// Enable button invoke method.
        /// </summary>
        /// <param name="bt">Control to be set.</param>
        /// <param name="val">Status value for setting.</param>
        private void EnableButton(Control bt, bool val)
        {
            this.enableButton(bt, val);
        }

        /// <summary>
        /// Enable button item method.
        /// </summary>
        /// <param name="bt">Control to be set.</param>
        /// <param name="val">Status value for setting.</param>
        private void EnableButtonItem(Control bt, bool val)
        {
            bt.Enabled = val;
        }


        /// <summary>
        /// Invoke Enable button item method.
        /// </summary>
        /// <param name="bt">Control to be set.</param>
        /// <param name="val">Status value for setting.</param>
        private void InvokeEnableButtonItem(Control bt, bool val)
        {
            object[] parameters = new object[2] { bt, val };
            this.Invoke(new ControlBoolTypeMethod(this.EnableButtonItem), parameters);
        }

        /// <summary>
        /// Invoke method to set status of Auto Workspace Selection.
        /// </summary>
        /// <param name="value">The status to be set.</param>
        private void SetAutoWorkspaceSelectionChecked(bool value)
        {
            autoWorkspaceSelectionCheckBox.Checked = value;
        }

        /// <summary>
        /// Handler of the click of Continue button.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void continueButtonClick(object sender, EventArgs e)
        {
            Guid selectedWorkspaceGuid = Guid.Empty;
            if (!createNewWorkspaceRB.Checked) {
                if (this.myWorkspacesRB.Checked) {
                    // Only the checked option's list is read. When "create new" is checked,
                    // Guid.Empty is sent to signal that no existing workspace was chosen.
                    selectedWorkspaceGuid = (Guid)(this.myWorkspaces.SelectedItems[0].Tag);
                }
                else if (this.publicWorkspacesRB.Checked) {
                    selectedWorkspaceGuid = (Guid)(this.publicWorkspaces.SelectedItems[0].Tag);
                }
            }
            WorkspaceEventArgs args = new WorkspaceEventArgs(selectedWorkspaceGuid);
            if (this.ClickedContinue != null)
            {
                this.ClickedContinue(this, args);
            }
        }

        /// <summary>
        /// Handler of manager workspace button clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void manageWorkspaceButtonClick(object sender, EventArgs e)
        {
            if (this.ClickedOption != null)
            {
                this.ClickedOption(this, e);
            }
        }

        /// <summary>
        /// Handler of textbox's text length decrease to zero
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void newNameLengthToZero(object sender, EventArgs e)
        {
            // These two handlers toggle Continue as the name text crosses zero length. This keeps
            // the button consistent with the rule in ManageToEnableComponents without recomputing
            // all the enablement.
            this.EnableButton(this.continueButton, false);
        }

        /// <summary>
        /// Handler of textbox's text length increase from zero
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void newNameLengthFromZero(object sender, EventArgs e)
        {
            this.EnableButton(this.continueButton, true);
        }

        /// <summary>
        /// Handler of CheckedChanged event of the create new workspace radio button.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void directionRBCheckedChanged(object sender, EventArgs e)
        {
        }

        private void createNewWorkspaceRBClick(object sender, EventArgs e)
        {
            this.EnableComponents();
        }

        private void myWorkspacesRBClick(object sender, EventArgs e)
        {
            this.EnableComponents();
        }

        private void publicWorkspacesRBClick(object sender, EventArgs e)
        {
            this.EnableComponents();
        }

        /// <summary>
        /// Event handler of SelectedIndexChanged event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void listViewSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.myWorkspaces.Enabled)
            {
                // Only an enabled list drives Continue. If both lists were enabled, the public
                // list's result would win because it is evaluated second.
                this.EnableButton(this.continueButton, this.myWorkspaces.SelectedIndices.Count > 0);
            }
            if (this.publicWorkspaces.Enabled)
            {
                this.EnableButton(this.continueButton, this.publicWorkspaces.SelectedIndices.Count > 0);
            }
        }

        /// <summary>
        /// Event handler of CheckedChanged event of AutoWorkspaceSelectionCheckbox.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments.</param>
        private void autoWorkspaceSelectionCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            this.AutoSelectionStatusChanged(this, EventArgs.Empty);
        }
        
        private static void Fallback(object sender, EventArgs e)
        {
            //Do nothing;
        }

        /// <summary>
        /// Initializes message content.
        /// </summary>
        private void InitializeMessageString() 
        {
            this.myWorkspaceName.Text = ProfileMessageCatalog.GetString("WorkspaceColumnHeaderName");
            this.myWorkspaceScope.Text = ProfileMessageCatalog.GetString("WorkspaceColumnHeaderScope");
            this.continueButton.Text = ProfileMessageCatalog.GetString("WorkspaceButtonContinue");
            this.guidanceLabel.Text = ProfileMessageCatalog.GetString("WorkspaceGuidance");
            this.workspaceDescription.Text = ProfileMessageCatalog.GetString("WorkspaceDetailIntroduction");
            this.bannerMain.Text = ProfileMessageCatalog.GetString("WorkspaceTargetPrompt");
            this.openWorkspaceLabel.Text = ProfileMessageCatalog.GetString("WorkspaceOpenPrompt");
            this.manageWorkspaceButton.Text = ProfileMessageCatalog.GetString("WorkspaceAttributeEditorButton");
            this.myWorkspacesRB.Text = ProfileMessageCatalog.GetString("WorkspaceMinePrompt");
            this.publicWorkspaceCB.Text = ProfileMessageCatalog.GetString("WorkspaceAccessControlCb");
            this.workspaceNameLabel.Text = ProfileMessageCatalog.GetString("WorkspaceNameInputPrompt");
            this.createNewWorkspaceRB.Text = ProfileMessageCatalog.GetString("WorkspaceCreatePrompt");
            this.publicWorkspacesRB.Text = ProfileMessageCatalog.GetString("WorkspaceOtherOwnersPrompt");
            this.publicWorkspaceName.Text = ProfileMessageCatalog.GetString("WorkspaceColumnHeaderName");
            this.publicWorkspaceOwner.Text = ProfileMessageCatalog.GetString("WorkspaceColumnHeaderOwner");
            this.autoWorkspaceSelectionCheckBox.Text = ProfileMessageCatalog.GetString("WorkspaceAutoSelection");
            this.title.Text = ProfileMessageCatalog.GetString("ProductTitle");
            this.stringAccessControlTrue = ProfileMessageCatalog.GetString("WorkspaceAccessControlTrue");
            this.stringAccessControlFalse = ProfileMessageCatalog.GetString("WorkspaceAccessControlFalse");
        }

        /// <summary>
        /// Designates the layout manager.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkspaceManagePane));
            this.continueButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.guidanceLabel = new System.Windows.Forms.Label();
            this.workspaceDescription = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.bannerMain = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.publicWorkspaceCB = new System.Windows.Forms.CheckBox();
            this.createNewWorkspaceRB = new System.Windows.Forms.RadioButton();
            this.myWorkspacesRB = new System.Windows.Forms.RadioButton();
            this.manageWorkspaceButton = new System.Windows.Forms.Button();
            this.workspaceNameLabel = new System.Windows.Forms.Label();
            this.openWorkspaceLabel = new System.Windows.Forms.Label();
            this.myWorkspaces = new System.Windows.Forms.ListView();
            this.myWorkspaceName = new System.Windows.Forms.ColumnHeader();
            this.myWorkspaceScope = new System.Windows.Forms.ColumnHeader();
            this.publicWorkspaces = new System.Windows.Forms.ListView();
            this.publicWorkspaceName = new System.Windows.Forms.ColumnHeader();
            this.publicWorkspaceOwner = new System.Windows.Forms.ColumnHeader();
            this.publicWorkspacesRB = new System.Windows.Forms.RadioButton();
            this.workspaceNameInputPane = new WorkspaceNameInputPane();
            this.autoWorkspaceSelectionCheckBox = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // continueButton
            // 
            this.continueButton.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.continueButton.ImageAlign = ContentAlignment.MiddleRight;
            this.continueButton.ImageIndex = 0;
            this.continueButton.ImageList = this.imageList;
            this.continueButton.Location = new Point(736, 144);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new Size(160, 40);
            this.continueButton.TabIndex = 0;
            this.continueButton.Text = "Continue";
            this.continueButton.Click += new System.EventHandler(continueButtonClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.White;
            this.imageList.Images.SetKeyName(0, "");
            // 
            // guidanceLabel
            // 
            this.guidanceLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.guidanceLabel.Location = new Point(64, 56);
            this.guidanceLabel.Name = "guidanceLabel";
            this.guidanceLabel.Size = new Size(648, 28);
            this.guidanceLabel.TabIndex = 20;
            this.guidanceLabel.Text = "message";
            // 
            // workspaceDescription
            // 
            this.workspaceDescription.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.workspaceDescription.Location = new Point(64, 88);
            this.workspaceDescription.Name = "workspaceDescription";
            this.workspaceDescription.Size = new Size(648, 104);
            this.workspaceDescription.TabIndex = 30;
            this.workspaceDescription.Text = "message";
            // 
            // title
            // 
            this.title.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.title.Location = new Point(52, 16);
            this.title.Name = "title";
            this.title.Size = new Size(672, 32);
            this.title.TabIndex = 10;
            this.title.Text = "message";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bannerMain
            // 
            this.bannerMain.BackColor = Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.bannerMain.BorderStyle = BorderStyle.FixedSingle;
            this.bannerMain.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bannerMain.Location = new Point(64, 192);
            this.bannerMain.Name = "bannerMain";
            this.bannerMain.Size = new Size(656, 24);
            this.bannerMain.TabIndex = 40;
            this.bannerMain.Text = "message";
            this.bannerMain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.BackColor = Color.WhiteSmoke;
            this.panelMain.BorderStyle = BorderStyle.Fixed3D;
            this.panelMain.Controls.Add(this.publicWorkspaceCB);
            this.panelMain.Controls.Add(this.createNewWorkspaceRB);
            this.panelMain.Controls.Add(this.myWorkspacesRB);
            this.panelMain.Controls.Add(this.manageWorkspaceButton);
            this.panelMain.Controls.Add(this.workspaceNameLabel);
            this.panelMain.Controls.Add(this.openWorkspaceLabel);
            this.panelMain.Controls.Add(this.myWorkspaces);
            this.panelMain.Controls.Add(this.publicWorkspaces);
            this.panelMain.Controls.Add(this.publicWorkspacesRB);
            this.panelMain.Controls.Add(this.workspaceNameInputPane);
            this.panelMain.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.panelMain.Location = new Point(64, 216);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(656, 440);
            this.panelMain.TabIndex = 100;
            // 
            // publicWorkspaceCB
            // 
            this.publicWorkspaceCB.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.publicWorkspaceCB.Location = new Point(202, 74);
            this.publicWorkspaceCB.Name = "publicWorkspaceCB";
            this.publicWorkspaceCB.Size = new Size(424, 24);
            this.publicWorkspaceCB.TabIndex = 130;
            this.publicWorkspaceCB.Text = "message";
            // 
            // createNewWorkspaceRB
            // 
            this.createNewWorkspaceRB.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.createNewWorkspaceRB.Location = new Point(26, 14);
            this.createNewWorkspaceRB.Name = "createNewWorkspaceRB";
            this.createNewWorkspaceRB.Size = new Size(452, 24);
            this.createNewWorkspaceRB.TabIndex = 100;
            this.createNewWorkspaceRB.TabStop = true;
            this.createNewWorkspaceRB.Text = "message";
            this.createNewWorkspaceRB.Click += new System.EventHandler(this.createNewWorkspaceRBClick);
            this.createNewWorkspaceRB.CheckedChanged += new System.EventHandler(this.directionRBCheckedChanged);
            // 
            // myWorkspacesRB
            // 
            this.myWorkspacesRB.Checked = true;
            this.myWorkspacesRB.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.myWorkspacesRB.Location = new Point(42, 136);
            this.myWorkspacesRB.Name = "myWorkspacesRB";
            this.myWorkspacesRB.Size = new Size(452, 26);
            this.myWorkspacesRB.TabIndex = 200;
            this.myWorkspacesRB.TabStop = true;
            this.myWorkspacesRB.Text = "message";
            this.myWorkspacesRB.Click += new System.EventHandler(this.myWorkspacesRBClick);
            // 
            // manageWorkspaceButton
            // 
            this.manageWorkspaceButton.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.manageWorkspaceButton.Location = new Point(518, 168);
            this.manageWorkspaceButton.Name = "manageWorkspaceButton";
            this.manageWorkspaceButton.Size = new Size(104, 56);
            this.manageWorkspaceButton.TabIndex = 220;
            this.manageWorkspaceButton.Text = "message";
            this.manageWorkspaceButton.Click += new System.EventHandler(this.manageWorkspaceButtonClick);
            // 
            // workspaceNameLabel
            // 
            this.workspaceNameLabel.Location = new Point(22, 48);
            this.workspaceNameLabel.Name = "workspaceNameLabel";
            this.workspaceNameLabel.Size = new Size(160, 24);
            this.workspaceNameLabel.TabIndex = 110;
            this.workspaceNameLabel.Text = "message:";
            this.workspaceNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // openWorkspaceLabel
            // 
            this.openWorkspaceLabel.Location = new Point(26, 110);
            this.openWorkspaceLabel.Name = "openWorkspaceLabel";
            this.openWorkspaceLabel.Size = new Size(452, 26);
            this.openWorkspaceLabel.TabIndex = 190;
            this.openWorkspaceLabel.Text = "message";
            // 
            // myWorkspaces
            // 
            this.myWorkspaces.Columns.AddRange(new ColumnHeader[] {
            this.myWorkspaceName,
            this.myWorkspaceScope});
            this.myWorkspaces.Enabled = false;
            this.myWorkspaces.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.myWorkspaces.FullRowSelect = true;
            this.myWorkspaces.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.myWorkspaces.HideSelection = false;
            this.myWorkspaces.Location = new Point(58, 166);
            this.myWorkspaces.MultiSelect = false;
            this.myWorkspaces.Name = "myWorkspaces";
            this.myWorkspaces.Size = new Size(448, 112);
            this.myWorkspaces.TabIndex = 210;
            this.myWorkspaces.UseCompatibleStateImageBehavior = false;
            this.myWorkspaces.View = View.Details;
            this.myWorkspaces.SelectedIndexChanged += new System.EventHandler(this.listViewSelectedIndexChanged);
            // 
            // myWorkspaceName
            // 
            this.myWorkspaceName.Width = 350;
            // 
            // myWorkspaceScope
            // 
            this.myWorkspaceScope.Width = 77;
            // 
            // publicWorkspaces
            // 
            this.publicWorkspaces.Columns.AddRange(new ColumnHeader[] {
            this.publicWorkspaceName,
            this.publicWorkspaceOwner});
            this.publicWorkspaces.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.publicWorkspaces.FullRowSelect = true;
            this.publicWorkspaces.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.publicWorkspaces.HideSelection = false;
            this.publicWorkspaces.Location = new Point(58, 318);
            this.publicWorkspaces.MultiSelect = false;
            this.publicWorkspaces.Name = "publicWorkspaces";
            this.publicWorkspaces.Size = new Size(568, 112);
            this.publicWorkspaces.TabIndex = 310;
            this.publicWorkspaces.UseCompatibleStateImageBehavior = false;
            this.publicWorkspaces.View = View.Details;
            this.publicWorkspaces.SelectedIndexChanged += new System.EventHandler(this.listViewSelectedIndexChanged);
            // 
            // publicWorkspaceName
            // 
            this.publicWorkspaceName.Width = 350;
            // 
            // publicWorkspaceOwner
            // 
            this.publicWorkspaceOwner.Width = 200;
            // 
            // publicWorkspacesRB
            // 
            this.publicWorkspacesRB.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.publicWorkspacesRB.Location = new Point(42, 288);
            this.publicWorkspacesRB.Name = "publicWorkspacesRB";
            this.publicWorkspacesRB.Size = new Size(452, 26);
            this.publicWorkspacesRB.TabIndex = 300;
            this.publicWorkspacesRB.TabStop = true;
            this.publicWorkspacesRB.Text = "message";
            this.publicWorkspacesRB.Click += new System.EventHandler(this.publicWorkspacesRBClick);
            // 
            // workspaceNameInputPane
            // 
            this.workspaceNameInputPane.Location = new Point(174, 32);
            this.workspaceNameInputPane.Name = "workspaceNameInputPane";
            this.workspaceNameInputPane.Size = new Size(416, 56);
            this.workspaceNameInputPane.TabIndex = 120;
            this.workspaceNameInputPane.TextString = "";
            // 
            // autoWorkspaceSelectionCheckBox
            // 
            this.autoWorkspaceSelectionCheckBox.AutoSize = true;
            this.autoWorkspaceSelectionCheckBox.Location = new Point(736, 198);
            this.autoWorkspaceSelectionCheckBox.Name = "autoWorkspaceSelectionCheckBox";
            this.autoWorkspaceSelectionCheckBox.Size = new Size(68, 17);
            this.autoWorkspaceSelectionCheckBox.TabIndex = 101;
            this.autoWorkspaceSelectionCheckBox.Text = "message";
            this.autoWorkspaceSelectionCheckBox.UseVisualStyleBackColor = true;
            this.autoWorkspaceSelectionCheckBox.CheckedChanged += new System.EventHandler(this.autoWorkspaceSelectionCheckbox_CheckedChanged);
            // 
            // WorkspaceManagePane
            // 
            this.Controls.Add(this.autoWorkspaceSelectionCheckBox);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.bannerMain);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.guidanceLabel);
            this.Controls.Add(this.title);
            this.Controls.Add(this.workspaceDescription);
            this.Name = "WorkspaceManagePane";
            this.Size = new Size(920, 720);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        bool IWorkspaceSelectionUI.Visible
        {
            get { return this.Visible;  }
        }
    }
}
