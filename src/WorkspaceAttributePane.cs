/*
 * Shows the owner's workspaces in a list sorted by name, with a scope column. The user picks one
 * to delete, rename, duplicate or switch access control, and each choice is reported through an
 * internal event that carries the row's WorkspaceInfo; the pane changes nothing itself. Outside
 * code drives the list through four public methods that call delegate fields. While a window
 * handle exists, those fields point at wrappers that marshal the work onto the UI thread with
 * Control.Invoke; otherwise they point at the plain methods. After a list change, enable state is
 * recomputed and row 0 is selected if nothing is, and closing only hides the form so the instance
 * can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.BELDEREX.Workspace.ServiceInterface;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile {
	/// <summary>
	/// WorkspaceAttributePane
	/// </summary>
	public class WorkspaceAttributePane : AutoForm {

		//component for Invoke
		private delegate void WsManagementTypeMethod( IWorkspaceManagement mgr );
		/// <summary>
		/// Each delegate field holds either a method that touches the controls directly or its
		/// Invoke wrapper; OnHandleCreated and OnHandleDestroyed swap them, and the public methods
		/// call only through these fields.
		/// </summary>
		private WsManagementTypeMethod updatingView;

		private MethodInvoker aligningCheckBoxStatus;

		private MethodInvoker enablingComponents;

		private MethodInvoker deletingListViewItem;

		private MethodInvoker resumeSelectedPosition;

		private delegate void BoolTypeMethod( bool isPrivate );
		private BoolTypeMethod toggleCheckBox; 
 
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColumnHeader myWorkspaceName;
		private System.Windows.Forms.ColumnHeader myWorkspaceScope;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.Label availableWorkspaceLabel;
		private System.Windows.Forms.Button duplicateWorkspaceButton;
		private System.Windows.Forms.Button renameWorkspaceButton;
		private System.Windows.Forms.Button deleteWorkspaceButton;
		private System.Windows.Forms.Button closeButton;
		/// <summary>
		/// User Interface
		/// </summary>
		public WorkspaceAttributePane() {

			// The controls must exist before InitializeMessageString replaces their placeholder
			// texts, so these two calls cannot be swapped.
			InitializeComponent();
			InitializeMessageString();
			
			messageDialog = new DefaultMessenger( this, true );

			// No handle exists yet and Control.Invoke would throw without one, so the fields start
			// bound to the direct methods.
			updatingView = new WsManagementTypeMethod( this.UpdateViewContents );
			deletingListViewItem = new MethodInvoker( this.DeleteListViewItemContent );
			resumeSelectedPosition = new MethodInvoker( this.ResumeSelectedPositionOperate );
			toggleCheckBox = new BoolTypeMethod( this.ToggleCheckBoxOperation );
			aligningCheckBoxStatus = new MethodInvoker( this.HandleCheckBoxStatus );
			enablingComponents = new MethodInvoker( this.EnablingComponents );
		}
		
		/// <summary>
		/// Filled by InitializeMessageString; the two AcControl strings label the scope column (the
		/// True one for AccessControl true), and the two confirmation messages go to string.Format
		/// with one argument.
		/// </summary>
		private string stringAcControlTrue = string.Empty;
		private string stringAcControlFalse = string.Empty;
		private string msgConfirmChangeAc = string.Empty;
		private string msgConfirmDelete = string.Empty;
		private string msgConfirmCaption = string.Empty;


		public void ResumeSelectedPosition() {
			this.resumeSelectedPosition.Invoke();
		}


		public void UpdateList( IWorkspaceManagement mgr ) {
			this.updatingView.Invoke( mgr );
		}


		public void DeleteSelected() {
			this.deletingListViewItem.Invoke();
		}

		public void ToggleCheckBox( bool isPrivate ) {
			this.toggleCheckBox.Invoke( isPrivate );
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
				messageDialog = null;
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// OnLoad
		/// </summary>
		protected override void OnLoad( EventArgs e ) {
			base.OnLoad( e );
			
			// The traits are applied at load, after InitializeComponent, so whatever they set
			// takes precedence over the designer values.
			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo( this.duplicateWorkspaceButton );
			buttonTraits.ApplyTo( this.renameWorkspaceButton  );
			buttonTraits.ApplyTo( this.deleteWorkspaceButton );
			buttonTraits.ApplyTo( this.closeButton );
			FieldLabelTraits labelTraits = new FieldLabelTraits();
			labelTraits.ApplyTo( this.availableWorkspaceLabel );
			ListViewTraits listViewTraits = new ListViewTraits();
			listViewTraits.ApplyTo( this.listView );
		}


		/// <summary>
		/// OnHandleCreated
		/// </summary>
		protected override void OnHandleCreated( EventArgs e ) {
			base.OnHandleCreated( e );

			// With a handle present, every entry point marshals to the UI thread through
			// Control.Invoke, which blocks the caller until the method has run.
			this.updatingView = new WsManagementTypeMethod( this.InvokeUpdateViewContents );
			this.deletingListViewItem = new MethodInvoker( this.InvokeDeleteListViewItemContent );
			this.resumeSelectedPosition = new MethodInvoker( this.InvokeResumeSelectedPositionOperate );
			this.toggleCheckBox = new BoolTypeMethod( this.InvokeToggleCheckBoxOperation );
			this.aligningCheckBoxStatus = new MethodInvoker( this.InvokeHandleCheckBoxStatus );
			this.enablingComponents = new MethodInvoker( this.InvokeEnablingComponents );
		}


		/// <summary>
		/// OnHandleDestroyed
		/// </summary>
		protected override void OnHandleDestroyed( EventArgs e ) {
			base.OnHandleDestroyed( e );

			// Without a handle Invoke cannot be used, so calls go straight to the control methods
			// again.
			this.updatingView = new WsManagementTypeMethod( this.UpdateViewContents );
			this.deletingListViewItem = new MethodInvoker( this.DeleteListViewItemContent );
			this.resumeSelectedPosition = new MethodInvoker( this.ResumeSelectedPositionOperate );
			this.toggleCheckBox = new BoolTypeMethod( this.ToggleCheckBoxOperation );
			this.aligningCheckBoxStatus = new MethodInvoker( this.HandleCheckBoxStatus );
			this.enablingComponents = new MethodInvoker( this.EnablingComponents );
		}

	
		private void InvokeUpdateViewContents( IWorkspaceManagement mgr ) {
			this.Invoke( new WsManagementTypeMethod( this.UpdateViewContents ), new object[] { mgr } );
		}


		/// <summary>
		/// Keeps the selection by position. If row 3 was selected and the rebuilt list still has at
		/// least 4 rows, row 3 is reselected; if it now has 2, nothing is restored here and
		/// EnablingComponents selects row 0.
		/// </summary>
		private void UpdateViewContents( IWorkspaceManagement workspaceManagement ) {
			int selectedIndex = -1;
			if( listView.SelectedItems.Count > 0 ) {
				selectedIndex = listView.SelectedIndices[ 0 ];
			}

			listView.Items.Clear();
			WorkspaceInfo[] infos = workspaceManagement.GetOwnerWorkspaceCatalog();

			// string.Compare makes the order a culture-sensitive comparison of Name.
			Array.Sort( infos, new WorkspaceNameComparer() );

			DetailedListViewItemTraits itemTraits = new DetailedListViewItemTraits();
			for( int i = 0; i < infos.Length; ++i ) {
				ListViewItem item = new ListViewItem( infos[ i ].Name );
				// Tag keeps the WorkspaceInfo, so the click handlers can raise events with it
				// later.
				item.SubItems.Add( (infos[ i ].AccessControl) ? this.stringAcControlTrue : this.stringAcControlFalse );
				item.Tag = infos[ i ];
				itemTraits.ApplyTo( item );
				listView.Items.Add( item );
			}

			if( selectedIndex > -1 && selectedIndex < listView.Items.Count ) {
				listView.Items[ selectedIndex ].Selected = true;
			}

			// Called directly rather than through the delegate, because this already runs on the
			// UI thread.
			this.EnablingComponents();
		}


		private void AlignCheckBoxStatus() {
			this.aligningCheckBoxStatus.Invoke();
		}


		private void InvokeHandleCheckBoxStatus() {
			this.Invoke( new MethodInvoker( this.HandleCheckBoxStatus ) );
		}


		/// <summary>
		/// The box is checked exactly when the stored AccessControl is false, and the scope text is
		/// then derived from the box. AccessControl true therefore gives an unchecked box and the
		/// True label.
		/// </summary>
		private void HandleCheckBoxStatus() {
			if( listView.SelectedItems.Count > 0 ) {
				this.publicCB.Checked = !((WorkspaceInfo) listView.SelectedItems[ 0 ].Tag).AccessControl;
				listView.SelectedItems[ 0 ].SubItems[ 1 ].Text = ( this.publicCB.Checked ) ? this.stringAcControlFalse : this.stringAcControlTrue;
			}
		}


		private void EnableComponents() {
			this.enablingComponents.Invoke();
		}


		private void InvokeEnablingComponents() {
			this.Invoke( new MethodInvoker( this.EnablingComponents ) );
		}


		/// <summary>
		/// The list, the three action buttons and the checkbox are switched together, on only when
		/// there is at least one row.
		/// </summary>
		private void EnablingComponents() {
			if( listView.Items.Count > 0 ) {
				listView.Enabled
					= this.duplicateWorkspaceButton.Enabled
					= this.renameWorkspaceButton.Enabled
					= this.deleteWorkspaceButton.Enabled
					= this.publicCB.Enabled
					= true;

				if( listView.SelectedIndices.Count < 1 ) {
					listView.Items[ 0 ].Selected = true;
				}
			} else {
				listView.Enabled
					= this.duplicateWorkspaceButton.Enabled
					= this.renameWorkspaceButton.Enabled
					= this.deleteWorkspaceButton.Enabled
					= this.publicCB.Enabled
					= false;
			}
		}


		private void InvokeDeleteListViewItemContent() {
			this.Invoke( new MethodInvoker( this.DeleteListViewItemContent ) );
		}

		/// <summary>
		/// MultiSelect is off, so at most one row is removed. Only the view changes, then enable
		/// state and the default selection are recomputed.
		/// </summary>
		private void DeleteListViewItemContent() {
			if( listView.SelectedIndices.Count > 0 ) {
				ListViewItem item = listView.SelectedItems[ 0 ];
				listView.Items.Remove( item );
				this.EnablingComponents();
			}
		}


		private void InvokeResumeSelectedPositionOperate() {
			this.Invoke( new MethodInvoker( this.ResumeSelectedPositionOperate ) );
		}


		/// <summary>
		/// The loop always clears SelectedItems[0] up to the count taken beforehand, because each
		/// deselection removes that item from SelectedItems.
		/// </summary>
		private void ResumeSelectedPositionOperate() {
			int count = this.listView.SelectedItems.Count;
			for( int i = 0; i < count; ++i ) {
				this.listView.SelectedItems[ 0 ].Selected = false;
			}

			if( listView.Items.Count > 0 ) {
				listView.Items[ 0 ].Selected = true;
			}
		}


		private void InvokeToggleCheckBoxOperation( bool isPrivate ) {
			this.Invoke( new BoolTypeMethod( this.ToggleCheckBoxOperation ), new object[] { isPrivate } );
		}


		/// <summary>
		/// isPrivate true shows the private/"true" label text, the same mapping as in
		/// HandleCheckBoxStatus.
		/// </summary>
		private void ToggleCheckBoxOperation( bool isPrivate ) {
			if( listView.SelectedItems.Count > 0 ) {
				this.publicCB.Checked = !isPrivate;
				listView.SelectedItems[ 0 ].SubItems[ 1 ].Text = (isPrivate) ? this.stringAcControlTrue : this.stringAcControlFalse;
			}
		}


		/// <summary>
		/// Buttons follow the selection only while the list is enabled, so an empty list keeps the
		/// state EnablingComponents left. The checkbox is then realigned through its delegate.
		/// </summary>
		private void listViewSelectedIndexChanged(object sender, EventArgs e) {
			if( listView.Enabled ) {
				this.renameWorkspaceButton.Enabled
					= this.duplicateWorkspaceButton.Enabled
					= this.deleteWorkspaceButton.Enabled
					= this.publicCB.Enabled
					= (this.listView.SelectedIndices.Count > 0);
			}
			AlignCheckBoxStatus();
		}

		private void InitializeComponent() {
			this.listView = new System.Windows.Forms.ListView();
			this.myWorkspaceName = new System.Windows.Forms.ColumnHeader();
			this.myWorkspaceScope = new System.Windows.Forms.ColumnHeader();
			this.availableWorkspaceLabel = new System.Windows.Forms.Label();
			this.renameWorkspaceButton = new System.Windows.Forms.Button();
			this.deleteWorkspaceButton = new System.Windows.Forms.Button();
			this.duplicateWorkspaceButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.publicCB = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.myWorkspaceName,
																					   this.myWorkspaceScope});
			this.listView.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(32, 40);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(448, 176);
			this.listView.TabIndex = 100;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listViewSelectedIndexChanged);
			// 
			// myWorkspaceName
			// 
			this.myWorkspaceName.Text = "Name";
			this.myWorkspaceName.Width = 350;
			// 
			// myWorkspaceScope
			// 
			this.myWorkspaceScope.Text = "Scope";
			this.myWorkspaceScope.Width = 77;
			// 
			// availableWorkspaceLabel
			// 
			this.availableWorkspaceLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.availableWorkspaceLabel.Location = new System.Drawing.Point(16, 16);
			this.availableWorkspaceLabel.Name = "availableWorkspaceLabel";
			this.availableWorkspaceLabel.Size = new System.Drawing.Size(216, 23);
			this.availableWorkspaceLabel.TabIndex = 10;
			this.availableWorkspaceLabel.Text = "message";
			// 
			// renameWorkspaceButton
			// 
			this.renameWorkspaceButton.BackColor = System.Drawing.SystemColors.Control;
			this.renameWorkspaceButton.Location = new System.Drawing.Point(488, 88);
			this.renameWorkspaceButton.Name = "renameWorkspaceButton";
			this.renameWorkspaceButton.Size = new System.Drawing.Size(80, 48);
			this.renameWorkspaceButton.TabIndex = 220;
			this.renameWorkspaceButton.Text = "Rename";
			this.renameWorkspaceButton.Click += new System.EventHandler(this.renameWorkspaceButtonClick);
			// 
			// deleteWorkspaceButton
			// 
			this.deleteWorkspaceButton.BackColor = System.Drawing.SystemColors.Control;
			this.deleteWorkspaceButton.Location = new System.Drawing.Point(488, 40);
			this.deleteWorkspaceButton.Name = "deleteWorkspaceButton";
			this.deleteWorkspaceButton.Size = new System.Drawing.Size(80, 48);
			this.deleteWorkspaceButton.TabIndex = 210;
			this.deleteWorkspaceButton.Text = "Delete";
			this.deleteWorkspaceButton.Click += new System.EventHandler(this.deleteWorkspaceButtonClick);
			// 
			// duplicateWorkspaceButton
			// 
			this.duplicateWorkspaceButton.BackColor = System.Drawing.SystemColors.Control;
			this.duplicateWorkspaceButton.Location = new System.Drawing.Point(488, 136);
			this.duplicateWorkspaceButton.Name = "duplicateWorkspaceButton";
			this.duplicateWorkspaceButton.Size = new System.Drawing.Size(80, 48);
			this.duplicateWorkspaceButton.TabIndex = 230;
			this.duplicateWorkspaceButton.Text = "Duplicate";
			this.duplicateWorkspaceButton.Click += new System.EventHandler(this.duplicateWorkspaceButtonClick);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(249, 224);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(96, 32);
			this.closeButton.TabIndex = 300;
			this.closeButton.Text = "Close";
			// 
			// publicCB
			// 
			this.publicCB.AutoCheck = false;
			this.publicCB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.publicCB.Location = new System.Drawing.Point(488, 200);
			this.publicCB.Name = "publicCB";
			this.publicCB.Size = new System.Drawing.Size(88, 24);
			this.publicCB.TabIndex = 240;
			this.publicCB.Text = "message";
			this.publicCB.Click += new System.EventHandler(this.publicCbClick);
			// 
			// WorkspaceAttributePane
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(594, 268);
			this.Controls.Add(this.duplicateWorkspaceButton);
			this.Controls.Add(this.publicCB);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.availableWorkspaceLabel);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.deleteWorkspaceButton);
			this.Controls.Add(this.renameWorkspaceButton);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WorkspaceAttributePane";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "message";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PaneClosing);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Raised with the selected row's WorkspaceInfo taken from its Tag; subscribers do the
		/// actual work.
		/// </summary>
		internal event WorkspaceInfoEventHandler ClickedDelete;
		internal event WorkspaceInfoEventHandler ClickedCopy;
		internal event WorkspaceInfoEventHandler ClickedRename;
		internal event WorkspaceInfoEventHandler ClickedAcChange;

		private IMessenger messageDialog;


		/// <summary>
		/// AutoCheck is off, so a click never flips the box itself. The box changes only through
		/// ToggleCheckBoxOperation or HandleCheckBoxStatus.
		/// </summary>
		private void publicCbClick(object sender, EventArgs e) {
			if( listView.SelectedItems.Count > 0 ) {
				WorkspaceInfo info = (WorkspaceInfo)listView.SelectedItems[ 0 ].Tag;
				// The question names the state to switch to: a workspace with AccessControl true
				// is formatted with the False label.
				string question = string.Format(
					this.msgConfirmChangeAc,
					(info.AccessControl) ? this.stringAcControlFalse : this.stringAcControlTrue );
				
				if( MessageBox.Show( question, this.msgConfirmCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Cancel ) {
					return;
				}

				WorkspaceInfoEventArgs ee = new WorkspaceInfoEventArgs( info );
				if( this.ClickedAcChange != null ) {
					this.ClickedAcChange( this, ee );
				}
			}
		}


		private void deleteWorkspaceButtonClick(object sender, EventArgs e) {
			ListViewItem item = listView.SelectedItems[ 0 ];

			// The confirmation is formatted with the row's name from the first column.
			string message = string.Format( this.msgConfirmDelete, item.SubItems[ 0 ].Text );
			if( MessageBox.Show( message, this.msgConfirmCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.OK ) {
				WorkspaceInfoEventArgs ee = new WorkspaceInfoEventArgs( (WorkspaceInfo) item.Tag );
				if( ClickedDelete != null )
					ClickedDelete( this, ee );
			}
		}

		private void duplicateWorkspaceButtonClick(object sender, EventArgs e) {
			if( listView.SelectedIndices.Count > 0 ) {
				WorkspaceInfoEventArgs ee = new WorkspaceInfoEventArgs( (WorkspaceInfo) listView.SelectedItems[ 0 ].Tag );
				if( ClickedCopy != null ) {
					ClickedCopy( this, ee );
				}
			}
		}


		private void renameWorkspaceButtonClick(object sender, EventArgs e) {
			if( listView.SelectedIndices.Count > 0 ) {
				WorkspaceInfoEventArgs ee = new WorkspaceInfoEventArgs( (WorkspaceInfo) listView.SelectedItems[ 0 ].Tag );
				if( ClickedRename != null ) {
					ClickedRename( this, ee );
				}
			}
		}

		private void closeButtonClick(object sender, EventArgs e) {}


		/// <summary>
		/// Cancelling the close and hiding the form keeps it and its controls alive for reuse.
		/// </summary>
		private void PaneClosing(object sender, CancelEventArgs e) {
			e.Cancel = true;
			this.Hide();
		}


		/// <summary>
		/// The checkbox caption reuses the AccessControl false label, matching the rule that a
		/// checked box means AccessControl false.
		/// </summary>
		private void InitializeMessageString() {
			this.myWorkspaceName.Text = ProfileMessageCatalog.GetString( "WorkspaceColumnHeaderName" );
			this.myWorkspaceScope.Text = ProfileMessageCatalog.GetString( "WorkspaceColumnHeaderScope" );
			this.availableWorkspaceLabel.Text = ProfileMessageCatalog.GetString( "WorkspaceAvailablePrompt" );
			this.renameWorkspaceButton.Text = ProfileMessageCatalog.GetString( "WorkspaceOperationRename" );
			this.deleteWorkspaceButton.Text = ProfileMessageCatalog.GetString( "WorkspaceOperationeDelete" );
			this.duplicateWorkspaceButton.Text = ProfileMessageCatalog.GetString( "WorkspaceOperationCopy" );
			this.closeButton.Text = ProfileMessageCatalog.GetString( "WorkspaceAttributeEditorClose" );
			this.publicCB.Text = ProfileMessageCatalog.GetString( "WorkspaceAccessControlFalse" );

			this.Text = ProfileMessageCatalog.GetString( "WorkspaceAttributeEditorTitle" );
			this.stringAcControlTrue = ProfileMessageCatalog.GetString( "WorkspaceAccessControlTrue" );
			this.stringAcControlFalse = ProfileMessageCatalog.GetString( "WorkspaceAccessControlFalse" );
			this.msgConfirmChangeAc = ProfileMessageCatalog.GetString( "WorkspaceAccessPolicyChangeConfirmation" );
			this.msgConfirmDelete = ProfileMessageCatalog.GetString( "WorkspaceDeleteConfirmation" );
			this.msgConfirmCaption = ProfileMessageCatalog.GetString( "WorkspaceChangeConfirmationCaption" );
		}
		private CheckBox publicCB;
	}
}
