// The host's standby status indicator: a line at the foot of the main window.
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels.Applications;

namespace Host
{
    public class StandbyStatusLabel : Label, IStandbyStatusIndicator
    {
        private bool applied;

        public StandbyStatusLabel()
        {
            Name = "standbyIndicator";
            Dock = DockStyle.Bottom;
            Applied = false;
        }

        public bool Applied
        {
            get { return applied; }
            set
            {
                applied = value;
                Text = value ? "Standby: ON" : "Standby: OFF";
                BackColor = value ? System.Drawing.Color.Gold : System.Drawing.SystemColors.Control;
            }
        }
    }
}
