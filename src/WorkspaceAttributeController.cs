/*
 * Drives a workspace attribute pane: the constructor wires the pane's delete, copy, rename and
 * access-control click events to handlers and fills its list from the workspace management
 * service. Copy and rename open a modal name input dialog that this controller creates and owns.
 * Delete and the access-control toggle call the service directly under a wait cursor. After a
 * change the list is reloaded from the service, except delete, which removes the selected entry
 * from the pane instead; Dispose releases the dialog and its controller.
 */
using System;
using System.Windows.Forms;

using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	public class WorkspaceAttributeController : SingleAutoRefHolder
	{
		private WorkspaceAttributePane pane;
		private IWorkspaceManagement workspaceManagement;
		private WorkspaceNameInputDialog nameInputForm;
		private WorkspaceNameInput nameInputController;

		public WorkspaceAttributeController(WorkspaceAttributePane argPane, IWorkspaceManagement argWsMgr) : base(argWsMgr)
		{
			// This check runs after base(argWsMgr) has already received the service.
			if ((argPane == null) || (argWsMgr == null))
			{
				throw new ArgumentException("Null Argument");
			}

			pane = argPane;
			workspaceManagement = argWsMgr;
			//Create form and controller
			{	
				pane.ClickedDelete += new WorkspaceInfoEventHandler(clickedDelete);
				pane.ClickedCopy += new WorkspaceInfoEventHandler(clickedCopy);
				pane.ClickedRename += new WorkspaceInfoEventHandler(clickedRename);
				pane.ClickedAcChange += new WorkspaceInfoEventHandler(clickedAcChange);
				// One dialog and controller are created here and reused for every copy and rename.
				nameInputForm = new WorkspaceNameInputDialog();
				nameInputController = new WorkspaceNameInput(nameInputForm, workspaceManagement);
			}

			pane.UpdateList(workspaceManagement);
		}

		public void ShowPane()
		{
			pane.ResumeSelectedPosition();
			pane.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				nameInputForm.Dispose();
				nameInputController.Dispose();
			}

			base.Dispose(disposing);
		}


		private void clickedAcChange(object sender, WorkspaceInfoEventArgs e)
		{
			Cursor originalCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				WorkspaceInfo wi = e.WorkspaceInfo;
				// Flips the access-control flag, e.g. true becomes false, then sends the updated
				// info to the service.
				wi.AccessControl = !e.WorkspaceInfo.AccessControl;
				workspaceManagement.ChangeWorkspaceInfo(wi);
			}
			finally 
			{
				// The cursor is restored even if the service throws; the list reload below then
				// runs only when the change succeeded.
				Cursor.Current = originalCursor;
			}

			pane.UpdateList(workspaceManagement);
		}

		private void clickedCopy(object sender, WorkspaceInfoEventArgs e)
		{
			operateWorkspaceWithDialog(WorkspaceOperationType.Copy, e.WorkspaceInfo);
		}

		private void clickedRename(object sender, WorkspaceInfoEventArgs e)
		{
			operateWorkspaceWithDialog(WorkspaceOperationType.Rename, e.WorkspaceInfo);
		}

		private void operateWorkspaceWithDialog(WorkspaceOperationType opeType, WorkspaceInfo ws)
		{
			// A null workspace never opens the dialog, and the list is reloaded only when
			// ShowGuiAsModal returns true.
			if (ws != null && nameInputController.ShowGuiAsModal(ws, opeType))
			{
				pane.UpdateList(workspaceManagement);
			}
		}

		private void clickedDelete(object sender, WorkspaceInfoEventArgs e)
		{
			if (e.WorkspaceInfo != null)
			{
				Cursor originalCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				try
				{
					workspaceManagement.RemoveWorkspace(e.WorkspaceInfo.ModuleId);
				}
				finally
				{
					Cursor.Current = originalCursor;
				}
				// Removes only the selected entry locally instead of reloading the list; skipped
				// if RemoveWorkspace throws.
				pane.DeleteSelected();
			}
		}
	}
}
