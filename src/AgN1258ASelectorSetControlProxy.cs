/*
 * Keeps a selector-set control's auto-detection flag in step with its UI. The constructor copies
 * the control's value into the UI and writes later UI changes back, while Refresh also copies
 * AutoDetectionApplicable.
 */
using Nls = Agilent.BELDEREX.Nls;
using System;
using System.Windows.Forms;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile{
	public class AgN1258ASelectorSetControlProxy: ParamProxy{
		private AgB1500A.Functions.ServiceInterface.IAgN1258ASelectorSetControl control;
		private IAgN1258ASelectorSetControlUI gui;

		public AgN1258ASelectorSetControlProxy(AgB1500A.Functions.ServiceInterface.IAgN1258ASelectorSetControl control,IAgN1258ASelectorSetControlUI gui): base(control){
			Throw.ForNullArgs(control,gui);
			
			this.control=control;
			this.gui=gui;
			
			// AutoDetectionApplicable is not copied here, so the UI keeps its own initial value
			// until the first Refresh.
			this.gui.AutoDetection=this.control.AutoDetection;	
			this.gui.AutoDetectionChanged+=new EventHandler(OnGuiAutoDetectionChanged);}

		public void Refresh(){
			this.gui.AutoDetectionApplicable=control.AutoDetectionApplicable;
			// Applicability is set before the value on each refresh.
			this.gui.AutoDetection=this.control.AutoDetection;}

		private void OnGuiAutoDetectionChanged(object sender, EventArgs e){
			this.control.AutoDetection=this.gui.AutoDetection;}}}
