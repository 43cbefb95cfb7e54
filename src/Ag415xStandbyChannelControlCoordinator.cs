namespace Agilent.BELDEREX.Profile
{
	using System;
	using System.Windows.Forms;
	using Agilent.BELDEREX.InterOpModels;
	using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
	using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.GuiModels.Applications;

	/// <summary>
	/// Provides the coordinating functions between the model and graphical user interface of standby channel control.
	/// </summary>
	public class Ag415xStandbyChannelControlCoordinator : IStandbyChannelControlCoordinator
	{
		/// <summary>
		/// Occurs when the standby ON state has been asserted.
		/// </summary>
		public event EventHandler StandbyOnAsserted;

		/// <summary>
		/// Occurs when the standby OFF state has been asserted.
		/// </summary>
		public event EventHandler StandbyOffAsserted;

		/// <summary>
		/// Creates a new instance of <see cref="Ag415xStandbyChannelControlCoordinator"/>.
		/// </summary>
		public Ag415xStandbyChannelControlCoordinator()
		{
			// Empty handlers keep both events non-null, so raising them needs no null check.
			this.StandbyOnAsserted += new EventHandler(Fallback);
			this.StandbyOffAsserted += new EventHandler(Fallback);
		}

		/// <summary>
		/// Disposes the model. Call this method before deleting an instance.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// Gets the standby state.
		/// </summary>
		public StandbyStates State
		{
			get
			{
				// This model has no standby control, so the state always reads Off.
				return StandbyStates.Off;
			}
		}

		/// <summary>
		/// Adapts the specified instance of <see cref="IStandbyChannelControlCoordinator"/> to the specified model.
		/// </summary>
		/// <param name="model">The mainframe model to be adapted to.</param>
		/// <remarks>
		/// Currently this method is empty.
		/// </remarks>
		public void ConformTo(SpaModel model)
		{
		}

		/// <summary>
		/// Posts the request to show the current dialog in which you configure the standby channel control.
		/// </summary>
		public void ShowGuiAsModal()
		{
		}

		/// <summary>
		/// Enables the functions to control <see cref="StandbyChannelControl"/>.
		/// </summary>
		/// <param name="itemizer"></param>
		public void SetItemizer(IItemizer itemizer)
		{
		}

		/// <summary>
		/// Does nothing; no messages are ever shown by this coordinator.
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
		}

        /// <summary>
        /// Sets the activity indicator on the button.
        /// </summary>
        /// <param name="indicator">Activity indicator.</param>
        public void SetIndicator(IStandbyStatusIndicator indicator)
        { 
        }

		/// <summary>
		/// Sets the operability of the coordinator.
		/// </summary>
		/// <param name="operable">True, if expected to be operable. False, otherwise.</param>
		public void SetOperability(bool operable)
		{
		}

		/// <summary>
		/// Empty handler that only keeps the events non-null.
		/// </summary>
		static void Fallback(object sender, EventArgs e)
		{
		}
	}
}
