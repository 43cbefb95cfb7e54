/*
 * Decides whether the user must pick a workspace, and otherwise opens the recorded default
 * workspace or creates a first one. The Gui getter pairs a new view with a controller on every
 * read. It picks a single-workspace wizard when exactly one owner or shared workspace exists, and
 * a management pane otherwise. Controller Continue events and the direct open paths all end in
 * OnContinue, which raises WorkspaceOpened and ends the initial phase that Interactive depends on.
 * The auto-selection flag is mirrored into a stored Preference and cleared when opening or a
 * WorkspaceOpened handler throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
	public class WorkspaceCoordinator : SingleAutoRefHolder {

		private IWorkspaceManagement workspaceMgr;
		private Preference userPreference;
		private bool isAutoSelection;
		private bool isInitialOpenRequest;
		private IWorkspaceSelectionController controller;
		private IWorkspaceSelectionUI gui;
		private bool desktop;

		public event EventHandler WorkspaceOpened { add { workspaceOpened += value; } remove { workspaceOpened -= value; } }
		private event EventHandler workspaceOpened;

		public WorkspaceCoordinator( IWorkspaceManagement argWsMgr )
			:
			base( argWsMgr ) {

			if( (null != argWsMgr ) ) {
				workspaceMgr = argWsMgr;
			} else {
				throw new ArgumentNullException();
			}
			userPreference = new Preference();
			isAutoSelection = userPreference.AutoWorkspaceSelection;
			isInitialOpenRequest = true;
			controller = null;
			gui = null;
			desktop = false;
			// The no-op subscriber keeps workspaceOpened non-null, so OnContinue can raise it
			// without a null check.
			this.workspaceOpened += new EventHandler( Fallback );
		}


		public System.Windows.Forms.UserControl Gui {
			// Each read disposes the previous controller and view. For example, 0 owner and 1
			// shared workspace gives the wizard with myWorkspace false, while 0 or 2 workspaces in
			// total give the management pane.
			get {
				if( controller != null ) {
					controller.Dispose();
				}

				if( gui != null ) {
					gui.Dispose();
				}

				WorkspaceInfo actualInfo;
				bool myWorkspace;
				if( AvailableSingletonWorkspace( out actualInfo, out myWorkspace ) ) {
					return CreateWorkspaceWizardForSingle( actualInfo, myWorkspace );
				} else {
					return CreateWorkspaceManagePane();
				}
			}
		}

		public bool Interactive {
			get {
				// Only the first request may skip the UI: it is then false when auto selection is
				// on and the recorded workspace still exists. Afterwards it is true whenever any
				// workspace exists.
				if( !this.isInitialOpenRequest ) {
					return WorkspaceAvailable;
				}
				return WorkspaceAvailable && ( !isAutoSelection || !RecentWorkspaceAvailable );
			}
		}

		public void AssertDesktop( bool value ) {
			this.desktop = value;
		}

		public void OpenDefaultWorkspace() {

			DefaultWorkspaceRecorder defaultWorkspaceRecorder = new DefaultWorkspaceRecorder();
			Guid defaultWorkspaceGuid = defaultWorkspaceRecorder.Retrieve();

			// A recorded id that is Guid.Empty or missing from both catalogs leads to creating a
			// new workspace instead.
			if( this.Valid( defaultWorkspaceGuid ) ) { // This may fail because of remote changes.
				try {
					this.OpenWorkspace( defaultWorkspaceGuid );
				} catch {
					this.ClearAutoSelection();
					throw;
				}

			} else {
				this.OpenNewWorkspace();
			}
		}


		public void FallBack () {
			// The finally closes the current workspace even if writing the preference throws.
			try {
				this.ClearAutoSelection();
			} finally {
				this.workspaceMgr.CloseCurrentWorkspace();
			}
		}

		public void PerformEnterKeyOperation() {
			if( gui != null ) {
				if( this.gui.Visible ) {
					gui.PerformEnterKeyOperation();
				}
			}
		}

		#region IDisposable オーバーライド
		protected override void Dispose ( bool disposing ) {
			if( disposing ) {
				if( null != this.controller ) {
					this.controller.Dispose();
					this.controller = null;
				}
				if( null != this.gui ) {
					this.gui.Dispose();
					this.gui = null;
				}
			}
			base.Dispose( disposing );
		}
		#endregion IDisposable オーバーライド

		#region privates

		private bool WorkspaceAvailable {
			get {
				WorkspaceInfo[] userWsInfos = this.workspaceMgr.GetOwnerWorkspaceCatalog();
				WorkspaceInfo[] sharedWsInfos = this.workspaceMgr.GetSharedWorkspaceCatalog();
				return ( userWsInfos.Length > 0 || sharedWsInfos.Length > 0 );
			}
		}

		private bool RecentWorkspaceAvailable {
			get {
				DefaultWorkspaceRecorder defaultWorkspaceRecorder = new DefaultWorkspaceRecorder();
				Guid defaultWorkspaceGuid = defaultWorkspaceRecorder.Retrieve();
				return this.Valid( defaultWorkspaceGuid );
			}
		}

		private void OpenNewWorkspace() {
			try {
				// The new workspace is renamed from the catalog string and given AccessControl
				// true. OnContinue sits in finally, so WorkspaceOpened is raised after a failed
				// creation too.
				WorkspaceOpener creator = new WorkspaceOpener( this.workspaceMgr );
				try {
					WorkspaceInfo info = creator.CreateWorkspace();
					info.Name = ProfileMessageCatalog.GetString( "WorkspaceFirstWorkspace" );
					info.AccessControl = true;
					this.workspaceMgr.ChangeWorkspaceInfo( info );
				} catch {
					this.workspaceMgr.CloseCurrentWorkspace();
					throw;
				}
			} finally {
				OnContinue( this, new EventArgs() );
			}
		}

		/// <summary>
		/// Takes the controller's AutoSelectionStatus and records the preference only when it
		/// differs from the stored value.
		/// </summary>
		private void UpdateAutoSelectionStatusRecord( object sender, EventArgs e ) {
			if( controller != null ) {
				isAutoSelection = controller.AutoSelectionStatus;
				if( isAutoSelection != userPreference.AutoWorkspaceSelection ) {
					userPreference.AutoWorkspaceSelection = isAutoSelection;
					userPreference.Record();
				}
			}
		}

		/// <summary>
		/// The preference is written only when it is currently on.
		/// </summary>
		private void ClearAutoSelection() {
			isAutoSelection = false;
			if( userPreference.AutoWorkspaceSelection ) {
				userPreference.AutoWorkspaceSelection = false; // Do not call this.UpdateAutoSelectionStatusRecord.
				userPreference.Record();
			}
		}

		private void OpenWorkspace( Guid id ) {
			try {
				this.workspaceMgr.OpenWorkspace( id );
			} catch {
				this.workspaceMgr.CloseCurrentWorkspace();
				throw;
			} finally {
				OnContinue( this, new EventArgs() );
			}
		}

		private void OnContinue( object sender, EventArgs e ) {
			// Ending the initial phase here makes later Interactive reads ignore auto selection.
			this.isInitialOpenRequest = false;
			try {
				this.workspaceOpened( this, e );
			} catch {
				this.ClearAutoSelection();
				throw;
			}
		}

		private WorkspaceWizardForSingle CreateWorkspaceWizardForSingle( WorkspaceInfo workspaceInfo, bool myWorkspace ) {
			WorkspaceWizardForSingle gui = new WorkspaceWizardForSingle();
			this.gui = gui;
			controller = new WorkspaceWizardForSingleController( gui, workspaceMgr, workspaceInfo, myWorkspace );
			this.controller.Continue += new EventHandler( this.OnContinue );
			this.controller.AutoSelectionStatusChanged += new EventHandler( this.UpdateAutoSelectionStatusRecord );
			// The controller starts from the current flag, so the view reflects the stored choice.
			this.controller.AutoSelectionStatus = this.isAutoSelection;
			return gui;
		}

		private WorkspaceManagePane CreateWorkspaceManagePane() {
			WorkspaceManagePane gui = new WorkspaceManagePane();
			this.gui = gui;
			controller = new WorkspaceManageController( gui, workspaceMgr );
			this.controller.Continue += new EventHandler( this.OnContinue );
			this.controller.AutoSelectionStatusChanged += new EventHandler( this.UpdateAutoSelectionStatusRecord );
			this.controller.AutoSelectionStatus = this.isAutoSelection;
			// Only the management pane receives the flag set through AssertDesktop.
			gui.AssertDesktop( this.desktop );
			return gui;
		}

		/// <summary>
		/// Guid.Empty is rejected without querying; any other id must equal a ModuleId in the owner
		/// or shared catalog.
		/// </summary>
		private bool Valid( Guid id ) {
			if( Guid.Empty != id ) {
				WorkspaceInfo[] userWsInfos = this.workspaceMgr.GetOwnerWorkspaceCatalog();
				foreach( WorkspaceInfo userWsInfo in userWsInfos ) {
					if( userWsInfo.ModuleId == id ) {
						return true;
					}
				}

				WorkspaceInfo[] sharedWsInfos = this.workspaceMgr.GetSharedWorkspaceCatalog();
				foreach( WorkspaceInfo sharedWsInfo in sharedWsInfos ) {
					if( sharedWsInfo.ModuleId == id ) {
						return true;
					}
				}
			}
			return false;
		}

		private bool AvailableSingletonWorkspace( out WorkspaceInfo info, out bool ownersWorkspace ) {
			WorkspaceInfo[] userWsInfos = this.workspaceMgr.GetOwnerWorkspaceCatalog();
			WorkspaceInfo[] sharedWsInfos = this.workspaceMgr.GetSharedWorkspaceCatalog();
			if( (userWsInfos.Length + sharedWsInfos.Length) == 1 ) {
				if( userWsInfos.Length > 0 ) {
					info = userWsInfos[ 0 ];
					ownersWorkspace = true;
				} else {
					info = sharedWsInfos[ 0 ];
					ownersWorkspace = false;
				}
				return true;
			} else {
				info = null;
				ownersWorkspace = false;
				return false;
			}
		}


		private static void Fallback( Object sender, EventArgs e ) {
		}




		#endregion 

	}
}
