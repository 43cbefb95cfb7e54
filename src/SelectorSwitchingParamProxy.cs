/*
 * Adapts one ISelectorSwitchingItem to the proxies that editor fields bind to: a read-only name,
 * plus unit and switching descriptors with their candidate sets. Each sub-proxy is created on the
 * first read of its property and then reused. Each one wraps private delegates that read or write
 * the item directly, so no value is cached here. UpdateValues asserts value and candidate changes
 * so that bound fields re-read from the item.
 */
using System;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    public class SelectorSwitchingParamProxy : ParamProxy
    {
        /// <summary>
        /// The single source for every getter, setter and enumerating delegate below; it is also
        /// passed to the base constructor.
        /// </summary>
        private ISelectorSwitchingItem item;
        private int index;

        #region Constructor/Dispose
        public SelectorSwitchingParamProxy(int index, ISelectorSwitchingItem item)
            : base(item)
        {
            this.item = item;
            this.index = index;
            // Lazy instantiation
            nameProxy = null;
            unitProxy = null;
            switchingProxy = null;
        }
        #endregion
        #region Implemented
        /// <summary>
        /// Hides the base UpdateValues rather than overriding it, so it runs only when called
        /// through this type. It reads the sub-proxies through their properties, so any of the
        /// three not yet read is created first.
        /// </summary>
        new public void UpdateValues()
        {
            ((IStringProxyManip)NameProxy).AssertValueChange();
            ((IDescriptorProxyManip)UnitProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)UnitProxy).AssertValueChange();
            ((IDescriptorProxyManip)SwitchingProxy).AssertCandidatesChange();
            ((IDescriptorProxyManip)SwitchingProxy).AssertValueChange();
        }
        private IStringReadProxy nameProxy;
        public IStringReadProxy NameProxy
        {
            get
            {
                if ( nameProxy == null )
                {
                    // Only a getter is supplied, so the name can be shown but not edited.
                    nameProxy = new StringReadProxy(
                        new StringReadProxy.GetValueMethod(GetNameValue));
                }
                return nameProxy;
            }
        }
        private string GetNameValue()
        {
            // Adds a colon for label display, so a name of "Vg" is shown as "Vg:".
            return item.Name + ":";
        }
        private IDescriptorProxy unitProxy;
        public IDescriptorProxy UnitProxy
        {
            get
            {
                if ( unitProxy == null )
                {
                    // The setter, getter and enumerating delegates all act on the item's Unit and
                    // Units.
                    unitProxy = new DescriptorProxy(
                        new DescriptorProxy.SetValueMethod(SetUnitValue),
                        new DescriptorProxy.GetValueMethod(GetUnitValue),
                        null,
                        null,
                        new DescriptorProxy.EnumeratingMethod(this.EnumUnit)
                        );
                }
                return unitProxy;
            }
        }
        private void SetUnitValue(IDescriptor dsc)
        {
            // Writes straight to the item and raises nothing here, so bound fields see the change
            // only through an assertion such as UpdateValues.
            item.Unit = dsc;
        }
        private IDescriptor GetUnitValue()
        {
            return item.Unit;
        }
        private IDescriptorSet EnumUnit()
        {
            // The set is read on each enumeration rather than stored, so a changed Units set
            // appears after AssertCandidatesChange.
            return item.Units;
        }
        private IDescriptorProxy switchingProxy;
        public IDescriptorProxy SwitchingProxy
        {
            get
            {
                if ( switchingProxy == null )
                {
                    // Same pattern as UnitProxy, but bound to the item's SelectorSwitching value
                    // and SelectorSwitchings candidates.
                    switchingProxy = new DescriptorProxy(
                        new DescriptorProxy.SetValueMethod(SetSwitchingValue),
                        new DescriptorProxy.GetValueMethod(GetSwitchingValue),
                        null,
                        null,
                        new DescriptorProxy.EnumeratingMethod(EnumSwitching)
                        );
                }
                return switchingProxy;
            }
        }
        private void SetSwitchingValue(IDescriptor dsc)
        {
            item.SelectorSwitching = dsc;
        }
        private IDescriptor GetSwitchingValue()
        {
            return item.SelectorSwitching;
        }
        private IDescriptorSet EnumSwitching()
        {
            return item.SelectorSwitchings;
        }

        #endregion
    }
}
