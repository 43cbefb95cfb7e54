/*
 * Tests the workspace store and the coordinator that opens, creates and manages workspaces at
 * start-up, using a store file in a fresh temporary directory for each test. The constructor
 * points PROFILE_CONFIG_DIR at that directory before the store is built, so the user configuration
 * path, and the preference file read later, resolve inside it. Add creates a named workspace and
 * closes it, so tests start with workspaces but none open. Each test builds a
 * WorkspaceCoordinator, shows its Gui on a plain form through Ui.Show, drives its controls by
 * name, and checks store.Current and the owner catalog; dialogs that open are answered through
 * Ui.Modal steps in the order they appear.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Workspace.ServiceInterface;
using Xunit;

namespace Tests
{
    public class WorkspaceTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format is 32 hex digits without hyphens, giving each test instance a
        /// directory of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ws" + Guid.NewGuid().ToString("N"));
        private readonly WorkspaceStore store;

        public WorkspaceTests()
        {
            // Must come before the store is built, because the store's file path is computed from
            // GetUserConfigDirectory at that point.
            Environment.SetEnvironmentVariable("PROFILE_CONFIG_DIR", dir);
            store = new WorkspaceStore(Path.Combine(ShellConfigurationDirectory.GetUserConfigDirectory(), "Workspaces.xml"));
        }

        public void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
            // Setting the variable to null removes it, so later tests do not inherit this
            // directory.
            Environment.SetEnvironmentVariable("PROFILE_CONFIG_DIR", null);
            Directory.Delete(dir, true);
        }

        private WorkspaceInfo Add(string name)
        {
            WorkspaceInfo ws = store.CreateWorkspace();
            ws.Name = name;
            // The name is set on the returned info and saved through ChangeWorkspaceInfo; closing
            // afterwards leaves no current workspace, which W3's null check relies on.
            store.ChangeWorkspaceInfo(ws);
            store.CloseCurrentWorkspace();
            return ws;
        }

        private static void Type(Control pane, string text)
        {
            // Fills the name text box under the given control; used for the manage pane, both name
            // sections of the wizard and the rename dialogs.
            Ui.Find<Control>(pane, "textBoxStringFieldInputName").Text = text;
        }

        [Fact]
        public void W1_FirstStartCreatesTheFirstWorkspaceWithoutAWindow()
        {
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                int opened = 0;
                coordinator.WorkspaceOpened += delegate { opened++; };
                // With an empty store the coordinator is not interactive, so OpenDefaultWorkspace
                // opens without any window.
                Assert.False(coordinator.Interactive);
                coordinator.OpenDefaultWorkspace();
                Assert.Equal(1, opened);
                Assert.Equal(ProfileMessageCatalog.GetString("WorkspaceFirstWorkspace"), store.Current.Name);
                // Exactly one workspace, named from the catalog's first-workspace string, exists
                // afterwards, and WorkspaceOpened fired once.
                Assert.Single(store.GetOwnerWorkspaceCatalog());
            }
        }

        [Fact]
        public void W1_TheSelectionWindowIsTheWizardForOneWorkspaceAndTheManagePaneForMore()
        {
            Add("A");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Assert.True(coordinator.Interactive);
                // Gui is decided when it is read: with one workspace it is the wizard, and after a
                // second Add the same coordinator returns the manage pane.
                Assert.IsType<WorkspaceWizardForSingle>(coordinator.Gui);
                Add("B");
                Assert.IsType<WorkspaceManagePane>(coordinator.Gui);
            }
        }

        [Fact]
        public void W2_OpenAWorkspaceFromTheManagePaneAndContinueInTheWizard()
        {
            Add("A");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Ui.Show(coordinator.Gui);
                // With a single workspace, the Enter key opens it directly.
                coordinator.PerformEnterKeyOperation();
                Assert.Equal("A", store.Current.Name);
            }
            WorkspaceInfo b = Add("B");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                bool opened = false;
                coordinator.WorkspaceOpened += delegate { opened = true; };
                Control pane = coordinator.Gui;
                Ui.Show(pane);
                ListView mine = Ui.Find<ListView>(pane, "myWorkspaces");
                // Selects only B; every other item is set to unselected, so the Continue button
                // has a single choice.
                foreach (ListViewItem item in mine.Items) item.Selected = item.Text == "B";
                Ui.Find<Button>(pane, "continueButton").PerformClick();
                Assert.True(opened);
                // Compared by ModuleId, since names need not identify a workspace.
                Assert.Equal(b.ModuleId, store.Current.ModuleId);
            }
        }

        [Fact]
        public void W2_ContinueOpensTheRecordedWorkspaceWhenItIsNotFirstInTheStore()
        {
            Add("Mid");
            Add("Alpha");
            WorkspaceInfo zeta = Add("Zeta");
            // Zeta, added last, is recorded as the default workspace, so Continue must open it
            // rather than the workspace the list shows first.
            new DefaultWorkspaceRecorder().Record(zeta.ModuleId);
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control pane = coordinator.Gui;
                Ui.Show(pane);
                // Exactly one item comes up selected without the test selecting anything.
                Assert.Single(Ui.Find<ListView>(pane, "myWorkspaces").SelectedItems);
                Ui.Find<Button>(pane, "continueButton").PerformClick();
                Assert.Equal(zeta.ModuleId, store.Current.ModuleId);
            }
        }

        [Fact]
        public void W3_CreateAWorkspaceInTheManagePaneAndInTheWizardsSecondStep()
        {
            Add("A");
            Add("B");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control pane = coordinator.Gui;
                Ui.Show(pane);
                Ui.Find<RadioButton>(pane, "createNewWorkspaceRB").Checked = true;
                Type(pane, "C");
                // Checking public creates the workspace with AccessControl false.
                Ui.Find<CheckBox>(pane, "publicWorkspaceCB").Checked = true;
                Ui.Find<Button>(pane, "continueButton").PerformClick();
                Assert.Equal("C", store.Current.Name);
                Assert.False(store.Current.AccessControl);
            }
            // Emptying the owner catalog and adding one workspace makes the next coordinator show
            // the wizard.
            foreach (WorkspaceInfo ws in store.GetOwnerWorkspaceCatalog()) store.RemoveWorkspace(ws.ModuleId);
            Add("A");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control wizard = coordinator.Gui;
                Ui.Show(wizard);
                Ui.Find<RadioButton>(wizard, "newRB").Checked = true;
                Button navigate = Ui.Find<Button>(wizard, "navigateButton");
                // The first press moves the wizard to its second step, where both name fields
                // exist; the second press creates the workspace.
                navigate.PerformClick();
                Type(Ui.Find<Control>(wizard, "previousWorkspaceName"), "First");
                Type(Ui.Find<Control>(wizard, "secondWorkspaceName"), "Second");
                navigate.PerformClick();
                Assert.Equal("Second", store.Current.Name);
                // Only A existed before, so A was renamed to First, and the new workspace, Second,
                // is the one opened.
                Assert.Equal(new[] { "First", "Second" },
                    Array.ConvertAll(store.GetOwnerWorkspaceCatalog(), w => w.Name));
            }
        }

        [Fact]
        public void W3_ATakenNameIsRefusedWithTheConflictMessageAndLeavesNoWorkspace()
        {
            Add("A");
            Add("B");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control pane = coordinator.Gui;
                Ui.Show(pane);
                Ui.Find<RadioButton>(pane, "createNewWorkspaceRB").Checked = true;
                Type(pane, "A");
                string message = null;
                Ui.Modal(() => Ui.Find<Button>(pane, "continueButton").PerformClick(),
                    box => { message = Ui.MessageText(box); box.DialogResult = DialogResult.OK; });
                Assert.Equal(string.Format(ProfileMessageCatalog.GetString("WorkspaceNameConflictionPrompt"), "A"), message);
                // After the refusal nothing is open and the catalog still holds only A and B.
                Assert.Null(store.Current);
                Assert.Equal(2, store.GetOwnerWorkspaceCatalog().Length);
            }
        }

        [Fact]
        public void W4_ManageWorkspacesRenameDuplicateShareAndDelete()
        {
            Add("A");
            Add("B");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control pane = coordinator.Gui;
                Form window = Ui.Show(pane);
                string conflict = null;
                Action<Form, string> select = (editor, name) =>
                {
                    foreach (ListViewItem item in Ui.Find<ListView>(editor, "listView").Items) item.Selected = item.Text == name;
                };
                // Steps receive windows in the order they appear: the editor, the rename dialog,
                // the conflict box raised by its first OK, the duplicate dialog, the sharing
                // confirmation and the delete confirmation.
                Ui.Modal(() => Ui.Find<Button>(pane, "manageWorkspaceButton").PerformClick(),
                    editor =>
                    {
                        select(editor, "A");
                        Ui.Find<Button>(editor, "renameWorkspaceButton").PerformClick();
                        // A was renamed to D in the rename step below, so D is selected by its new
                        // name.
                        select(editor, "D");
                        Ui.Find<Button>(editor, "duplicateWorkspaceButton").PerformClick();
                        select(editor, "D");
                        // Clicking the public box asks for confirmation, which is the share step.
                        Ui.Click(Ui.Find<CheckBox>(editor, "publicCB"));
                        select(editor, "D");
                        ((WorkspaceAttributePane)editor).ToggleCheckBox(false);
                        // The list row's second column shows the catalog's access-control-false
                        // text once the toggle has been applied.
                        Assert.Equal(ProfileMessageCatalog.GetString("WorkspaceAccessControlFalse"),
                            Ui.Find<ListView>(editor, "listView").SelectedItems[0].SubItems[1].Text);
                        select(editor, "B");
                        Ui.Find<Button>(editor, "deleteWorkspaceButton").PerformClick();
                        Ui.Find<Button>(editor, "closeButton").PerformClick();
                    },
                    rename =>
                    {
                        Type(rename, "B");
                        Button ok = Ui.Find<Button>(rename, "buttonOK");
                        ok.PerformClick();
                        // Renaming to the taken name B shows the conflict box and keeps the rename
                        // dialog open; D is then accepted.
                        Assert.True(rename.Visible);
                        Type(rename, "D");
                        ok.PerformClick();
                    },
                    box => { conflict = Ui.MessageText(box); box.DialogResult = DialogResult.OK; },
                    duplicate => Ui.Find<Button>(duplicate, "buttonOK").PerformClick(),
                    share => share.DialogResult = DialogResult.OK,
                    delete => delete.DialogResult = DialogResult.OK);
                Assert.Equal(string.Format(ProfileMessageCatalog.GetString("WorkspaceNameConflictionPrompt"), "B"), conflict);
                WorkspaceInfo[] left = store.GetOwnerWorkspaceCatalog();
                Assert.Equal(2, left.Length);
                // B was deleted, so what remains is D, which has been made public, and its copy,
                // named from the catalog's copy template.
                Assert.Equal("D", left[0].Name);
                Assert.False(left[0].AccessControl);
                Assert.Equal(string.Format(ProfileMessageCatalog.GetString("WorkspaceCandidateNameForCopy"), "D"), left[1].Name);
                // The host window must be enabled again after the editor closes.
                Assert.True(window.Enabled);
            }
        }

        [Fact]
        public void W4_ARefusedRenameKeepsTheOldNameSoSharingChangesWithoutAnError()
        {
            Add("Lab A");
            Add("Lab B");
            Add("Lab C");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control pane = coordinator.Gui;
                Ui.Show(pane);
                string offered = null;
                Ui.Modal(() => Ui.Find<Button>(pane, "manageWorkspaceButton").PerformClick(),
                    editor =>
                    {
                        foreach (ListViewItem item in Ui.Find<ListView>(editor, "listView").Items) item.Selected = item.Text == "Lab A";
                        Ui.Find<Button>(editor, "renameWorkspaceButton").PerformClick();
                        // The second Rename press opens the dialog again, which must offer the old
                        // name, showing that the refused rename changed nothing.
                        Ui.Find<Button>(editor, "renameWorkspaceButton").PerformClick();
                        Ui.Click(Ui.Find<CheckBox>(editor, "publicCB"));
                        Ui.Find<Button>(editor, "closeButton").PerformClick();
                    },
                    rename =>
                    {
                        Type(rename, "Lab B");
                        Ui.Find<Button>(rename, "buttonOK").PerformClick();
                        // After the conflict box, OK leaves the dialog open, so Cancel is needed
                        // to close it.
                        Ui.Find<Button>(rename, "buttonCancel").PerformClick();
                    },
                    box => box.DialogResult = DialogResult.OK,
                    again =>
                    {
                        offered = Ui.Find<Control>(again, "textBoxStringFieldInputName").Text;
                        Ui.Find<Button>(again, "buttonCancel").PerformClick();
                    },
                    share => share.DialogResult = DialogResult.OK);
                Assert.Equal("Lab A", offered);
                WorkspaceInfo labA = Array.Find(store.GetOwnerWorkspaceCatalog(), w => w.Name == "Lab A");
                // Sharing then succeeds on Lab A, the workspace's unchanged name, with no error
                // box among the steps.
                Assert.False(labA.AccessControl);
            }
        }

        [Fact]
        public void W5_AutoSelectionIsRecordedAndTheNextStartOpensTheLastWorkspace()
        {
            Add("A");
            WorkspaceInfo b = Add("B");
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                Control pane = coordinator.Gui;
                Ui.Show(pane);
                Ui.Find<CheckBox>(pane, "autoWorkspaceSelectionCheckBox").Checked = true;
                foreach (ListViewItem item in Ui.Find<ListView>(pane, "myWorkspaces").Items) item.Selected = item.Text == "B";
                Ui.Find<Button>(pane, "continueButton").PerformClick();
            }
            // The auto-selection choice is saved to Preference.xml in the test directory.
            Assert.Contains("<AutoWorkspaceSelection>true</AutoWorkspaceSelection>", File.ReadAllText(Path.Combine(dir, "Preference.xml")));
            store.CloseCurrentWorkspace();
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
            {
                // With auto selection recorded, the next coordinator is not interactive and opens
                // B without any window.
                Assert.False(coordinator.Interactive);
                coordinator.OpenDefaultWorkspace();
                Assert.Equal(b.ModuleId, store.Current.ModuleId);
            }
            // Once the recorded workspace is gone, a new coordinator is interactive again.
            store.RemoveWorkspace(b.ModuleId);
            using (WorkspaceCoordinator coordinator = new WorkspaceCoordinator(store))
                Assert.True(coordinator.Interactive);
        }
    }
}
