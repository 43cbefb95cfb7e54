// Stand-in: the framework's base form. ShowDialog puts back the enabled state of the other open
// forms, which Mono leaves disabled when a dialog hides itself instead of closing.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.BELDEREX.GuiModels
{
    public class AutoForm : Form
    {
        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            List<Form> enabled = new List<Form>();
            foreach (Form form in Application.OpenForms)
                if (form != this && form.Enabled)
                    enabled.Add(form);
            try
            {
                return owner == null ? base.ShowDialog() : base.ShowDialog(owner);
            }
            finally
            {
                foreach (Form form in enabled)
                    if (!form.IsDisposed)
                        form.Enabled = true;
            }
        }
    }
}
