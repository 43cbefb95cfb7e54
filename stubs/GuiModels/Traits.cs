// Stand-in: the framework's look-and-feel traits; the stand-in keeps the controls' own look.
using System.Windows.Forms;

namespace Agilent.BELDEREX.GuiModels
{
    public class ButtonTraits { public void ApplyTo(Control c) { } }

    public class FieldLabelTraits { public void ApplyTo(Control c) { } }

    public class FieldSetTraits { public void ApplyTo(Control c) { } }

    public class BannerTraits { public void ApplyTo(Control c) { } }
}
