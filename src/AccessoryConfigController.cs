/*
 * Binds an accessory's status LED choice to a pane's descriptor field. The constructor registers
 * the accessory, its LED switch set and each switch in that set as auto-references, then installs
 * a DescriptorProxy on the pane's field whose delegates read and write accessory.LedSwitch and
 * list accessory.LedSwitches. Each time the pane raises Exposed, the field is enabled only if at
 * least one switch exists, and the proxy is told that both the value and the candidates changed.
 */
using Nls = Agilent.BELDEREX.Nls;
using System;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile{
	public class AccessoryConfigController: MultiAutoRefHolder,IMessaging{
		private AgB1500A.Primitives.ServiceInterface.IAccessory accessory;
		private IAccessoryConfigPane gui;
		private IDescriptorFieldCoordinator statusLed;

		public AccessoryConfigController(IAccessoryConfigPane gui,AgB1500A.Primitives.ServiceInterface.IAccessory accessory): base(accessory){
			// Both arguments are required; either null throws ArgumentNullException with no
			// parameter name.
			if(accessory==null || gui==null){
				throw new ArgumentNullException();}

			this.accessory=accessory;
			base.AddAutoRef(accessory.LedSwitches);
			// ToArray takes a snapshot, so only the switches present now are registered.
			foreach(IDescriptor d in accessory.LedSwitches.ToArray()){
				base.AddAutoRef(d);}

			this.gui=gui;
			this.statusLed=gui.StatusLedCoordinator;
			this.statusLed.Proxy=new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetStatusLedValue),new DescriptorProxy.GetValueMethod(GetStatusLedValue),null,null,new DescriptorProxy.EnumeratingMethod(GetStatusLedCandidates));

			this.gui.Exposed+=new EventHandler(this.UpdateStatusLedSwitchOperability);}

		public void SetMessenger(IMessenger messenger){
			statusLed.Messenger=messenger;}
		
		private void SetStatusLedValue(IDescriptor dsc){
			accessory.LedSwitch=dsc;}
		private IDescriptor GetStatusLedValue(){
			return accessory.LedSwitch;}
		private IDescriptorSet GetStatusLedCandidates(){
			// Enumeration also resets enablement, so an empty set (Count 0) disables the field.
			statusLed.FieldEnabled=accessory.LedSwitches.Count>0;
			return accessory.LedSwitches;}

		private void UpdateStatusLedSwitchOperability(object sender, EventArgs args){
			statusLed.FieldEnabled=accessory.LedSwitches.Count>0;
			// The as-cast yields null for a proxy without IDescriptorProxyManip, and then nothing
			// is reasserted.
			IDescriptorProxyManip iManip=(statusLed.Proxy as IDescriptorProxyManip);
			if(iManip==null){
				return;}
			iManip.AssertValueChange();
			iManip.AssertCandidatesChange();}}}
