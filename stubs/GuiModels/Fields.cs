// Stand-in: the framework's field widgets (selection fields, label field) and the coordinator that binds a field to its proxy.
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.DataModels;

namespace Agilent.BELDEREX.GuiModels
{
    public interface IDescriptorFieldCoordinator
    {
        IDescriptorProxy Proxy { get; set; }
        IItemizer Itemizer { get; set; }
        IMessenger Messenger { get; set; }
        bool FieldEnabled { get; set; }
    }

    public interface INumericTextFieldCoordinator
    {
        INumericProxy Proxy { get; set; }
        IItemizer Itemizer { get; set; }
        IMessenger Messenger { get; set; }
    }

    public interface IStringSelectionFieldCoordinator
    {
        IStringProxy Proxy { get; set; }
        IItemizer Itemizer { get; set; }
        IMessenger Messenger { get; set; }
    }

    public interface IStringTextFieldCoordinator
    {
        IStringProxy Proxy { get; set; }
        IItemizer Itemizer { get; set; }
        IMessenger Messenger { get; set; }
    }

    public interface ITextFieldCoordinator
    {
        IStringReadProxy Proxy { get; set; }
        IItemizer Itemizer { get; set; }
        IMessenger Messenger { get; set; }
    }

    /// <summary>
    /// Binds one field to one proxy: binding a proxy, or the proxy asserting a change, makes the field
    /// show the proxy's value and candidates again; the field reports write errors through Report.
    /// One class serves every field kind (each coordinator interface sees the proxy of its type).
    /// </summary>
    public class FieldCoordinator : IDescriptorFieldCoordinator, INumericTextFieldCoordinator,
        IStringSelectionFieldCoordinator, IStringTextFieldCoordinator, ITextFieldCoordinator
    {
        private readonly Control field;
        private readonly Action show;
        private IFieldProxy proxy;

        public FieldCoordinator(Control field, Action show)
        {
            this.field = field;
            this.show = show;
        }

        public IItemizer Itemizer { get; set; }

        public IMessenger Messenger { get; set; }

        public bool FieldEnabled
        {
            get { return field.Enabled; }
            set { field.Enabled = value; }
        }

        public IFieldProxy Bound { get { return proxy; } }

        IDescriptorProxy IDescriptorFieldCoordinator.Proxy { get { return proxy as IDescriptorProxy; } set { Bind(value); } }
        INumericProxy INumericTextFieldCoordinator.Proxy { get { return proxy as INumericProxy; } set { Bind(value); } }
        IStringProxy IStringSelectionFieldCoordinator.Proxy { get { return proxy as IStringProxy; } set { Bind(value); } }
        IStringProxy IStringTextFieldCoordinator.Proxy { get { return proxy as IStringProxy; } set { Bind(value); } }
        IStringReadProxy ITextFieldCoordinator.Proxy { get { return proxy as IStringReadProxy; } set { Bind(value); } }

        public void Bind(IFieldProxy value)
        {
            if (proxy != null)
            {
                proxy.ValueChangeAsserted -= Asserted;
                proxy.CandidatesChangeAsserted -= Asserted;
            }
            proxy = value;
            if (proxy != null)
            {
                proxy.ValueChangeAsserted += Asserted;
                proxy.CandidatesChangeAsserted += Asserted;
            }
            show();
        }

        private void Asserted(object sender, EventArgs e)
        {
            if (field.IsDisposed) return;
            if (field.IsHandleCreated && field.InvokeRequired) field.BeginInvoke(show);
            else show();
        }

        /// <summary>Tells the user why a write failed.</summary>
        public void Report(Exception e)
        {
            if (Messenger != null) Messenger.Notify(e);
            else MessageBox.Show(e.Message);
        }
    }

    /// <summary>
    /// A combo box field. A pick (or code setting Text/SelectedIndex) writes through the proxy;
    /// ValueChanged is raised whenever the shown value changes (bind, re-read, edit).
    /// With SelectionOnly false, typed text is written on Enter or on leaving the field.
    /// </summary>
    public abstract class SelectionFieldBase : UserControl
    {
        protected readonly ComboBox combo = new ComboBox();
        private bool loading;
        private string shown = string.Empty;

        public event EventHandler ValueChanged;

        protected SelectionFieldBase()
        {
            combo.Dock = DockStyle.Fill;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += delegate { if (!loading && combo.SelectedIndex >= 0) Commit(combo.SelectedIndex, combo.Text); };
            combo.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) CommitText(); };
            combo.Leave += delegate { CommitText(); };
            Controls.Add(combo);
            Height = combo.Height;
        }

        protected abstract FieldCoordinator Binding { get; }

        /// <summary>Writes the candidate at index, or the typed text when index is -1.</summary>
        protected abstract void Write(int index, string text);

        public bool SelectionOnly
        {
            get { return combo.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { combo.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public DrawMode DrawMode
        {
            get { return combo.DrawMode; }
            set { combo.DrawMode = value; }
        }

        public object[] Items
        {
            get { object[] a = new object[combo.Items.Count]; combo.Items.CopyTo(a, 0); return a; }
            set { combo.Items.Clear(); if (value != null) combo.Items.AddRange(value); }
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public int SelectionStart
        {
            get { return combo.SelectionStart; }
            set { if (!SelectionOnly) combo.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return combo.SelectionLength; }
            set { if (!SelectionOnly) combo.SelectionLength = value; }
        }

        public override string Text
        {
            get { return combo.Text; }
            set
            {
                value = value ?? string.Empty;
                int i = combo.FindStringExact(value);
                if (i >= 0 && value.Length > 0) { if (i != combo.SelectedIndex) combo.SelectedIndex = i; }
                else if (!SelectionOnly && value != combo.Text)
                {
                    combo.Text = value;
                    if (!loading && Binding.Bound != null) Commit(-1, value);
                }
            }
        }

        /// <summary>Shows the candidates and selects (or, for free text, types) the value.</summary>
        protected void ShowItems(string[] names, int index, string text)
        {
            loading = true;
            try
            {
                combo.BeginUpdate();
                combo.Items.Clear();
                combo.Items.AddRange(names);
                combo.SelectedIndex = index < names.Length ? index : -1;
                if (combo.SelectedIndex < 0 && !SelectionOnly) combo.Text = text ?? string.Empty;
                combo.EndUpdate();
            }
            finally { loading = false; }
            if (combo.Text != shown)
            {
                shown = combo.Text;
                EventHandler h = ValueChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        private void CommitText()
        {
            if (loading || SelectionOnly || combo.Text == shown || Binding.Bound == null) return;
            Commit(combo.FindStringExact(combo.Text), combo.Text);
        }

        private void Commit(int index, string text)
        {
            if (Binding.Bound == null) return;
            try { Write(index, text); }
            catch (Exception e) { Binding.Report(e); }
            Reload();
        }

        protected abstract void Reload();
    }

    public class ComboBoxDescriptorField : SelectionFieldBase
    {
        private readonly FieldCoordinator coordinator;
        private IDescriptor[] candidates = new IDescriptor[0];

        public ComboBoxDescriptorField() { coordinator = new FieldCoordinator(this, Reload); }

        public IDescriptorFieldCoordinator Coordinator { get { return coordinator; } }

        protected override FieldCoordinator Binding { get { return coordinator; } }

        private IDescriptorProxy Proxy { get { return coordinator.Bound as IDescriptorProxy; } }

        protected override void Reload()
        {
            IDescriptorProxy p = Proxy;
            candidates = p == null ? new IDescriptor[0] : p.Candidates;
            IDescriptor value = p == null ? null : p.Value;
            string[] names = new string[candidates.Length];
            int index = Array.IndexOf(candidates, value);
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = candidates[i] == null ? string.Empty : candidates[i].Name;
                if (index < 0 && value != null && names[i] == value.Name) index = i;
            }
            ShowItems(names, index, value == null ? string.Empty : value.Name);
        }

        protected override void Write(int index, string text)
        {
            if (index >= 0) Proxy.Value = candidates[index];
            else if (!Proxy.SetScript(text)) throw new ArgumentException("'" + text + "' is not one of the choices.");
        }
    }

    public class ComboBoxStringField : SelectionFieldBase
    {
        private readonly FieldCoordinator coordinator;

        public ComboBoxStringField() { coordinator = new FieldCoordinator(this, Reload); }

        public IStringSelectionFieldCoordinator Coordinator { get { return coordinator; } }

        protected override FieldCoordinator Binding { get { return coordinator; } }

        private IStringProxy Proxy { get { return coordinator.Bound as IStringProxy; } }

        protected override void Reload()
        {
            IStringProxy p = Proxy;
            string[] names = p == null ? new string[0] : p.Candidates;
            string value = p == null ? string.Empty : (p.Value ?? string.Empty);
            ShowItems(names, Array.IndexOf(names, value), value);
        }

        protected override void Write(int index, string text) { Proxy.Value = text; }
    }

    /// <summary>A read-only field showing its proxy's string.</summary>
    public class LabelStringField : UserControl
    {
        private readonly Label label = new Label();
        private readonly FieldCoordinator coordinator;

        public LabelStringField()
        {
            label.Dock = DockStyle.Fill;
            Controls.Add(label);
            coordinator = new FieldCoordinator(this, Reload);
        }

        public ITextFieldCoordinator Coordinator { get { return coordinator; } }

        public new BorderStyle BorderStyle
        {
            get { return label.BorderStyle; }
            set { label.BorderStyle = value; }
        }

        public System.Drawing.ContentAlignment TextAlign
        {
            get { return label.TextAlign; }
            set { label.TextAlign = value; }
        }

        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        private void Reload()
        {
            IStringReadProxy p = coordinator.Bound as IStringReadProxy;
            label.Text = p == null ? string.Empty : p.Value;
        }
    }
}
