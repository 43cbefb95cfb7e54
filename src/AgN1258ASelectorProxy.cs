/*
 * Mirrors one N1258A selector in its UI. The constructor copies the selector's Enabled, Status,
 * Diagnosable and HV SMU series resistor flags into the UI. It installs a DescriptorProxy on each
 * of four fields, Output and the HV, HC and HP SMU inputs, that reads and writes the matching
 * selector property and its candidate set. Each field setter writes the selector, copies
 * selector.Enabled back to the UI and makes the other three fields re-read their values. UI enable
 * changes and resistor switches flow back into the selector.
 */
using Nls = Agilent.BELDEREX.Nls;
using System;
using System.Windows.Forms;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile{
	public class AgN1258ASelectorProxy: ParamProxy,IMessaging,IItemizing{		
		private AgB1500A.Primitives.ServiceInterface.IAgN1258ASelector selector;
		private IAgN1258ASelectorUI gui;
		
		public AgN1258ASelectorProxy (AgB1500A.Primitives.ServiceInterface.IAgN1258ASelector selector,IAgN1258ASelectorUI gui): base(selector){						
			Throw.ForNullArgs(selector,gui);
			this.selector=selector;
			this.gui=gui;

			// This is the initial snapshot; Refresh repeats the same four copies later.
			this.gui.Enabled=this.selector.Enabled;
			this.gui.Status=this.selector.Status;
			this.gui.Diagnosable=selector.Diagnosable;
			this.gui.HvSmuSeriesResistorEnabled=selector.HvSmuSeriesResistorEnabled;
																											
			this.gui.Output.Proxy=new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetOutputValue),new DescriptorProxy.GetValueMethod(GetOutputValue),null,null,new DescriptorProxy.EnumeratingMethod(GetOutputValues));
			this.gui.HvSmuInput.Proxy=new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetHvSmuInputValue),new DescriptorProxy.GetValueMethod(GetHvSmuInputValue),null,null,new DescriptorProxy.EnumeratingMethod(GetHvSmuInputValues));
			this.gui.HcSmuInput.Proxy=new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetHcSmuInputValue),new DescriptorProxy.GetValueMethod(GetHcSmuInputValue),null,null,new DescriptorProxy.EnumeratingMethod(GetHcSmuInputValues));
			this.gui.HpSmuInput.Proxy=new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetHpSmuInputValue),new DescriptorProxy.GetValueMethod(GetHpSmuInputValue),null,null,new DescriptorProxy.EnumeratingMethod(GetHpSmuInputValues));			

			this.gui.EnabledChanged+=new EventHandler(OnGuiEnabledChanged);
			// The anonymous handler ignores its arguments and copies the UI's resistor flag into
			// the selector.
			this.gui.HvSmuSeriesResistorSwitched+=new EventHandler(delegate{SwitchHvSmuSeriesResistor();});}

		/// <summary>
		/// A null messenger is ignored, leaving each field's previous messenger.
		/// </summary>
		public void SetMessenger(IMessenger messenger){
			if(messenger!=null){
				gui.Output.Messenger=messenger;
				gui.HvSmuInput.Messenger=messenger;
				gui.HcSmuInput.Messenger=messenger;
				gui.HpSmuInput.Messenger=messenger;}}							

		/// <summary>
		/// A null itemizer is likewise ignored.
		/// </summary>
		public void SetItemizer(IItemizer itemizer){
			if(itemizer!=null){
				gui.Output.Itemizer=itemizer;
				gui.HvSmuInput.Itemizer=itemizer;
				gui.HcSmuInput.Itemizer=itemizer;
				gui.HpSmuInput.Itemizer=itemizer;}}

		public void Refresh(){
			// If assigning Enabled raises EnabledChanged, OnGuiEnabledChanged writes the same
			// value back to the selector.
			gui.Enabled=selector.Enabled;
			gui.Status=selector.Status;
			gui.Diagnosable=selector.Diagnosable;
			gui.HvSmuSeriesResistorEnabled=selector.HvSmuSeriesResistorEnabled;
			// All four fields are reasserted here, including Output's candidate list.
			RefreshFields(true,true,true,true);}												

		private void SwitchHvSmuSeriesResistor(){
			selector.HvSmuSeriesResistorEnabled=gui.HvSmuSeriesResistorEnabled;}

		private void SetOutputValue(IDescriptor value){
			selector.Output=value;									
			gui.Enabled=selector.Enabled;
			// The field just set is skipped. For example, picking an Output passes
			// (false,true,true,true), so only the HV, HC and HP inputs re-read.
			RefreshFields(false,true,true,true);}
		
		private IDescriptor GetOutputValue(){
			return selector.Output;}

		private IDescriptorSet GetOutputValues(){
			return selector.Outputs;}
		
		private void SetHvSmuInputValue(IDescriptor value){
			selector.HvSmuInput=value;
			gui.Enabled=selector.Enabled;
			RefreshFields(true,false,true,true);}
		
		private IDescriptor GetHvSmuInputValue(){
			return selector.HvSmuInput;}

		private IDescriptorSet GetHvSmuInputValues(){
			return selector.HvSmuInputs;}

		private void SetHcSmuInputValue(IDescriptor value){
			selector.HcSmuInput=value;		
			gui.Enabled=selector.Enabled;
			RefreshFields(true,true,false,true);}
		
		private IDescriptor GetHcSmuInputValue(){
			return selector.HcSmuInput;}

		private IDescriptorSet GetHcSmuInputValues(){
			return selector.HcSmuInputs;}
		
		private void SetHpSmuInputValue(IDescriptor value){
			selector.HpSmuInput=value;														
			gui.Enabled=selector.Enabled;		
			RefreshFields(true,true,true,false);}
		
		private IDescriptor GetHpSmuInputValue(){
			return selector.HpSmuInput;}

		private IDescriptorSet GetHpSmuInputValues(){
			return selector.HpSmuInputs;}
		
		/// <summary>
		/// Only Output has its candidate list reasserted; the inputs reassert their value alone.
		/// The direct casts throw if a field's proxy lacks IDescriptorProxyManip.
		/// </summary>
		private void RefreshFields(bool output,bool hvSmuInput,bool hcSmuInput,bool hpSmuInput){
			if(output){
				UpdateComboBoxSelectedTextOfOutputField();}
			if(hvSmuInput){
				((IDescriptorProxyManip)gui.HvSmuInput.Proxy).AssertValueChange();}
			if(hcSmuInput){
				((IDescriptorProxyManip)gui.HcSmuInput.Proxy).AssertValueChange();}
			if(hpSmuInput){
				((IDescriptorProxyManip)gui.HpSmuInput.Proxy).AssertValueChange();}}

		private void UpdateComboBoxSelectedTextOfOutputField(){
			((IDescriptorProxyManip)gui.Output.Proxy).AssertCandidatesChange();
			((IDescriptorProxyManip)gui.Output.Proxy).AssertValueChange();}
		
		/// <summary>
		/// Carries a UI enable change into the selector, the reverse of the copies in Refresh and
		/// in the setters.
		/// </summary>
		private void OnGuiEnabledChanged(object sender, EventArgs e){
			this.selector.Enabled=this.gui.Enabled;}}}
