// Stand-in: the simulated B1505A SMU output setting limits (pending edits, applied values).
using System;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public class SimSmuOutputSettingLimits : ISmuOutputSettingLimitsControl
    {
        private const double MaxVoltage = 3000, MaxCurrent = 40;
        private readonly Action<string> log;
        private double appliedVoltage = MaxVoltage, appliedCurrent = MaxCurrent;
        private IQualifiedDouble voltage, current;

        public SimSmuOutputSettingLimits(Action<string> log)
        {
            this.log = log;
            Query();
        }

        public IQualifiedDouble VoltageSettingLimit { get { return voltage; } set { voltage = Check(value, MaxVoltage, "V"); } }
        public IQualifiedDouble[] VoltageSettingLimits { get { return SimDescriptors.Values(40, 200, 1500, MaxVoltage); } }
        public IQualifiedDouble CurrentSettingLimit { get { return current; } set { current = Check(value, MaxCurrent, "A"); } }
        public IQualifiedDouble[] CurrentSettingLimits { get { return SimDescriptors.Values(0.1, 1, 20, MaxCurrent); } }

        /// <summary>Reads the applied limits back into the pending values.</summary>
        public void Query()
        {
            voltage = new IntegralQualifiedDouble(appliedVoltage);
            current = new IntegralQualifiedDouble(appliedCurrent);
        }

        public void Apply()
        {
            appliedVoltage = voltage.Value;
            appliedCurrent = current.Value;
            log("SMU output setting limits: " + UnitPrefixConverter.ConvertToString(appliedVoltage, "V") + ", " + UnitPrefixConverter.ConvertToString(appliedCurrent, "A"));
        }

        private static IQualifiedDouble Check(IQualifiedDouble value, double max, string unit)
        {
            if (value == null || !(value.Value > 0) || value.Value > max)
                throw new NlsException("The limit must be above 0 " + unit + " and at most " + UnitPrefixConverter.ConvertToString(max, unit) + ".");
            return new IntegralQualifiedDouble(value.Value);
        }
    }
}
