// The host's "zero cancel applied" indicator: a small label on the main window that the calibration
// window updates through SetIndicator.
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels.Applications;

namespace Host
{
    public class ZeroCancelIndicator : Label, ISmuZeroCancelIndicator
    {
        private bool applied;

        public ZeroCancelIndicator()
        {
            Name = "zeroCancelIndicator";
            AutoSize = true;
            Padding = new Padding(0, 8, 0, 0);
            Applied = false;
        }

        public bool Applied
        {
            get { return applied; }
            set
            {
                applied = value;
                Text = value ? "Zero cancel: applied" : "Zero cancel: off";
            }
        }
    }
}
