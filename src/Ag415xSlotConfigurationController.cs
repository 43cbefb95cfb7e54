namespace Agilent.BELDEREX.Profile
{
	using System;
	using Agilent.BELDEREX.InterOpModels;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;

	/// <summary>
	/// Provides the coordinating functions between the model of slot configuration and <see cref="SlotConfigurationPane"/>.
	/// </summary>
	public class Ag415xSlotConfigurationController : SingleAutoRefHolder, IMessaging
	{
		/// <summary>
		/// The pane this controller fills; it is also cast to a Windows Forms control for the first
		/// message dialog.
		/// </summary>
		ISlotConfigurationCoordinatorUI		configUI;
		IUnitDiagnosis unitDiagnosis;
		IMessenger messenger;

		/// <summary>
		/// Constructs an object to control <see cref="IUnitDiagnosis"/> from <see cref="SlotConfigurationPane"/>.
		/// </summary>
		/// <param name="argConfigUI"></param>
		/// <param name="argConfig"></param>
		public Ag415xSlotConfigurationController(ISlotConfigurationCoordinatorUI argConfigUI, IUnitDiagnosis argConfig):base(argConfig)
		{
			// Only the UI is checked here; argConfig goes to the base class unchecked.
			if (argConfigUI == null)
			{
				throw new ArgumentNullException();
			}
			this.configUI = argConfigUI;
			this.unitDiagnosis = argConfig;
			// Default messenger bound to the pane, used until SetMessenger replaces it with the
			// shared one.
			this.messenger = new MessageDialog((System.Windows.Forms.Control)configUI);
			Initialize();
		}

		/// <summary>
		/// Sets the specified instance of <see cref="IMessenger"/> interface as the default messaging service.
		/// </summary>
		/// <param name="messenger">An <see cref="IMessenger"/> object passed for specifying the default messaging service.</param>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

		void Initialize()
		{
			// The test and select buttons are hidden before the slot list is first filled, since
			// the 415x offers no per-slot test or selection.
			InvalidateUIFor415x();
			Refresh();
		}

		private void InvalidateUIFor415x()
		{
			this.configUI.InvalidateTestButtons();
			this.configUI.InvalidateSelectButtons();
		}

		void Refresh()
		{
			// Null check that the constructor already ensures; Refresh does nothing without a
			// pane.
			if(configUI == null)
			{
				return;
			}
			// The list is cleared before it is filled, so a repeated Refresh does not duplicate
			// slots.
			configUI.Slots.Clear();
			configUI.Slots.AddItems(unitDiagnosis);
		}
	}
}
