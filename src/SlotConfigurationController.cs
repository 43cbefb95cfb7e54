/*
 * Runs a slot self-test and recovery panel by wiring the UI's button and check-box events to an
 * IUnitDiagnosis. It keeps each slot's check state in checkBoxStatus and enables buttons from that
 * state and from whether diagnosis is running. Results arrive through AsyncEvent wrappers.
 * ResultUpdated rebuilds the slot list and reports errors. StateChanged rearranges the buttons and
 * raises DoChangeStateUnderProcess or DoChangeStateOutOfProcess. The constructor subscribes the
 * events, sizes checkBoxStatus and creates the wrappers before Initialize fills the list.
 * Initialize disables the whole UI if the instrument reports it is offline.
 */
using System;

using System.Windows.Forms;
using System.Collections.Generic;

using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Bus.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
	public class SlotConfigurationController : Agilent.BELDEREX.InterOpModels.SingleAutoRefHolder
		, IMessaging
	{
		private ISlotConfigurationCoordinatorUI configUI;
		private IUnitDiagnosis unitDiagnosis;

		/// <summary>
		/// One flag per diagnosis unit, indexed in the same order as the slot list and
		/// unitDiagnosis; only check-box clicks change it after construction.
		/// </summary>
		private bool[] checkBoxStatus;

		public event EventHandler DoChangeStateUnderProcess;
		public event EventHandler DoChangeStateOutOfProcess;

		/// <summary>
		/// These wrap the unit's ResultUpdated and StateChanged events; Dispose releases both.
		/// </summary>
		private AsyncEvent eventResultUpdated;
		private AsyncEvent eventAllTestDone;

		IMessenger messenger;
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

		public SlotConfigurationController(ISlotConfigurationCoordinatorUI argConfigUI, IUnitDiagnosis argConfig)
			: base(argConfig)
		{
			// Only the UI is checked here; a null argConfig fails later, at the latest when
			// initCheckBoxStatus reads Count.
			if (argConfigUI == null)
			{
				throw new ArgumentException("Insufficient environment for creating Slot Configuration", "argConfigUI");
			}

			configUI = argConfigUI;

			configUI.DoSelfTest += new SlotConfigurationEventHandler(clickSelfTest);
			configUI.RecoverModule += new SlotConfigurationEventHandler(clickRecoverModule);
			configUI.DoAbort += new SlotConfigurationEventHandler(clickAbort);

			configUI.DoCheckBoxClicked += new ItemCheckEventHandler(clickCheckBox);

			// Starts idle, with abort off and the slot list usable; Initialize sets the remaining
			// buttons from the check state.
			configUI.AbortButtonEnable = false;
			configUI.ListViewSlotsSwitch = true;

			unitDiagnosis = argConfig;
			// Must run before Initialize, because ArrangeButtonsByCheckBox indexes checkBoxStatus.
			initCheckBoxStatus();

			eventResultUpdated = new AsyncEvent(unitDiagnosis.ResultUpdated );
			eventResultUpdated.Asserted += (s, e) => { this.oneItemStatusChanged(s, e); };

			eventAllTestDone = new AsyncEvent(unitDiagnosis.StateChanged );
			eventAllTestDone.Asserted += (s, e) => { this.allItemStatusChanged(s, e); };


			// This default messenger shows dialogs over the UI, and SetMessenger can replace it
			// later. The cast requires configUI to be a Control.
			messenger = new MessageDialog((Control)this.configUI);
			Initialize();
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.eventResultUpdated != null )
				{
					this.eventResultUpdated.Dispose();
					this.eventResultUpdated = null;
				}
				if ( this.eventAllTestDone != null )
				{
					this.eventAllTestDone.Dispose();
					this.eventAllTestDone = null;
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Initializing step of this module.
		///  - Refreshes the slot list
		///  - Disables the UI when the instrument is offline
		/// </summary>
		private void Initialize()
		{
			Refresh();
			ArrangeButtonsByCheckBox();
			try 
			{
				// Used as a probe: only OfflineOperationException is caught, and any other
				// exception propagates out of the constructor.
				unitDiagnosis.ThrowRuntimeException();
			}
			catch (OfflineOperationException)
			{
				configUI.Enabled = false;
			}

		}

		private void Refresh()
		{
			if (configUI == null)
			{
				return;
			}
			// Slot list refresh
			configUI.Slots.Clear();
			configUI.Slots.AddItems(unitDiagnosis);
		}


		private void clickSelfTest(object sender, SlotConfigurationEventArgs e)
		{
			doSelfTest(e);
		}
		private void clickRecoverModule(object sender, SlotConfigurationEventArgs e)
		{
			doRecoverModule(e);
		}
		private void clickAbort(object sender, SlotConfigurationEventArgs e)
		{
			doAbort();
		}
		private void clickCheckBox(object sender, ItemCheckEventArgs e)
		{
			switch (e.NewValue)
			{
				case CheckState.Checked :
					// e.Index indexes checkBoxStatus directly, so the list's item order must match
					// unitDiagnosis.
					checkBoxStatus[e.Index] = true;
					break;
				case CheckState.Unchecked :
					checkBoxStatus[e.Index] = false;
					break;
				// There is no 'Indeterminate' situation.
				case CheckState.Indeterminate:
					break;
			}
			// During a run the change is only recorded; ArrangeButtons applies it when
			// StateChanged reports the end of the run.
			if (!unitDiagnosis.Diagnosing)
			{
				this.ArrangeButtonsByCheckBox();
			}

		}

		private void doSelfTest(SlotConfigurationEventArgs e)
		{
			// Starting again during a run only shows a notice and changes nothing.
			if (unitDiagnosis.Diagnosing)
			{
                new MessageDialog().Notify("Now, under the self test. Click later.");
                return;
			}
			// Copies each target's Enable flag onto its unit, so e.Targets needs at least
			// unitDiagnosis.Count entries.
			for (int i = 0; i < unitDiagnosis.Count; i++)
			{
				unitDiagnosis[i].Enabled = e.Targets[i].Enable;
			}
			try
			{
				unitDiagnosis.Diagnose();
			}
			catch (NlsException ex)
			{
				messenger.Notify( ex );
			}

		}

		private void oneItemStatusChanged(object sender, EventArgs args)
		{
			// The whole slot list is cleared and refilled on every result update.
			this.Refresh();
			try
			{
				// Any stored runtime error surfaces here as an exception and is reported through
				// the messenger.
				unitDiagnosis.ThrowRuntimeException();
			}
			catch (NlsException ex)
			{
                messenger.Notify( ex );
			}
		}

		private void allItemStatusChanged(object sender, EventArgs args)
		{
			this.ArrangeButtons();
		}

		private void ArrangeButtons()
		{
			if (unitDiagnosis.Diagnosing)
			{
				// while the self test is running
				configUI.SelfTestButtonEnable
					= configUI.RecoverButtonEnable
					= configUI.ListViewSlotsSwitch
					= configUI.SelectAllButtonEnable
					= configUI.DeselectAllButtonEnable
					= configUI.RecoverButtonEnable
					= false;
				// While diagnosing, Abort is the only control this method enables.
				configUI.AbortButtonEnable = true;
				if (DoChangeStateUnderProcess != null)
				{
					DoChangeStateUnderProcess(this, new EventArgs());
				}
			}
			else
			{
				configUI.AbortButtonEnable = false;
				configUI.ListViewSlotsSwitch = true;
				this.ArrangeButtonsByCheckBox();
				if (DoChangeStateOutOfProcess != null)
				{
					DoChangeStateOutOfProcess(this, new EventArgs());
				}
			}
		}

		private void ArrangeButtonsByCheckBox()
		{
			bool unavailableUnit = false;
			int cCheckedItems = this.numOfCheckedItems(out unavailableUnit);
			// For example, with 4 units and 2 checked, Select All, Self Test and Deselect All are
			// all enabled. With all 4 checked, Select All is off. With none checked, only Select
			// All is on.
			configUI.SelectAllButtonEnable = (cCheckedItems < unitDiagnosis.Count);
			configUI.SelfTestButtonEnable
				= configUI.DeselectAllButtonEnable = (cCheckedItems > 0);
			// Recover is enabled only when some checked unit is TargetUnavailable; unchecked
			// unavailable units do not count.
			configUI.RecoverButtonEnable = unavailableUnit;
		}

		private void doRecoverModule(SlotConfigurationEventArgs e)
		{
			if (unitDiagnosis.Diagnosing)
			{
                new MessageDialog().Notify("Under self test now. do later.");
				return;
			}
			for (int i = 0; i < unitDiagnosis.Count; i++)
			{
				unitDiagnosis[i].Enabled = e.Targets[i].Enable;
			}
			unitDiagnosis.Recover();
		}

		private void doAbort()
		{
			if (unitDiagnosis.Diagnosing)
			{
				// Abort is disabled at once, and ArrangeButtons keeps it off when StateChanged
				// reports that diagnosis has ended; outside a run this method does nothing.
				configUI.AbortButtonEnable = false;
				unitDiagnosis.Abort();
			}
		}

		private void initCheckBoxStatus()
		{
			// Sized from Count at construction, and every slot starts checked.
			checkBoxStatus = new bool[unitDiagnosis.Count];
			for (int i = 0; i < unitDiagnosis.Count; i++)
				checkBoxStatus[i] = true;
		}

		private int numOfCheckedItems( out bool existUnavailableUnit )
		{
			existUnavailableUnit = false;
			int count = 0;
			for (int i = 0; i < unitDiagnosis.Count; i++)
			{
				// Unchecked slots are skipped entirely, so they affect neither the count nor
				// existUnavailableUnit.
				if (checkBoxStatus[i])
				{
					count++;
					if (unitDiagnosis[i].TargetUnavailable)
					{
						existUnavailableUnit = true;
					}
				}
			}
			return count;
		}
	}
}
