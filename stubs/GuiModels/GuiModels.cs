// Stand-in: the framework's itemizing interfaces, the host's measurement indicator and the front-keys test dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.BELDEREX.GuiModels
{
    /// <summary>Shares the lists of items between fields; the stand-in shares nothing.</summary>
    public interface IItemizer { }

    public interface IItemizing
    {
        void SetItemizer(IItemizer itemizer);
    }

    public class ItemizerBase : IItemizer { }

    /// <summary>
    /// The host's measurement indicator, turned on by the mainframe diagnosis during its measurement LED
    /// test. The stand-in keeps the state only; nothing shows it.
    /// </summary>
    public class Indicator : IDisposable
    {
        public Indicator(Control owner) { }

        public bool AssertingMeasurement { get; set; }

        public void Dispose() { AssertingMeasurement = false; }
    }

    /// <summary>The front-keys test: the user presses the keys and answers OK or NG.</summary>
    public class KeyModuleTestPane : Form
    {
        public KeyModuleTestPane()
        {
            Text = "Front Keys Test";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 110);
            Label label = new Label();
            label.Text = "Press each front panel key, then answer whether all keys worked.";
            label.SetBounds(12, 12, 296, 40);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(140, 70, 80, 26);
            Button ng = new Button();
            ng.Text = "NG";
            ng.DialogResult = DialogResult.Abort;
            ng.SetBounds(228, 70, 80, 26);
            Controls.AddRange(new Control[] { label, ok, ng });
            AcceptButton = ok;
        }
    }
}
