// Stand-in: the framework's text fields. A field shows its proxy's value when bound and when the
// proxy asserts a change; a string field writes every edit through the proxy before TextChanged is
// raised, a numeric field writes on Enter, on leaving it, or when code sets Text.
using System;
using System.Globalization;
using System.Windows.Forms;
using Agilent.BELDEREX.DataModels;

namespace Agilent.BELDEREX.GuiModels
{
    public class TextFieldBase : UserControl
    {
        protected readonly TextBox box = new TextBox();

        public TextFieldBase()
        {
            box.Dock = DockStyle.Fill;
            box.TextChanged += delegate(object sender, EventArgs e) { OnBoxTextChanged(); OnTextChanged(e); };
            Controls.Add(box);
            Height = box.Height;
        }

        protected virtual void OnBoxTextChanged() { }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public new BorderStyle BorderStyle
        {
            get { return box.BorderStyle; }
            set { box.BorderStyle = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }
    }

    public class TextBoxField : TextFieldBase { }

    public class TextBoxStringField : TextBoxField
    {
        private readonly FieldCoordinator coordinator;
        private bool showing;

        public TextBoxStringField() { coordinator = new FieldCoordinator(this, ShowValue); }

        public IStringTextFieldCoordinator Coordinator { get { return coordinator; } }

        private void ShowValue()
        {
            IStringProxy p = coordinator.Bound as IStringProxy;
            showing = true;
            try { Text = p == null ? string.Empty : (p.Value ?? string.Empty); }
            finally { showing = false; }
        }

        protected override void OnBoxTextChanged()
        {
            IStringProxy p = coordinator.Bound as IStringProxy;
            if (p == null || showing) return;
            try { p.Value = Text; }
            catch (Exception e) { coordinator.Report(e); }
        }
    }

    /// <summary>
    /// Shows an IQualifiedDouble with its unit (e.g. "100 mA"); parses typed values such as "100m" or "0.1";
    /// the proxy's candidates are offered in the context menu.
    /// </summary>
    public class TextBoxNumericField : TextBoxField
    {
        private readonly FieldCoordinator coordinator;
        private bool showing;
        private string shown = string.Empty;

        public TextBoxNumericField()
        {
            coordinator = new FieldCoordinator(this, ShowValue);
            box.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Commit(); };
            box.Leave += delegate { Commit(); };
            box.ContextMenuStrip = new ContextMenuStrip();
            box.ContextMenuStrip.Opening += delegate(object s, System.ComponentModel.CancelEventArgs e) { e.Cancel = !OfferCandidates(); };
        }

        /// <summary>Lists the proxy's candidate values in the field's context menu; picking one writes it.</summary>
        private bool OfferCandidates()
        {
            INumericProxy p = Proxy;
            ToolStripItemCollection items = box.ContextMenuStrip.Items;
            items.Clear();
            if (p == null || ReadOnly) return false;
            foreach (IQualifiedDouble c in p.Candidates)
            {
                string text = Format(c, p.Unit);
                items.Add(text, null, delegate { Text = text; });
            }
            return items.Count > 0;
        }

        public INumericTextFieldCoordinator Coordinator { get { return coordinator; } }

        /// <summary>Whether a numeric key pad button is offered; the stand-in offers none.</summary>
        public bool ToggledNumericKeyPadButton { get; set; }

        private INumericProxy Proxy { get { return coordinator.Bound as INumericProxy; } }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (!showing) Commit();
            }
        }

        public static string Format(IQualifiedDouble value, string unit)
        {
            if (value == null) return string.Empty;
            if (string.IsNullOrEmpty(unit)) return value.Value.ToString("G6", CultureInfo.InvariantCulture);
            return UnitPrefixConverter.ConvertToString(value.Value, unit);
        }

        private void ShowValue()
        {
            INumericProxy p = Proxy;
            showing = true;
            try { base.Text = shown = p == null ? string.Empty : Format(p.Value, p.Unit); }
            finally { showing = false; }
        }

        private void Commit()
        {
            INumericProxy p = Proxy;
            if (p == null || ReadOnly || base.Text == shown) return;
            try
            {
                double v;
                if (!UnitPrefixConverter.TryParse(base.Text, p.Unit, out v))
                    throw new FormatException("'" + base.Text + "' is not a number.");
                IQualifiedDouble current = p.Value;
                IQualifiedDouble next = current == null ? new IntegralQualifiedDouble() : (IQualifiedDouble)current.Clone();
                next.Value = v;
                p.Value = next;
            }
            catch (Exception e) { coordinator.Report(e); }
            ShowValue();
        }
    }
}
