/*
 * Hosts the selector UI and the set-control UI built by InitializeComponent. It exposes them
 * through IAgN1258ASelectorPane, together with itself as the Control that controllers use for
 * thread checks.
 */
using Nls = Agilent.BELDEREX.Nls;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;

namespace Agilent.BELDEREX.Profile{
	public partial class AgN1258ASelectorPane: TitledParamEditPane,IAgN1258ASelectorPane{
	
		public AgN1258ASelectorPane(){
			this.InitializeComponent();}

		public IAgN1258ASelectorUI SelectorUI{
			get{
				return this.agN1258ASelectorUI;}}

		public IAgN1258ASelectorSetControlUI SelectorSetControlUI{
			get{
				return this.agN1258ASelectorSetControlUI;}}	
		
		public Control Control{
			get{
				return this;}}}}
