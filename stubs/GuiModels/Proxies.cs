// Stand-in: the framework's value proxies, which bind a field widget to a model's getter/setter delegates.
using System;
using Agilent.BELDEREX.DataModels;

namespace Agilent.BELDEREX.GuiModels
{
    /// <summary>
    /// Base of the proxies: AssertValueChange/AssertCandidatesChange tell the bound field to re-read.
    /// </summary>
    public interface IFieldProxy
    {
        event EventHandler ValueChangeAsserted;
        event EventHandler CandidatesChangeAsserted;
    }

    public abstract class FieldProxy : IFieldProxy
    {
        public event EventHandler ValueChangeAsserted;
        public event EventHandler CandidatesChangeAsserted;

        public void AssertValueChange()
        {
            EventHandler h = ValueChangeAsserted;
            if (h != null) h(this, EventArgs.Empty);
        }

        public void AssertCandidatesChange()
        {
            EventHandler h = CandidatesChangeAsserted;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public interface IDescriptorProxy : IFieldProxy
    {
        IDescriptor Value { get; set; }
        IDescriptor[] Candidates { get; }
        /// <summary>Writes free text typed by the user; false when the proxy takes no script.</summary>
        bool SetScript(string text);
    }

    public interface IDescriptorProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    public class DescriptorProxy : FieldProxy, IDescriptorProxy, IDescriptorProxyManip
    {
        public delegate void SetValueMethod(IDescriptor value);
        public delegate IDescriptor GetValueMethod();
        public delegate void SetScriptMethod(string text);
        public delegate string GetScriptMethod();
        public delegate IDescriptorSet EnumeratingMethod();

        private readonly SetValueMethod set;
        private readonly GetValueMethod get;
        private readonly SetScriptMethod setScript;
        private readonly EnumeratingMethod enumerate;

        public DescriptorProxy(SetValueMethod set, GetValueMethod get, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
        {
            this.set = set;
            this.get = get;
            this.setScript = setScript;
            this.enumerate = enumerate;
        }

        public IDescriptor Value
        {
            get { return get == null ? null : get(); }
            set { if (set != null) set(value); }
        }

        public bool SetScript(string text)
        {
            if (setScript == null) return false;
            setScript(text);
            return true;
        }

        public IDescriptor[] Candidates
        {
            get
            {
                IDescriptorSet s = enumerate == null ? null : enumerate();
                return s == null ? new IDescriptor[0] : s.ToArray();
            }
        }
    }

    public interface INumericProxy : IFieldProxy
    {
        IQualifiedDouble Value { get; set; }
        IQualifiedDouble[] Candidates { get; }
        /// <summary>The unit symbol shown after the value; "" for none.</summary>
        string Unit { get; }
    }

    public interface INumericProxyManip
    {
        void AssertValueChange();
    }

    public class NumericProxy : FieldProxy, INumericProxy, INumericProxyManip
    {
        public delegate void SetValueMethod(IQualifiedDouble value);
        public delegate IQualifiedDouble GetValueMethod();
        public delegate void SetScriptMethod(string text);
        public delegate string GetScriptMethod();
        public delegate IQualifiedDouble[] EnumeratingMethod();
        public delegate string GettingUnitMethod();

        private readonly SetValueMethod set;
        private readonly GetValueMethod get;
        private readonly EnumeratingMethod enumerate;
        private readonly GettingUnitMethod unit;

        public NumericProxy(SetValueMethod set, GetValueMethod get, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate, GettingUnitMethod unit)
        {
            this.set = set;
            this.get = get;
            this.enumerate = enumerate;
            this.unit = unit;
        }

        public IQualifiedDouble Value
        {
            get { return get == null ? null : get(); }
            set { if (set != null) set(value); }
        }

        public IQualifiedDouble[] Candidates
        {
            get { return (enumerate == null ? null : enumerate()) ?? new IQualifiedDouble[0]; }
        }

        public string Unit { get { return (unit == null ? null : unit()) ?? string.Empty; } }
    }

    public interface IStringReadProxy : IFieldProxy
    {
        string Value { get; }
    }

    public class StringReadProxy : FieldProxy, IStringReadProxy, IStringProxyManip
    {
        public delegate string GetValueMethod();

        private readonly GetValueMethod get;

        public StringReadProxy(GetValueMethod get) { this.get = get; }

        public string Value { get { return (get == null ? null : get()) ?? string.Empty; } }
    }

    public interface IStringProxy : IFieldProxy
    {
        string Value { get; set; }
        string[] Candidates { get; }
    }

    public interface IStringProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    public class StringProxy : FieldProxy, IStringProxy, IStringProxyManip
    {
        public delegate void SetValueMethod(string value);
        public delegate string GetValueMethod();
        public delegate void SetScriptMethod(string text);
        public delegate string GetScriptMethod();
        public delegate string[] EnumeratingMethod();

        private readonly SetValueMethod set;
        private readonly GetValueMethod get;
        private readonly EnumeratingMethod enumerate;

        public StringProxy(SetValueMethod set, GetValueMethod get, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
        {
            this.set = set;
            this.get = get;
            this.enumerate = enumerate;
        }

        public string Value
        {
            get { return get == null ? null : get(); }
            set { if (set != null) set(value); }
        }

        public string[] Candidates
        {
            get { return (enumerate == null ? null : enumerate()) ?? new string[0]; }
        }
    }
}
