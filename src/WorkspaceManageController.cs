/*
 * Drives the workspace management pane: it listens for the pane's Continue and Option clicks,
 * passes auto-selection and Continue event subscriptions straight to the pane, and owns a separate
 * attribute pane and its controller. On Continue, an empty GUID creates a new workspace through
 * the pane; any other GUID opens that workspace under a wait cursor. Either path, when it
 * succeeds, then raises the pane's Continue event. Dispose unhooks the click handlers and disposes
 * the attribute controller and pane.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Auxiliary;
using Agilent.BELDEREX.Workspace.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Bus.ServiceInterface;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
    public class WorkspaceManageController : SingleAutoRefHolder,IWorkspaceSelectionController
    {
        private WorkspaceManagePane pane;
        private WorkspaceAttributePane attributePane;
        private WorkspaceAttributeController attributeController;

        private IWorkspaceManagement workspaceManagement;


        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="argPane">WorkspaceManagerPane</param>
        /// <param name="argWsMgr">IWorkspaceManagement</param>
        public WorkspaceManageController(WorkspaceManagePane argPane, IWorkspaceManagement argWsMgr) : base(argWsMgr)
        {
            // A null pane or null workspace service throws ArgumentException, but only after the
            // base constructor has already been given argWsMgr.
            if (argPane == null || argWsMgr == null)
            {
                throw new ArgumentException("Null Argument");
            }

            this.pane = argPane;
            workspaceManagement = argWsMgr;

            // Dispose removes these two handlers, so any handler added here must also be removed
            // there.
            pane.ClickedContinue += this.clickedContinue;
            pane.ClickedOption += this.clickedOption;

            pane.InitializePane(workspaceManagement);

            attributePane = new WorkspaceAttributePane();
            // The controller creates the attribute pane and its controller itself, which is why
            // Dispose disposes both.
            attributeController = new WorkspaceAttributeController(attributePane, workspaceManagement);

            attributePane.UpdateList(workspaceManagement);
        }

        /// <summary>
        /// Add and remove go straight to the pane's event, so this controller keeps no handler list
        /// of its own.
        /// </summary>
        public event EventHandler AutoSelectionStatusChanged
        {
            add
            {
                this.pane.AutoSelectionStatusChanged += value;
            }
            remove
            {
                this.pane.AutoSelectionStatusChanged -= value;
            }
        }

        public event EventHandler Continue
        {
            add
            {
                this.pane.Continue += value;
            }
            remove
            {
                this.pane.Continue -= value;
            }
        }

        public bool AutoSelectionStatus
        {
            get
            {
                return this.pane.AutoWorkspaceSelectionChecked;
            }
            set
            {
                this.pane.AutoWorkspaceSelectionChecked = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The controller is disposed before the pane it drives, so it stops listening to it.
                pane.ClickedContinue -= this.clickedContinue;
                pane.ClickedOption -= this.clickedOption;
                this.attributeController.Dispose();
                this.attributePane.Dispose();
            }
            base.Dispose(disposing);
        }

        private void clickedContinue(object sender, WorkspaceEventArgs e)
        {
            // Guid.Empty stands for the new-workspace choice; if CreateNewWorkspace returns false,
            // the method returns early and Continue is not raised.
            if (e.Guid == Guid.Empty)
            {
                if (!pane.CreateNewWorkspace(workspaceManagement))
                {
                    return;
                }
            }
            else
            {
                // Open ワークスペース画面処理  //
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    new WorkspaceOpener(workspaceManagement).OpenWorkspace(e.Guid);
                }
                finally
                {
                    Cursor.Current = currentCursor;
                }
            }

            // This is reached only after a successful create or an open that did not throw.
            pane.LaunchContinueEvent();
        }

        private void clickedOption(object sender, EventArgs e)
        {
            attributeController.ShowPane();
            // The list is refreshed after ShowPane returns, so it reflects changes made while the
            // attribute pane was shown.
            pane.UpdateMyList(workspaceManagement);
        }
    }
}
