/*
 * Coordinates an N1258A selector-set control, its first selector and a pane. The constructor
 * requires the control, the pane, Selectors and Selectors[0], and builds two proxies: one for the
 * auto-detection setting and one for the selector fields, which gets the shared messenger. It
 * wires the pane's visibility, apply and diagnosis events, and wraps the control's StateChanged
 * and CommunicationErrorOccurred in AsyncEvent instances. Every refresh goes through RefreshUI,
 * which is marshalled onto the pane's thread when needed.
 */
using Agilent.BELDEREX; 
using Nls = Agilent.BELDEREX.Nls;
using System;
using System.Windows.Forms;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile{
	public class AgN1258ASelectorController: MultiAutoRefHolder,IMessaging,IItemizing{	
		private const string passStatus="PASS";
		private const string failStatus="FAIL";

		private AgB1500A.Functions.ServiceInterface.IAgN1258ASelectorSetControl control;
		private AgB1500A.Primitives.ServiceInterface.IAgN1258ASelector selector;
		private IAgN1258ASelectorPane gui;
		private AgN1258ASelectorSetControlProxy controlProxy;
		private IMessenger messenger;
		private AgN1258ASelectorProxy selectorProxy;
		private AsyncEvent stateChanged;
		private AsyncEvent comErrorOccurred;
		/// <summary>
		/// Holds the Operable value seen on the previous RefreshUI; it starts true, so the first
		/// refresh touches Enabled only if the control is inoperable.
		/// </summary>
		private bool operable=true;
		public event EventHandler CommunicationErrorOccurred{
			add{
				onComErrorOccurred+=value;}
			remove{
				onComErrorOccurred-=value;}}
		/// <summary>
		/// The empty initial handler lets OnComErrorOccurred raise the event with no null check;
		/// the public event only forwards add and remove.
		/// </summary>
		private event EventHandler onComErrorOccurred=delegate{};

		public AgN1258ASelectorController(IAgN1258ASelectorPane gui,AgB1500A.Functions.ServiceInterface.IAgN1258ASelectorSetControl control): base(control){
			Throw.ForNullArgs(control,gui);
			Throw.ForNull(control.Selectors);
			Throw.ForNull(control.Selectors[0]);
			
			this.control=control;
			// Only the first selector is wrapped and shown.
			base.AddAutoRef(this.selector=control.Selectors[0]);
			
			this.gui=gui;
			gui.VisibleChanged+=new EventHandler(OnVisibleChanged);
			gui.SelectorSetControlUI.ModificationApplied+=new EventHandler(OnModificationApplied);
			gui.SelectorUI.DiagnosisStarted+=new EventHandler(StartDiagnosis);

			// A default messenger is used until SetMessenger supplies a non-null one, which is
			// also passed to the selector proxy.
			messenger=new DefaultMessenger();
			controlProxy=new AgN1258ASelectorSetControlProxy(this.control,gui.SelectorSetControlUI);
			selectorProxy=new AgN1258ASelectorProxy(selector,gui.SelectorUI);
			selectorProxy.SetMessenger(messenger);
			
			stateChanged=new AsyncEvent(control.StateChanged);
			stateChanged.Asserted+=new EventHandler(OnStateChangedAsserted);
			comErrorOccurred=new AsyncEvent(control.CommunicationErrorOccurred);
			comErrorOccurred.Asserted+=new EventHandler(OnComErrorOccurred);}
		
		public void SetMessenger(IMessenger messenger){
			if(messenger!=null){	
				this.messenger=messenger;
				this.selectorProxy.SetMessenger(this.messenger);}}
		 
		public void SetItemizer(IItemizer itemizer){
			if(itemizer!=null){
				this.selectorProxy.SetItemizer(itemizer);}}
		
		public void Refresh(){
			RefreshUI();}

		private void RefreshUI(){	
			// An inoperable control disables the pane; once operable again it re-enables only a
			// pane it disabled itself, so a pane disabled elsewhere stays disabled.
			bool operable=control.Operable;
			if(!operable||!this.operable){
				this.gui.Enabled=operable;}
			this.operable=operable;						
			controlProxy.Refresh();			
			selectorProxy.Refresh();}	
		
		private void OnVisibleChanged(object sender, EventArgs args){
			RefreshUI();}


		private void OnModificationApplied(object sender, EventArgs args){
			try{
				// RefreshUI runs afterwards whether Run succeeds or throws one of the three caught
				// types; any other exception propagates and skips the refresh.
				control.Run();}
			catch(Nls.NlsException e){
				messenger.Notify(e);}
			catch(ApplicationException e){					
				messenger.Notify(e);}
			catch(SystemException e){					
				messenger.Notify(e);}
			this.RefreshUI();}
		
		private void StartDiagnosis(object sender, EventArgs args){
			// The pane event only arms the prompter with the parameterless overload as its
			// diagnostic method and shows the relay-test prompt; the test itself runs through that
			// MethodInvoker.
			this.gui.SelectorUI.DiagPrompter.SetDiagMethod(new MethodInvoker(StartDiagnosis),true);
			this.gui.SelectorUI.DiagPrompter.Prompt(ProfileMessageCatalog.GetString("AgN1258ASelectorRelayTestTitle"),ProfileMessageCatalog.GetString("AgN1258ASelectorRelayTestInstruction"));}
		
		private void StartDiagnosis(){
			// The wait cursor is restored in finally; Diagnose's result is shown as PASS or FAIL,
			// and only NlsException is reported.
			Cursor.Current=Cursors.WaitCursor;
			try{
				gui.SelectorUI.Diagnosis=selector.Diagnose()?passStatus:failStatus;}
			catch(Nls.NlsException e){
				messenger.Notify(e);}
			finally{
				Cursor.Current=Cursors.Default;}}
		
		private void OnStateChangedAsserted(object sender, EventArgs args){
			// If the event arrives off the pane's thread, Invoke runs RefreshUI on that thread and
			// waits for it.
			if(this.gui.Control.InvokeRequired){
				this.gui.Control.Invoke(new MethodInvoker(RefreshUI));
				return;}
			this.RefreshUI();}

		private void OnComErrorOccurred(object sender, EventArgs args){
			// Re-raises the error with this controller as the sender.
			onComErrorOccurred(this,EventArgs.Empty);}}}
