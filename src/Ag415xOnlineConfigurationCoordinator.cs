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
	public class Ag415xOnlineConfigurationCoordinator : IOnlineConfigurationCoordinator
	{

		OnlineConfigurationForm configForm;
		Ag415xMainFrameInfoController mainFrameInfo;
		Ag415xSlotConfigurationController slotConfigurator;
		MatrixConfigController matrixController;
		SelectorSwitchingController selectorController;
		EventLogController eventLogController;
		IMessenger messenger;

		/// <summary>
		/// Constructs an object to control <see cref="IAg415xConfiguration"/> from <see cref="OnlineConfigurationForm"/>
		/// </summary>
		/// <param name="argConfig"></param>
		/// <param name="argLogReader"></param>
		public Ag415xOnlineConfigurationCoordinator(IAg415xConfiguration argConfig, ILogReader argLogReader):this(argConfig, argLogReader, new OnlineConfigurationForm(), 0)
		{}

		/// <summary>
		/// Constructs an object to control <see cref="IAg415xConfiguration"/> with <see cref="OnlineConfigurationForm"/>
		/// </summary>
		/// <param name="argConfig"></param>
		/// <param name="argLogReader"></param>
		/// <param name="argConfigForm"></param>
		public Ag415xOnlineConfigurationCoordinator(IAg415xConfiguration argConfig, ILogReader argLogReader, OnlineConfigurationForm argConfigForm):this(argConfig, argLogReader, argConfigForm, 0)
		{}

		/// <summary>
		/// Constructs an object to control <see cref="IAg415xConfiguration"/> with <see cref="OnlineConfigurationForm"/>
		/// </summary>
		/// <param name="argConfig"></param>
		/// <param name="argLogReader"></param>
		/// <param name="argConfigForm"></param>
		/// <param name="argSwitchMat"></param>
		public Ag415xOnlineConfigurationCoordinator(IAg415xConfiguration argConfig, ILogReader argLogReader, OnlineConfigurationForm argConfigForm, int argSwitchMat)
		{
			// Always true, so the matrix controller is always built and its close-button events
			// are always wired; Dispose and SetItemizer still check it for null.
			bool	hasMatConfig		= true;

			// All three are needed: the form hosts every pane, the configuration feeds every
			// controller and the log reader feeds the event log controller.
			if ((argConfig == null)
				|| (argConfigForm == null)
				|| (argLogReader == null) )
			{
				throw new ArgumentNullException();
			}

			// The form is hidden before any controller is built, so panes fill in the background
			// and appear only through ShowGuiAsModal or GuiVisible.
			this.configForm = argConfigForm;
			configForm.Visible = false;
			// One messenger tied to the form is shared by every controller, so all of their
			// messages belong to this dialog.
			messenger = new DefaultMessenger(configForm, true);

			//	Hide UI items those are unnecessary for 415x
			configForm.OnlineConfigUI.InvalidateAsuTab();
			// The 415x has no accessory, mainframe diagnosis, N1258A selector, output limit or
			// dual SMU features, so those tabs are removed before any controller binds to the
			// panes.
			configForm.OnlineConfigUI.InvalidateAccessoryConfig();
			configForm.OnlineConfigUI.InvalidateMainFrameDiag();
			configForm.OnlineConfigUI.InvalidateAgN1258ASmuSelectorTab();
			configForm.OnlineConfigUI.InvalidateSmuOutputSettingLimitsTab();
			configForm.OnlineConfigUI.InvalidateDualSmuConfigurationTab();
			// If any controller constructor throws, the form and the controllers already built are
			// disposed here and the exception rethrown, so a half-built coordinator keeps nothing alive.
			try
			{
				this.mainFrameInfo = new Ag415xMainFrameInfoController(configForm.OnlineConfigUI.MainFrameInfoView, argConfig.MainFrame);
				this.mainFrameInfo.SetMessenger(messenger);
				
				this.slotConfigurator = new Ag415xSlotConfigurationController(configForm.OnlineConfigUI.SlotConfigurator, argConfig.UnitDiagnosis);
				this.slotConfigurator.SetMessenger(messenger);
				if(hasMatConfig)
				{	
					this.matrixController = new MatrixConfigController(configForm.OnlineConfigUI.MatrixConfigurator, argConfig.MatrixConfiguration);
					this.matrixController.SetMessenger(messenger);
				}
				this.selectorController = new SelectorSwitchingController(configForm.OnlineConfigUI.SelectorSwitching, argConfig.SelectorSwitching);
				this.selectorController.SetMessenger(messenger);

				this.eventLogController = new EventLogController(configForm.OnlineConfigUI.EventLogConfigurator, argLogReader);
				this.eventLogController.SetMessenger(messenger);
			}
			catch
			{
				this.configForm.Dispose();
				foreach (IDisposable built in new IDisposable[] { mainFrameInfo, slotConfigurator, matrixController, selectorController, eventLogController })
				{
					if (built != null)
					{
						built.Dispose();
					}
				}
				throw;
			}

			// Handlers are attached only after every controller exists, because each handler uses
			// the controllers.
			this.configForm.OnlineConfigUI.CloseWithApply += new EventHandler(OnlineConfigUI_CloseWithApply);
			this.configForm.OnlineConfigUI.CloseWithDiscard += new EventHandler(OnlineConfigUI_CloseWithDiscard);
			// Leaving the matrix tab applies pending matrix changes right away, not only at close.
			this.configForm.OnlineConfigUI.ExitMatrixTab += new EventHandler(OnlineConfigUI_ExitMatrixTab);

			// Each controller disables the close button while a change is running and enables it
			// again when done, so the dialog cannot close mid-change.
			eventLogController.DoChangeStateUnderProcess += new EventHandler(configForm.OnlineConfigUI.DisableCloseButton);
			eventLogController.DoChangeStateOutOfProcess += new EventHandler(configForm.OnlineConfigUI.EnableCloseButton);
			if(hasMatConfig)
			{
				matrixController.DoChangeStateUnderProcess += new EventHandler(configForm.OnlineConfigUI.DisableCloseButton);
				matrixController.DoChangeStateOutOfProcess += new EventHandler(configForm.OnlineConfigUI.EnableCloseButton);
			}
			selectorController.DoChangeStateOutOfProcess += new EventHandler(configForm.OnlineConfigUI.EnableCloseButton);
			selectorController.DoChangeStateUnderProcess += new EventHandler(configForm.OnlineConfigUI.DisableCloseButton);
		}

		/// <summary>
		/// Get/set the input to turn off/ on accessories of <see cref="IOnlineConfigurationCoordinator"/>.
		/// </summary>
		/// <remarks>
		/// Set *true* to make the accessories visible on the screen, and *false* to invisible.
		/// </remarks>
		/// <value>Indicates whether the accessories are visible or not on the graphical user interface.</value>
		public bool GuiVisible
		{
			get
			{
				// Visibility is the form's own, so hiding the form through the close handlers also
				// shows up here.
				return configForm.Visible;
			}
			set
			{
				configForm.Visible = value;
			}
		}

		/// <summary>
		/// Occurs when communication error has taken place between BELDEREX and the connecting <see cref="IFunctionBundle"/>.
		/// </summary>
		/// <remarks>
		/// Never been asserted so far, remained for future expansion.
		/// </remarks>
		public event EventHandler CommunicationErrorOccurred
		{
			// Handlers are dropped on purpose: this model never raises the event, so subscribing
			// has no effect.
			add
			{}
			remove
			{}
		}

		/// <summary>
		/// Shows the configuration window from which you can configure online configuration as a model dialog of BELDEREX.
		/// </summary>
		public void ShowGuiAsModal()
		{
			// Blocks until the form closes or is hidden by one of the close handlers.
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
			// The tab shown before this call is saved so the dialog goes back to it after the main
			// frame page was forced.
			int originalPageIndex = configForm.OnlineConfigUI.TabControl.SelectedIndex;
			configForm.OnlineConfigUI.SelectMainFrameInfoPage();
			configForm.ShowDialog();
			// SelectedIndex is -1 when no tab was selected, and writing that back is skipped.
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
			// The form is closed and disposed first, so no UI event reaches a controller while the
			// controllers are disposed.
			this.configForm.Close();
			this.configForm.Dispose();

			this.mainFrameInfo.Dispose();
			this.slotConfigurator.Dispose();
			this.eventLogController.Dispose();
			if(matrixController!=null)
			{
				matrixController.Dispose();
			}
			this.selectorController.Dispose();
		}

		/// <summary>
		/// Enables series of functions to control <see cref="AgN1258ASelectorSetControl"/>.
		/// </summary>
		/// <param name="itemizer"></param>
		public void SetItemizer(IItemizer itemizer)
		{
			// The matrix controller may be null, so it is checked; the selector controller is
			// always built.
			if(matrixController!=null)
			{
				matrixController.SetItemizer(itemizer);
			}
			this.selectorController.SetItemizer(itemizer);
		}

		private void OnlineConfigUI_CloseWithApply(object sender, EventArgs e)
		{
			// CloseWithApply returns false when the matrix changes could not be applied; the
			// dialog then stays open on the matrix page so the user can correct them.
			if (matrixController.CloseWithApply())
			{
				this.configForm.Visible = false;
			}
			else
			{
				configForm.OnlineConfigUI.SelectMatrixConfigPage();
			}
		}

		private void OnlineConfigUI_CloseWithDiscard(object sender, EventArgs e)
		{
			// Pending changes are not applied; the form is only hidden, not disposed, so it can be
			// shown again.
			this.configForm.Visible = false;
		}

		private void OnlineConfigUI_ExitMatrixTab(object sender, EventArgs e)
		{
			// If the matrix changes cannot be applied, the user is sent back to the matrix tab
			// instead of leaving it.
			if (!matrixController.CloseWithApply())
			{
				configForm.OnlineConfigUI.SelectMatrixConfigPage();
			}
		}
	}
}
