namespace Agilent.BELDEREX.Profile
{
	using System;
	using System.Windows.Forms;
	using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
	using Agilent.BELDEREX.Logging.ServiceInterface;
	using Agilent.BELDEREX.GuiModels;

	/// <summary>
	/// Provides the coordinating functions between the model of online configuration and <see cref="OnlineConfigurationForm"/>.
	/// </summary>
	public class AgB1505AOnlineConfigurationCoordinator : IOnlineConfigurationCoordinator
	{

		OnlineConfigurationForm configForm;
		MainFrameInfoController mainFrameInfo;
		MainFrameDiagController mainFrameDiag;
		SlotConfigurationController slotConfigurator;
		SmuOutputSettingLimitsController smuOutputSettingLimits;
		DualSmuConfigurationController dualSmuConfiguration;
		AccessoryConfigController accessoryConfigurator;
		AgN1258ASelectorController selectorController;
		EventLogController eventLogConfigurator;
		IMessenger messenger;

		/// <summary>
		/// Kept non-null by the Fallback handler set in the constructor.
		/// </summary>
		private event EventHandler onSmuSelectorComErrorOccurred;
	
		/// <summary>
		/// Constructs an object to control <see cref="IAgB1500AConfiguration"/> from <see cref="OnlineConfigurationForm"/>.
		/// </summary>
		/// <param name="argConfig"></param>
		/// <param name="argLogReader"></param>
		public AgB1505AOnlineConfigurationCoordinator(IAgB1500AConfiguration argConfig, ILogReader argLogReader):this(argConfig, argLogReader, new OnlineConfigurationForm(), 0)
		{}

		/// <summary>
		/// Constructs an object to control <see cref="IAgB1500AConfiguration"/> with <see cref="OnlineConfigurationForm"/>.
		/// </summary>
		/// <param name="argConfig"></param>
		/// <param name="argLogReader"></param>
		/// <param name="argConfigForm"></param>
		public AgB1505AOnlineConfigurationCoordinator(IAgB1500AConfiguration argConfig, ILogReader argLogReader, OnlineConfigurationForm argConfigForm):this(argConfig, argLogReader, argConfigForm, 0)
		{}

		/// <summary>
		/// Constructs an object to control <see cref="IAgB1500AConfiguration"/> with <see cref="OnlineConfigurationForm"/>.
		/// </summary>
		/// <param name="argConfig"></param>
		/// <param name="argLogReader"></param>
		/// <param name="argConfigForm"></param>
		/// <param name="argSwitchMat"></param>
		public AgB1505AOnlineConfigurationCoordinator(IAgB1500AConfiguration argConfig, ILogReader argLogReader, OnlineConfigurationForm argConfigForm, int argSwitchMat)
		{
			// All three are required; a missing one throws before the form is touched.
			if ((argConfig == null)
				|| (argConfigForm == null)
				|| (argLogReader == null) )
			{
				throw new ArgumentNullException();
			}

			this.configForm = argConfigForm;
			// The form stays hidden while the controllers are built, so it appears only when asked
			// for.
			this.configForm.Visible = false;
			messenger = new DefaultMessenger(configForm, true);
			// Gives the private event a handler at once, so raising it never finds it null.
			this.onSmuSelectorComErrorOccurred = new EventHandler(Fallback);

			// hide controls unnecessary for B1505A
			configForm.OnlineConfigUI.InvalidateAsuTab();
			// The B1505A has no ASU, switching matrix or SMU/PG selector, so those tabs are
			// removed before the controllers bind to panes.
			configForm.OnlineConfigUI.InvalidateSwitchMatTab();
			configForm.OnlineConfigUI.InvalidateSmuPgSelectorTab();
			// The note text comes from the message catalog, so it follows the current language.
			configForm.OnlineConfigUI.Note = ProfileMessageCatalog.GetString("AgB1505AOnlineConfigurationNoteForUser");

			// If any controller fails to build, the form and the controllers already built are
			// disposed and the exception rethrown, so no half-built dialog survives.
			try
			{
				// Each controller gets the shared form messenger right after it is built,
				// replacing any default of its own.
				this.mainFrameInfo = new MainFrameInfoController(configForm.OnlineConfigUI.MainFrameInfoView, argConfig.MainFrame);
				this.mainFrameInfo.SetMessenger(messenger);

				this.mainFrameDiag = new MainFrameDiagController(configForm.OnlineConfigUI.MainFrameDiagView, argConfig.MainFrameDiagnosis);
				this.mainFrameDiag.SetMessenger(messenger);

				this.slotConfigurator = new SlotConfigurationController(configForm.OnlineConfigUI.SlotConfigurator, argConfig.UnitDiagnosis);
				this.slotConfigurator.SetMessenger(messenger);

				this.smuOutputSettingLimits = new SmuOutputSettingLimitsController(configForm.OnlineConfigUI.SmuOutputSettingLimits, argConfig.SmuOutputSettingLimits);
				this.smuOutputSettingLimits.SetMessenger(messenger);

				this.dualSmuConfiguration = new DualSmuConfigurationController(configForm.OnlineConfigUI.DualSmuConfiguration, argConfig.DualSmuConfiguration);
				this.dualSmuConfiguration.SetMessenger(messenger);

				this.accessoryConfigurator = new AccessoryConfigController(configForm.OnlineConfigUI.AccessoryConfigurator, argConfig.Accessory);
				this.accessoryConfigurator.SetMessenger(messenger);

				this.selectorController = new AgN1258ASelectorController(configForm.OnlineConfigUI.AgN1258ASelectorConfigurator, argConfig.AgN1258ASelectorSetControl);
				this.selectorController.SetMessenger(messenger);

				this.eventLogConfigurator = new EventLogController(configForm.OnlineConfigUI.EventLogConfigurator, argLogReader);
				this.eventLogConfigurator.SetMessenger(messenger);
			}
			catch
			{
				this.configForm.Dispose();
				foreach (IDisposable built in new IDisposable[] { mainFrameInfo, mainFrameDiag, slotConfigurator, smuOutputSettingLimits, dualSmuConfiguration, accessoryConfigurator, selectorController, eventLogConfigurator })
				{
					if (built != null)
					{
						built.Dispose();
					}
				}
				throw;
			}

			// Both close buttons only hide the form; applying changes is left to the controllers
			// themselves.
			this.configForm.OnlineConfigUI.CloseWithApply += new EventHandler(this.onlineConfigUI_CloseWithApply);
			this.configForm.OnlineConfigUI.CloseWithDiscard += new EventHandler(this.onlineConfigUI_CloseWithDiscard);

			// Slot and event log work disables the close button while it runs and enables it again
			// when done.
			this.slotConfigurator.DoChangeStateUnderProcess += new EventHandler(configForm.OnlineConfigUI.DisableCloseButton);
			this.eventLogConfigurator.DoChangeStateUnderProcess += new EventHandler(configForm.OnlineConfigUI.DisableCloseButton);

			this.slotConfigurator.DoChangeStateOutOfProcess += new EventHandler(configForm.OnlineConfigUI.EnableCloseButton);
			this.eventLogConfigurator.DoChangeStateOutOfProcess += new EventHandler(configForm.OnlineConfigUI.EnableCloseButton);
		}

		/// <summary>
		/// Get/set the input to turn off/ on accessories of <see cref="IOnlineConfigurationCoordinator"/>.
		/// </summary>
		/// <remarks>
		/// Set *true* to make the accessories visible on the screen, and *false* to be invisible.
		/// </remarks>
		/// <value>Indicates whether the accessories are visible or not on the graphical user interface.</value>
		public bool GuiVisible
		{
			get
			{
				return this.configForm.Visible;
			}
			set
			{
				this.configForm.Visible = value;
			}
		}

		/// <summary>
		/// Occurs when communication error has taken place between BELDEREX and the connecting <see cref="IFunctionBundle"/>.
		/// </summary>
		public event EventHandler CommunicationErrorOccurred
		{
			// Subscriptions are forwarded to the selector controller, so communication errors of
			// the N1258A selector reach the caller directly.
			add
			{
				this.selectorController.CommunicationErrorOccurred += value;
			}
			remove
			{
				this.selectorController.CommunicationErrorOccurred -= value;
			}
		}
		/// <summary>
		/// Shows the configuration window from which you can configure online configuration as a model dialog of BELDEREX.
		/// </summary>
		public void ShowGuiAsModal()
		{
			this.configForm.ShowDialog();
		}

		/// <summary>
		/// Sets availability of configuration user interface.
		/// </summary>
		/// <param name="operable">*true* for enabling operations to configure and *false* for disabling.</param>
		/// <remarks>
		/// Changes the state of configuration user interface into operable or inoperable at once even when it has an uncommitted
		/// change of selection. To change its operability with pending changes observed, use another <see cref="IOnlineConfigurationCoordinator.SetOperability(bool, OnlineConfigurationItems)"/> method.
		/// </remarks>
		public void SetOperability(bool operable)
		{
			this.configForm.OnlineConfigUI.SetOperability(operable);
		}

		/// <summary>
		/// Sets availability of configuration user interface.
		/// </summary>
		/// <param name="operable">*true* for enabling operations to configure and *false* for disabling, with the interface screen appearance refreshed.</param>
		/// <param name="items">An enumeration that represents online configuration items.</param>
		/// <remarks>
		/// Changes the state of configuration user interface into operable or inoperable with the interface screen appearance refreshed as well.
		/// If this interface has an uncommitted change of selection among the online configuration, the method discards it.
		/// Use another <see cref="IOnlineConfigurationCoordinator.SetOperability(bool)"/> method to defer the disturbance caused by unapplied changes.
		/// </remarks>
		public void SetOperability(bool operable, OnlineConfigurationItems items)
		{
			this.configForm.OnlineConfigUI.SetOperability(operable, items);
		}

		/// <summary>
		/// Sets the visibility of the note using the specified value.
		/// </summary>
		/// <param name="visible">The new visibility of the note.</param>
		public void SetNoteVisibility(bool visible)
		{
			this.configForm.OnlineConfigUI.SetNoteVisibility(visible);
		}

		/// <summary>
		/// Shows the module diagnostic window as a modal.
		/// </summary>
		public void ShowMainFrameInfoAsModal()
		{
			// The tab shown before is saved so it can be restored after the forced main frame
			// page.
			int originalPageIndex = configForm.OnlineConfigUI.TabControl.SelectedIndex;
			configForm.OnlineConfigUI.SelectMainFrameInfoPage();
			configForm.ShowDialog();
			// -1 means no tab was selected, and writing it back is skipped.
			if( originalPageIndex > -1 )
			{
				// The closed dialog has no handle, and a tab control without one keeps the old page shown.
				IntPtr handle = configForm.OnlineConfigUI.TabControl.Handle;
				configForm.OnlineConfigUI.TabControl.SelectedIndex = originalPageIndex;
			}
		}

		/// <summary>
		/// Disposes the model. Call this method before deleting the instance.
		/// </summary>
		public void Dispose()
		{
			// The form goes first, so no UI event reaches a controller while the controllers are
			// disposed.
			configForm.Close();
			configForm.Dispose();
			this.mainFrameInfo.Dispose();
			this.mainFrameDiag.Dispose();
			this.slotConfigurator.Dispose();
			this.smuOutputSettingLimits.Dispose();
			this.dualSmuConfiguration.Dispose();
			this.accessoryConfigurator.Dispose();
			this.selectorController.Dispose();
			this.eventLogConfigurator.Dispose();
		}

			/// <summary>
		/// Enables series of functions to control <see cref="AgN1258ASelectorSetControl"/>.
		/// </summary>
		/// <param name="itemizer"></param>
		public void SetItemizer(IItemizer itemizer)
		{
			// Only controllers that list items get the itemizer: output limits, dual SMU and
			// selector.
			this.smuOutputSettingLimits.SetItemizer(itemizer);
			this.dualSmuConfiguration.SetItemizer(itemizer);
			this.selectorController.SetItemizer(itemizer);
		}

		private void onlineConfigUI_CloseWithApply(object sender, EventArgs e)
		{
			this.configForm.Visible = false;
		}

		private void onlineConfigUI_CloseWithDiscard(object sender, EventArgs e)
		{
			this.configForm.Visible = false;
		}

		/// <summary>
		/// Empty handler that only keeps the event non-null.
		/// </summary>
		static void Fallback(object sender, EventArgs args)
		{
			//Dummy method to avoid possibility of NullRefrenceException caused by event which has no caller.
		}
	}
}
