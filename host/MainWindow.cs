// The start's main window: it names the open workspace and the instrument, and holds one button
// for each of the module's windows.
using System.Windows.Forms;
using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Host
{
    public class MainWindow : Form
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public MainWindow(string model, WorkspaceInfo workspace)
        {
            Text = "Host - " + model + " - " + workspace.Name;
            ClientSize = new System.Drawing.Size(480, 240);
            buttons.Dock = DockStyle.Fill;
            Controls.Add(buttons);
        }
    }
}
