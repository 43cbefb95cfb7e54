/*
 * Wraps workspace creation and opening so that the id of each workspace created or opened is
 * passed to DefaultWorkspaceRecorder. The id is recorded only after the service call returns
 * without throwing, and exceptions from either call go up unchanged.
 */
using System;

using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
		internal class WorkspaceOpener {
        private IWorkspaceManagement workspaceManagement;
		public WorkspaceOpener(IWorkspaceManagement workspaceManagement) {
			if (workspaceManagement == null) {
				// A null service is rejected when the object is built, not on first use.
				throw new ArgumentNullException();
			}
			this.workspaceManagement = workspaceManagement;
		}

		#region Command Operation
		public WorkspaceInfo CreateWorkspace() {
			try {
				WorkspaceInfo newWorkspaceinfo = workspaceManagement.CreateWorkspace();
				// If recording throws, the workspace has already been created but is not returned
				// to the caller.
				RecordWorkspaceId(newWorkspaceinfo.ModuleId);
                return newWorkspaceinfo;
			} catch {
				throw;
			}
		}

		public void OpenWorkspace(Guid workspaceId) {
			try {
				workspaceManagement.OpenWorkspace(workspaceId);
				RecordWorkspaceId(workspaceId);
			} catch {
				throw;
			}
		}
		#endregion

		private void RecordWorkspaceId(Guid workspaceId) {
            // A new recorder is constructed for each recorded id.
            DefaultWorkspaceRecorder recorder = new DefaultWorkspaceRecorder();
            recorder.Record(workspaceId);
 		}
		}
}
