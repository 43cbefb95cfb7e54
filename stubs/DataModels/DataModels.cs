// Stand-in: the framework's data model types (descriptors, descriptor sets, qualified doubles, units).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Agilent.BELDEREX.DataModels
{
    /// <summary>A named choice.</summary>
    public interface IDescriptor
    {
        string Name { get; }
    }

    /// <summary>An ordered set of choices.</summary>
    public interface IDescriptorSet
    {
        int Count { get; }
        IDescriptor[] ToArray();
    }

    /// <summary>A plain descriptor; subclasses set the name.</summary>
    public class Descriptor : IDescriptor
    {
        private string name;

        public Descriptor() : this(string.Empty) { }

        public Descriptor(string name) { this.name = name ?? string.Empty; }

        public virtual string Name { get { return name; } protected set { name = value ?? string.Empty; } }

        public override string ToString() { return Name; }
    }

    public class DescriptorSetBase : IDescriptorSet
    {
        protected readonly List<IDescriptor> items = new List<IDescriptor>();

        public int Count { get { return items.Count; } }

        public IDescriptor this[int i] { get { return items[i]; } }

        public IDescriptor[] ToArray() { return items.ToArray(); }

        public int IndexOf(IDescriptor d) { return items.IndexOf(d); }
    }

    public class DescriptorSet : DescriptorSetBase
    {
        public DescriptorSet() { }

        public DescriptorSet(IEnumerable<IDescriptor> descriptors) { items.AddRange(descriptors); }

        public void Add(IDescriptor d) { items.Add(d); }
    }

    /// <summary>Whether a value is valid, and why not.</summary>
    public interface IValidity
    {
        bool Valid { get; }
        string Description { get; }
    }

    public interface IQualifiedDouble : ICloneable
    {
        double Value { get; set; }
        IValidity Validity { get; }
    }

    /// <summary>A double with a validity and an optional unit.</summary>
    public class IntegralQualifiedDouble : IQualifiedDouble, IValidity
    {
        public IntegralQualifiedDouble() : this(0) { }

        public IntegralQualifiedDouble(double value) { Value = value; Description = string.Empty; }

        public double Value { get; set; }

        /// <summary>Empty when valid, else why not (e.g. "Out of Limit").</summary>
        public string Description { get; set; }

        public bool Valid { get { return string.IsNullOrEmpty(Description); } }

        public IValidity Validity { get { return this; } }

        public object Clone() { return MemberwiseClone(); }

        public override string ToString() { return Value.ToString("G6", CultureInfo.InvariantCulture); }
    }

    /// <summary>A physical unit; ToString gives its symbol.</summary>
    public sealed class PhysicalUnit
    {
        public static readonly PhysicalUnit Voltage = new PhysicalUnit("V");
        public static readonly PhysicalUnit Current = new PhysicalUnit("A");

        private readonly string symbol;

        private PhysicalUnit(string symbol) { this.symbol = symbol; }

        public override string ToString() { return symbol; }
    }

    /// <summary>Writes and reads values with SI prefixes, e.g. "100 mA".</summary>
    public static class UnitPrefixConverter
    {
        private const string Prefixes = "fpnum kMG";

        /// <summary>The value and its prefix, ready for a unit symbol: "100 m" (+ "A").</summary>
        public static string ConvertToString(IQualifiedDouble qd)
        {
            return qd == null ? string.Empty : ConvertToString(qd.Value, null) + (Prefix(qd.Value) == 0 ? " " : string.Empty);
        }

        private static int Prefix(double value)
        {
            double a = Math.Abs(value);
            if (a == 0 || double.IsNaN(a) || double.IsInfinity(a)) return 0;
            return Math.Max(-5, Math.Min(3, (int)Math.Floor(Math.Log10(a) / 3)));
        }

        public static string ConvertToString(double value, string unit)
        {
            int exp = Prefix(value);
            double m = Math.Round(value / Math.Pow(1000, exp), 6);
            string prefix = exp == 0 ? string.Empty : Prefixes[exp + 5].ToString();
            string text = m.ToString("0.######", CultureInfo.InvariantCulture);
            string suffix = (prefix + (unit ?? string.Empty));
            return suffix.Length == 0 ? text : text + " " + suffix;
        }

        /// <summary>Reads "100m", "100 mA", "1e-3" or "0.1 A"; the unit symbol is optional.</summary>
        public static bool TryParse(string text, string unit, out double value)
        {
            value = 0;
            string s = (text ?? string.Empty).Trim();
            if (!string.IsNullOrEmpty(unit) && s.EndsWith(unit, StringComparison.Ordinal))
                s = s.Substring(0, s.Length - unit.Length).TrimEnd();
            double factor = 1;
            if (s.Length > 1)
            {
                int p = Prefixes.IndexOf(s[s.Length - 1]);
                if (p >= 0 && s[s.Length - 1] != ' ')
                {
                    factor = Math.Pow(1000, p - 5);
                    s = s.Substring(0, s.Length - 1).TrimEnd();
                }
            }
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return false;
            value *= factor;
            return true;
        }
    }
}
