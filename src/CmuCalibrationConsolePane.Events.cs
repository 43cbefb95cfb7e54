/*
 * Declares the two events the pane raises for clicks on its measure button and its apply check
 * box. Each handler receives the clicked control as sender and the original EventArgs.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile {
	public partial class CmuCalibrationConsolePane : System.Windows.Forms.UserControl {
		public event EventHandler ClickedOperateButton;
		public event EventHandler ClickedCb;
	}
}
