// Stand-in: the framework's look-and-feel traits; the stand-in keeps the controls' own look.
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.BELDEREX.GuiModels
{
    public class ButtonTraits { public void ApplyTo(Control c) { } }

    public class FieldLabelTraits
    {
        public Font Font { get { return Control.DefaultFont; } }
        public Color ForeColor { get { return SystemColors.ControlText; } }
        public Color BackColor { get { return SystemColors.Control; } }
        public void ApplyTo(Control c) { }
    }

    public class FieldSetTraits { public void ApplyTo(Control c) { } }

    public class BannerTraits { public void ApplyTo(Control c) { } }

    public class TabControlTraits { public void ApplyTo(Control c) { } }

    public class TabPageTraits { public void ApplyTo(Control c) { } }

    public class TextFieldTraits { public void ApplyTo(Control c) { } }
}
