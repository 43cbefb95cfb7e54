/*
 * Presents the extended matrix configuration dialog and binds its capacitance compensation
 * controls to the CMU compensation settings of one matrix configuration object. The constructor
 * builds the dialog, subscribes to its close, save and file-name events, and installs
 * getter/setter proxies that read and write the configuration directly. ShowAsModal first pushes
 * the current configuration into the controls, then blocks in ShowDialog until the close handler
 * hides the dialog after a successful Setup. Errors from the configuration are reported through
 * the messenger set by SetMessenger, so that method must be called before the user can trigger any
 * handler.
 */
namespace Agilent.BELDEREX.Profile {
	using System;
	using System.Windows.Forms;
	using System.Resources;
	
	using Nls = Agilent.BELDEREX.Nls;
	using InterOpModels = Agilent.BELDEREX.InterOpModels;
	using DataModels = Agilent.BELDEREX.DataModels;
	using GuiModels = Agilent.BELDEREX.GuiModels;

	using MatrixConfig = Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface.IMatrixConfiguration;

	/// <summary>
	/// Owns the dialog it creates and disposes it together with itself; the item and message sinks
	/// are only passed on to the seven parameter coordinators of the CMU pane.
	/// </summary>
	public class MatrixConfigExtCoordinator: Agilent.BELDEREX.InterOpModels.SingleAutoRefHolder, Agilent.BELDEREX.GuiModels.IItemizing, Agilent.BELDEREX.GuiModels.IMessaging
	{
		private static readonly ResourceManager resources = new ResourceManager(typeof(MatrixConfigExtCoordinator));

		private MatrixConfig config = null;
		private MatrixConfigExtDialog extDialog = null;
		private MatrixConfigExtSaveUI saveUI = null;
		private MatrixConfigExtCmuUI cmuUI = null;
    private GuiModels.IMessenger messenger = null;

		public MatrixConfigExtCoordinator(MatrixConfig argConfig): base(argConfig)
		{
			// Rejects null before any field is set, so every later member can use config without a
			// null check.
			if(argConfig == null) throw new ArgumentNullException();

			config = argConfig;

			extDialog = new MatrixConfigExtDialog();
			extDialog.OnClose += new EventHandler(extDialog_OnClose);

			saveUI = extDialog.SaveUI;
			saveUI.OnSave += new EventHandler(saveUI_OnSave);

			cmuUI = extDialog.CmuUI;
			cmuUI.UserFileNameChanged += new EventHandler(cmuUI_UserFileNameChanged);
			cmuUI.E5250AFileNameChanged += new EventHandler(cmuUI_E5250AFileNameChanged);
			cmuUI.SelectEnabledChanged += new EventHandler(cmuUI_SelectEnabledChanged);

			// Runs last because the proxies reach the coordinators through cmuUI, which is only
			// assigned above.
			setProxies();
		}

		/// <summary>
		/// Refreshes each time, so a dialog reopened after earlier edits or after Setup failed
		/// shows the configuration's present state.
		/// </summary>
		public void ShowAsModal()
		{
			refresh();
			extDialog.ShowDialog();
		}

		/// <summary>
		/// Proxies are refreshed before the radio buttons are chosen; each compensator's Enabled
		/// flag then sets whether its option can be picked.
		/// </summary>
		private void refresh()
		{
			updateValues();
			setDefaultRadioButton();

			cmuUI.Null_Enabled = config.CmuCompensation.NullCompensator.Enabled;
			cmuUI.Select_Enabled = config.CmuCompensation.DefaultCompensator.Enabled;
			cmuUI.User_Enabled = config.CmuCompensation.UserCompensator.Enabled;
			cmuUI.E5250A_Enabled = config.CmuCompensation.E5250ACompensator.Enabled;
		}

		/// <summary>
		/// The dialog is only created by this coordinator, so it is closed and disposed here rather
		/// than by its user.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				extDialog.Close();
				extDialog.Dispose();
			}

			base.Dispose(disposing);
		}

		public void SetItemizer(GuiModels.IItemizer itemizer)
		{
			cmuUI.DUTCoordinator.Itemizer = itemizer;
			cmuUI.CableCoordinator.Itemizer = itemizer;
			cmuUI.UserFileCoordinator.Itemizer = itemizer;
			cmuUI.E5250AFileCoordinator.Itemizer = itemizer;
			cmuUI.TriaxialCoordinator.Itemizer = itemizer;
			cmuUI.UserTriaxialCoordinator.Itemizer = itemizer;
			cmuUI.UserCoaxialCoordinator.Itemizer = itemizer;
		}

		/// <summary>
		/// The field kept here is the one every event handler below uses to report exceptions.
		/// </summary>
		public void SetMessenger(GuiModels.IMessenger messenger)
		{
			cmuUI.DUTCoordinator.Messenger = messenger;
			cmuUI.CableCoordinator.Messenger = messenger;
			cmuUI.UserFileCoordinator.Messenger = messenger;
			cmuUI.E5250AFileCoordinator.Messenger = messenger;
			cmuUI.TriaxialCoordinator.Messenger = messenger;
			cmuUI.UserTriaxialCoordinator.Messenger = messenger;
			cmuUI.UserCoaxialCoordinator.Messenger = messenger;
			this.messenger = messenger;
		}

		/// <summary>
		/// Tests the working compensator against the default, user and E5250A types in that order;
		/// any other object, including null, selects the null option.
		/// </summary>
		private void setDefaultRadioButton()
		{
			Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface.ICmuCompensator working =  config.CmuCompensation.Working;
			if( working is Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface.ICmuDefaultCompensator)
			{
				cmuUI.Select_Selected = true;
			}
			else if( working is Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface.ICmuUserCompensator)
			{
				cmuUI.User_Selected = true;
			}
			else if( working is Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface.ICmuE5250ACompensator)
			{
				cmuUI.E5250A_Selected = true;
			}
			else
			{
				cmuUI.Null_Selected = true;
			}
		}

		/// <summary>
		/// Changing the DUT interface changes which cables the default compensator offers, so the
		/// cable proxy is refreshed right after the write.
		/// </summary>
		private void SetDUTValue(string text)
		{
			config.CmuCompensation.DefaultCompensator.DutInterface = text;

      // DUT interface was changed, so the supported cables must be refreshed.
			updateCableValue(); // required for reset of supported cables.
		}

		private string GetDUTValue()
		{
			return config.CmuCompensation.DefaultCompensator.DutInterface;
		}

		private string[] EnumDUT()
		{
			return config.CmuCompensation.DefaultCompensator.DutInterfaces;
		}

		private void SetCableValue(string text)
		{
			config.CmuCompensation.DefaultCompensator.Cable = text;
		}

		private string GetCableValue()
		{
			return config.CmuCompensation.DefaultCompensator.Cable;
		}

		private string[] EnumCable()
		{
			return config.CmuCompensation.DefaultCompensator.Cables;
		}

		private void SetUserValue(string text)
		{
			config.CmuCompensation.UserCompensator.Path = text;
		}

		private string GetUserValue()
		{
			return config.CmuCompensation.UserCompensator.Path;
		}

		private void SetE5250AValue(string text)
		{
			config.CmuCompensation.E5250ACompensator.Path = text;
		}

		private string GetE5250AValue()
		{
			return config.CmuCompensation.E5250ACompensator.Path;
		}

		private void SetTriaxialValue(DataModels.IQualifiedDouble value)
		{
			config.CmuCompensation.E5250ACompensator.TriaxialLength = value;
		}

		private DataModels.IQualifiedDouble GetTriaxialValue()
		{
			return config.CmuCompensation.E5250ACompensator.TriaxialLength;
		}

		private DataModels.IQualifiedDouble[] GetTriaxialCandidates()
		{
			return config.CmuCompensation.E5250ACompensator.TriaxialLengths;
		}

		private void SetUserTriaxialValue(DataModels.IQualifiedDouble value)
		{
			config.CmuCompensation.E5250ACompensator.UserTriaxialLength = value;
		}

		private DataModels.IQualifiedDouble GetUserTriaxialValue()
		{
			return config.CmuCompensation.E5250ACompensator.UserTriaxialLength;
		}

		private DataModels.IQualifiedDouble[] GetUserTriaxialCandidates()
		{
			return config.CmuCompensation.E5250ACompensator.UserTriaxialLengths;
		}

		private void SetUserCoaxialValue(DataModels.IQualifiedDouble value)
		{
			config.CmuCompensation.E5250ACompensator.UserCoaxialLength = value;
		}

		private DataModels.IQualifiedDouble GetUserCoaxialValue()
		{
			return config.CmuCompensation.E5250ACompensator.UserCoaxialLength;
		}

		private DataModels.IQualifiedDouble[] GetUserCoaxialCandidates()
		{
			return config.CmuCompensation.E5250ACompensator.UserCoaxialLengths;
		}

		/// <summary>
		/// Only the DUT and cable proxies have candidate lists to refresh; the file path proxies
		/// are refreshed by value alone.
		/// </summary>
		private void updateValues()
		{
			updateDUTValue();
			updateCableValue();
			updateUserValue();
			updateE5250AValue();
		}

		private void updateDUTValue()
		{
			((GuiModels.IStringProxyManip)cmuUI.DUTCoordinator.Proxy).AssertCandidatesChange();
			((GuiModels.IStringProxyManip)cmuUI.DUTCoordinator.Proxy).AssertValueChange();
		}

		private void updateCableValue()
		{
			((GuiModels.IStringProxyManip)cmuUI.CableCoordinator.Proxy).AssertCandidatesChange();
			((GuiModels.IStringProxyManip)cmuUI.CableCoordinator.Proxy).AssertValueChange();
		}

		private void updateUserValue()
		{
			((GuiModels.IStringProxyManip)cmuUI.UserFileCoordinator.Proxy).AssertValueChange();
		}

		/// <summary>
		/// The E5250A path and its three cable-length values are refreshed together, since a new
		/// compensation file can change any of them.
		/// </summary>
		private void updateE5250AValue()
		{
			((GuiModels.IStringProxyManip)cmuUI.E5250AFileCoordinator.Proxy).AssertValueChange();
			((GuiModels.INumericProxyManip)cmuUI.TriaxialCoordinator.Proxy).AssertValueChange();
			((GuiModels.INumericProxyManip)cmuUI.UserTriaxialCoordinator.Proxy).AssertValueChange();
			((GuiModels.INumericProxyManip)cmuUI.UserCoaxialCoordinator.Proxy).AssertValueChange();
		}

		/// <summary>
		/// Creates a new proxy for each of the seven coordinators; the two middle arguments are
		/// passed as null for all of them, and the two file path proxies have no enumerating
		/// method, so their values are not chosen from a list.
		/// </summary>
		private void setProxies()
		{
			cmuUI.DUTCoordinator.Proxy = new GuiModels.StringProxy(new GuiModels.StringProxy.SetValueMethod(SetDUTValue), new GuiModels.StringProxy.GetValueMethod(GetDUTValue), null, null, new GuiModels.StringProxy.EnumeratingMethod(EnumDUT));
			cmuUI.CableCoordinator.Proxy = new GuiModels.StringProxy(new GuiModels.StringProxy.SetValueMethod(SetCableValue), new GuiModels.StringProxy.GetValueMethod(GetCableValue), null, null, new GuiModels.StringProxy.EnumeratingMethod(EnumCable));
			cmuUI.UserFileCoordinator.Proxy = new GuiModels.StringProxy(new GuiModels.StringProxy.SetValueMethod(SetUserValue), new GuiModels.StringProxy.GetValueMethod(GetUserValue), null, null, null);
			cmuUI.E5250AFileCoordinator.Proxy = new GuiModels.StringProxy(new GuiModels.StringProxy.SetValueMethod(SetE5250AValue), new GuiModels.StringProxy.GetValueMethod(GetE5250AValue), null, null, null);
			cmuUI.TriaxialCoordinator.Proxy = new GuiModels.NumericProxy(new GuiModels.NumericProxy.SetValueMethod(SetTriaxialValue), new GuiModels.NumericProxy.GetValueMethod(GetTriaxialValue), null, null, new GuiModels.NumericProxy.EnumeratingMethod(GetTriaxialCandidates), null);
			cmuUI.UserTriaxialCoordinator.Proxy = new GuiModels.NumericProxy(new GuiModels.NumericProxy.SetValueMethod(SetUserTriaxialValue), new GuiModels.NumericProxy.GetValueMethod(GetUserTriaxialValue), null, null, new GuiModels.NumericProxy.EnumeratingMethod(GetUserTriaxialCandidates), null);
			cmuUI.UserCoaxialCoordinator.Proxy = new GuiModels.NumericProxy(new GuiModels.NumericProxy.SetValueMethod(SetUserCoaxialValue), new GuiModels.NumericProxy.GetValueMethod(GetUserCoaxialValue), null, null, new GuiModels.NumericProxy.EnumeratingMethod(GetUserCoaxialCandidates), null);
		}

		/// <summary>
		/// Copies the selected radio button into the working compensator; if none is selected,
		/// Working keeps its old value.
		/// </summary>
		private void extDialog_OnClose(object sender, EventArgs e)
		{
			if(cmuUI.Null_Selected)
			{
				config.CmuCompensation.Working = config.CmuCompensation.NullCompensator;
			}
			else if(cmuUI.Select_Selected)
			{
				config.CmuCompensation.Working = config.CmuCompensation.DefaultCompensator;
			}
			else if(cmuUI.User_Selected)
			{
				config.CmuCompensation.Working = config.CmuCompensation.UserCompensator;
			}
			else if(cmuUI.E5250A_Selected)
			{
				config.CmuCompensation.Working = config.CmuCompensation.E5250ACompensator;
			}

			// Hiding the form ends ShowDialog, so the dialog closes only when Setup succeeds; on
			// failure it stays open with the error shown and the chosen compensator already
			// stored.
			try
			{
				config.CmuCompensation.Setup();
				extDialog.Visible = false;
			}
			catch(Nls.NlsException ex)
			{
        this.messenger.Notify(ex);
			}
			catch (Exception ex)
			{
        this.messenger.Notify(ex);
			}
		}

		private void saveUI_OnSave(object sender, EventArgs e)
		{
			string confirmation = resources.GetString("ConfirmationForSaveAsHardwareProfile");
			string title = resources.GetString("InstructionForSaveAsHardwareProfile");
			// Button2 is Cancel, so pressing Enter at the prompt does not save.
			DialogResult result = MessageBox.Show(confirmation, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			if(DialogResult.OK == result)
			{
				try
				{
					config.StoreAsHwProfile();
				}
				catch(Nls.NlsException ex)
				{
          this.messenger.Notify(ex);
				}
				catch (Exception ex)
				{
          this.messenger.Notify(ex);
				}
			}
		}

    /// <summary>
    /// The finally block refreshes the proxy even after a rejected path, so the control shows what
    /// the configuration actually holds rather than the typed text.
    /// </summary>
    private void cmuUI_UserFileNameChanged(object sender, EventArgs e)
    {
      // Events from any other sender are ignored, since the file name is read from the sender
      // itself.
      if (sender is MatrixConfigExtCmuUI)
      {
        try
        {
          SetUserValue(((MatrixConfigExtCmuUI) sender).UserFileName);
        }
        catch (Nls.NlsException ex)
        {
          this.messenger.Notify(ex);
        }
        catch (Exception ex)
        {
          this.messenger.Notify(ex);
        }
        finally
        {
          updateUserValue();
        }
      }
    }

    /// <summary>
    /// Same pattern as the user file handler, but refreshes the E5250A path and all three cable
    /// lengths.
    /// </summary>
    private void cmuUI_E5250AFileNameChanged(object sender, EventArgs e)
    {
      if (sender is MatrixConfigExtCmuUI)
      {
        try
        {
          SetE5250AValue(((MatrixConfigExtCmuUI) sender).E5250AFileName);
        }
        catch (Nls.NlsException ex)
        {
          this.messenger.Notify(ex);
        }
        catch (Exception ex)
        {
          this.messenger.Notify(ex);
        }
        finally
        {
          updateE5250AValue();
        }
      }
    }

    /// <summary>
    /// Rebuilds all seven proxies when the default option's enabled state changes; the itemizer and
    /// messenger stay on the coordinators, so they need not be set again.
    /// </summary>
    private void cmuUI_SelectEnabledChanged(object sender, EventArgs e)
    {
      setProxies();
    }
  } // class
} // namespace
