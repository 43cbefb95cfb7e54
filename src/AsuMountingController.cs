namespace Agilent.BELDEREX.Profile
{
	using System;
	using Agilent.BELDEREX.InterOpModels;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
	using Agilent.BELDEREX.Nls;

	/// <summary>
	/// Provides the coordinating functions between the model of configure ASU setting
	/// and  <see cref="AsuSwitchingCollection"/>.
	/// </summary>
	public class AsuMountingController
		: SingleAutoRefHolder,  IMessaging
	{

		IAsuMountingPane configUI;
		IAsuMounting asuMounting;
		/// <summary>
		/// Index of the selected ASU in the list, or -1 when none is selected; every accessor
		/// checks this before indexing asuMounting.
		/// </summary>
		int currentSelected = -1;

		/// <summary>
		/// Initializes an instance of <see cref="AsuMountingController"/> to control a <see cref="IAsuMounting"/> from  <see cref="AsuSwitchingCollection"/>.
		/// </summary>
		/// <param name="argAsuUI"> A <see cref="IAsuMountingPane"/> to be controlled by this.</param>
		/// <param name="argConfig"> A <see cref="IAsuMounting"/> to receive controls from this.</param>
		public AsuMountingController(IAsuMountingPane argAsuUI, IAsuMounting argConfig): base(argConfig)
		{
			// Only the pane is checked here; argConfig goes to the base class.
			if(argAsuUI==null)
			{
				throw new ArgumentException("Insufficient environment for creating Slot Configuration", "argAsuUI");
			}

			this.asuMounting = argConfig;
			this.configUI = argAsuUI;

			// Both UI events are subscribed before the first Refresh, so changes made during setup
			// are not missed.
			this.configUI.AsuSwitchingChanged += new AsuMountingEventHandler(this.asuSwitchingChanged);
			this.configUI.ListViewSelectedIndexChanged += new AsuMountingEventHandler(this.listIndexChanged);

			// The proxy is set before the list is filled, so the switch control can already read
			// values through it.
			this.SetProxy();
			this.Refresh();
		}

		/// <summary>
		/// Set the event when DoChangeStateUnderProcess.
		/// When one button on the screen has been selected, assert this event.
		/// </summary>
		public event EventHandler DoChangeStateUnderProcess;	//  When one button has been selected, assert this event.



		/// <summary>
		/// Set the event when DoChangeStateOutOfProcess.
		/// </summary>
		public event EventHandler DoChangeStateOutOfProcess;
		/// <summary>
		/// Sets the specified instance of <see cref="IMessenger"/> interface as the default messaging service.
		/// </summary>
		/// <param name="messenger">An <see cref="IMessenger"/> object passed for specifying the default messaging service.</param>
		public void SetMessenger(IMessenger messenger)
		{
			// The messenger goes to the switch control, which shows its own messages.
			this.configUI.AsuSwitch.Messenger = messenger;
		}

		private void Refresh()
		{
			if(this.configUI == null)
			{
				return;
			}
			// The pane is filled from the full mounting model again on every change.
			this.configUI.AddItems(this.asuMounting);
		}

		/// <summary>
		/// Calls in case that the AsuMount set has been changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Event argument for AsuMounting.</param>
		private void asuSwitchingChanged(object sender, AsuMountingEventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// Called on changing index of ShowSetList.
		/// Mounting check box is set as enabled or disabled, according to selected ASU.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listIndexChanged(object sender, AsuMountingEventArgs e)
		{
			this.currentSelected = e.Index;
			// With no selection the combo box is disabled, so no switching can be set for an ASU
			// that is not selected.
			if (this.currentSelected > -1)
			{
				// The combo box is enabled only if the selected ASU is mounted.
				this.configUI.AsuSwitchComboBoxEnable = this.asuMounting[this.currentSelected].AsuMounted;
				// The proxy is built again so the switch control reads its values and choices for
				// the newly selected ASU.
				this.SetProxy();
			}
			else
			{
				this.configUI.AsuSwitchComboBoxEnable = false;
			}
		}

		private void SetProxy()
		{
			this.configUI.AsuSwitch.Proxy
				= new DescriptorProxy
					(new DescriptorProxy.SetValueMethod(this.SetAsuSwitching),
					 new DescriptorProxy.GetValueMethod(this.GetAsuSwitching),
					 null,
					 null,
					 new DescriptorProxy.EnumeratingMethod(this.GetAsuSwitchings));
		}

		private void SetAsuSwitching (DataModels.IDescriptor value)
		{
			// With no selection the write is ignored and no state events are raised.
			if (this.currentSelected > -1)
			{
				// The UI is told a change is running, for example to disable the close button,
				// before the model is written.
				if (this.DoChangeStateUnderProcess != null)
				{
					this.DoChangeStateUnderProcess(this, new EventArgs());
				}

				// Failures are shown to the user in the pane and not rethrown, so the
				// end-of-change event below always follows the start event.
				try
				{
					this.asuMounting[this.currentSelected].AsuSwitching = value;
				}
				catch (NlsException ne)
				{
					this.configUI.Notify(ne);
				}
				catch (Exception e)
				{
					this.configUI.Notify(e);
				}

				// Raised after a failed write as well, so the close button is always enabled
				// again.
				if (this.DoChangeStateOutOfProcess != null)
				{
					this.DoChangeStateOutOfProcess(this, new EventArgs());
				}
			}
		}

		private DataModels.IDescriptor GetAsuSwitching()
		{
			// Null means no switching is shown while no ASU is selected.
			if (currentSelected > -1)
			{
				return this.asuMounting[currentSelected].AsuSwitching;
			}
			return null;
		}

		private DataModels.IDescriptorSet GetAsuSwitchings()
		{
			if (this.currentSelected > -1)
			{
				// Listing the choices also refreshes the combo box state: enabled only for a
				// mounted ASU that offers at least one switching choice.
				DataModels.IDescriptorSet switchings = this.asuMounting[this.currentSelected].AsuSwitchings;
			
				this.configUI.AsuSwitchComboBoxEnable
					= (this.asuMounting[this.currentSelected].AsuMounted && switchings.Count > 0);
				return switchings;
			}
			else
			{
				// With no selection there are no choices and the combo box is disabled.
				this.configUI.AsuSwitchComboBoxEnable = false;
				return null;
			}
		}
	}
}
