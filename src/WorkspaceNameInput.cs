/*
 * Runs a modal prompt that renames or copies one workspace and reports whether that succeeded. It
 * subscribes to the dialog's OK and Cancel events, stores the workspace info and operation type,
 * and then shows the dialog. On OK the input pane carries out the rename or copy through the
 * workspace management service. The dialog closes only when the pane reports success, so a
 * rejected name leaves it open for another try. ShowGuiAsModal must run before OK is handled,
 * because clickedOk reads the state that ShowGuiAsModal stores.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.ConstrainedExecution;

using Agilent.BELDEREX.KeyControl;
using Agilent.BELDEREX.Nls;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Security;

using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
	public class WorkspaceNameInput : SingleAutoRefHolder {

		private WorkspaceNameInputDialog form = null;
		private WorkspaceOperationType operationType;
		private IWorkspaceManagement workspaceManagement = null;
		private WorkspaceInfo wsInfo = null;
		private bool workspaceProcessed;

		/// <summary>
		/// Both arguments are required; if either is null, ArgumentException is thrown before any
		/// dialog handler is attached.
		/// </summary>
		public WorkspaceNameInput(WorkspaceNameInputDialog argForm, IWorkspaceManagement argWsMgr) : base(argWsMgr) {

			// assert null argument
			if (argForm==null || argWsMgr==null)
				throw new ArgumentException("Null Argument");

			this.form = argForm;
			this.workspaceManagement = argWsMgr;
			form.ClickedOk += new EventHandler(clickedOk);
			form.ClickedCancel += new EventHandler(clickedCancel);
		}

		public bool ShowGuiAsModal(WorkspaceInfo argWs, WorkspaceOperationType argOpeType) {

			this.wsInfo = argWs;
			this.operationType = argOpeType;
			// Cleared on each call so that a success from an earlier showing cannot become this
			// call's result.
			this.workspaceProcessed = false;
			form.ShowGuiWsOperation(wsInfo.Name, operationType);

			// ShowGuiWsOperation blocks in ShowDialog until the form closes, so the flag read here
			// is true only when OK completed the operation.
			return workspaceProcessed;
		}

		private void clickedOk(object sender, EventArgs e) {


			// Operation types other than Rename and Copy match no case here, so OK does nothing
			// and the dialog stays open.
			switch (operationType) {
				case WorkspaceOperationType.Rename:

					if (form.WorkspaceNameInputPane.RenameWorkspace(workspaceManagement, wsInfo)) {
						workspaceProcessed = true;
						form.Close();
					}

					break;
				case WorkspaceOperationType.Copy:

					if (form.WorkspaceNameInputPane.CopyWorkspace(workspaceManagement, wsInfo)) {
						workspaceProcessed = true;
						form.Close();
					}

					break;
			}
		}

		private void clickedCancel(object sender, EventArgs e) {

			// No workspace is changed on cancel; the false flag makes ShowGuiAsModal return false.
			workspaceProcessed = false;
			form.Close();
		}
	}
}
