// The start: does the main application's part for this module. It opens a workspace at start-up
// on the workspace store stand-in, then shows a small main window from which the module's
// windows are opened on the simulated instrument of the model named on the command line.
using System;
using System.IO;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string model = args.Length > 0 ? args[0] : "B1500A";
            if (Environment.GetEnvironmentVariable("FONTCONFIG_FILE") == null)
                Environment.SetEnvironmentVariable("FONTCONFIG_FILE",
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts.conf"));
            Application.EnableVisualStyles();
            WorkspaceStore store = new WorkspaceStore(
                Path.Combine(ShellConfigurationDirectory.GetUserConfigDirectory(), "Workspaces.xml"));
            using (WorkspaceCoordinator workspaces = new WorkspaceCoordinator(store))
            {
                if (!OpenWorkspace(workspaces, store))
                    return;
                Application.Run(new MainWindow(model, store.Current));
            }
        }

        /// <summary>
        /// Opens the default workspace without a window when the coordinator allows it, else
        /// shows the selection window until a workspace is open. WorkspaceOpened is raised after
        /// failed attempts too, so the store's current workspace tells whether one is open.
        /// </summary>
        public static bool OpenWorkspace(WorkspaceCoordinator workspaces, WorkspaceStore store)
        {
            if (!workspaces.Interactive)
            {
                try
                {
                    workspaces.OpenDefaultWorkspace();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            if (store.Current == null && workspaces.Interactive)
            {
                using (Form form = new Form())
                {
                    UserControl gui = workspaces.Gui;
                    form.Text = "Workspace";
                    form.ClientSize = gui.Size;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.KeyPreview = true;
                    form.KeyDown += delegate(object sender, KeyEventArgs e)
                    {
                        if (e.KeyCode == Keys.Enter) workspaces.PerformEnterKeyOperation();
                    };
                    form.Controls.Add(gui);
                    EventHandler opened = delegate { if (store.Current != null) form.Close(); };
                    workspaces.WorkspaceOpened += opened;
                    form.ShowDialog();
                    workspaces.WorkspaceOpened -= opened;
                }
            }
            return store.Current != null;
        }
    }
}
