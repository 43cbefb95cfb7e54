// Stand-in: the framework's text fields and string proxy. A field shows its proxy's value when the
// proxy asserts a change, and writes every edit through the proxy before TextChanged is raised.
using System;
using System.Windows.Forms;

namespace Agilent.BELDEREX.GuiModels
{
    public interface IStringProxy
    {
        string Value { get; set; }
        event EventHandler ValueChangeAsserted;
    }

    public interface IStringProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    public class StringProxy : IStringProxy, IStringProxyManip
    {
        public delegate void SetValueMethod(string value);
        public delegate string GetValueMethod();
        public delegate void SetScriptMethod(string text);
        public delegate string GetScriptMethod();
        public delegate string[] EnumeratingMethod();

        private SetValueMethod setValue;
        private GetValueMethod getValue;
        private EnumeratingMethod enumerate;

        public StringProxy(SetValueMethod set, GetValueMethod get, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerate)
        {
            setValue = set;
            getValue = get;
            this.enumerate = enumerate;
        }

        public event EventHandler ValueChangeAsserted;

        public string Value
        {
            get { return getValue == null ? null : getValue(); }
            set { if (setValue != null) setValue(value); }
        }

        public string[] Candidates
        {
            get { return enumerate == null ? new string[0] : enumerate(); }
        }

        public void AssertValueChange()
        {
            if (ValueChangeAsserted != null) ValueChangeAsserted(this, EventArgs.Empty);
        }

        public void AssertCandidatesChange()
        {
            AssertValueChange();
        }
    }

    public interface IStringTextFieldCoordinator
    {
        IStringProxy Proxy { get; set; }
        IMessenger Messenger { get; set; }
    }

    public class TextFieldBase : UserControl
    {
        protected readonly TextBox box = new TextBox();

        public TextFieldBase()
        {
            box.Dock = DockStyle.Fill;
            box.TextChanged += delegate(object sender, EventArgs e) { OnBoxTextChanged(); OnTextChanged(e); };
            Controls.Add(box);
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

    public class TextBoxStringField : TextBoxField, IStringTextFieldCoordinator
    {
        private IStringProxy proxy;
        private bool showing;

        public IStringTextFieldCoordinator Coordinator { get { return this; } }

        public IMessenger Messenger { get; set; }

        public IStringProxy Proxy
        {
            get { return proxy; }
            set
            {
                if (proxy != null) proxy.ValueChangeAsserted -= ShowValue;
                proxy = value;
                if (proxy != null) proxy.ValueChangeAsserted += ShowValue;
            }
        }

        private void ShowValue(object sender, EventArgs e)
        {
            showing = true;
            try { Text = proxy.Value ?? string.Empty; }
            finally { showing = false; }
        }

        protected override void OnBoxTextChanged()
        {
            if (proxy != null && !showing) proxy.Value = Text;
        }
    }
}
