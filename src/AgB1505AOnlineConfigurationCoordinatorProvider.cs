namespace Agilent.BELDEREX.Profile
{
	using Agilent.BELDEREX.GuiModels.Applications;
	using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
	using Agilent.BELDEREX.Logging.ServiceInterface;

	/// <summary>
	/// AgB1505AOnlineConfigurationCoordinatorProvider is an implementation
	/// of <see cref="IOnlineConfigurationCoordinatorProvider"/> interface,
	/// designed for instantiating instances of <see cref="AgB1505AOnlineConfigurationCoordinator"/> type.
	/// </summary>
	/// <remarks>
	/// For API stability purpose, implementors should mark this class as sealed.
	/// </remarks>
	/// <p>Implementation Specific Restrictions:</p>
	/// <para>
	/// Agilent B1505A model Power Device Analyzer and Curve Tracer supports IOnlineConfigurationCoordinator.
	/// </para>
	public class AgB1505AOnlineConfigurationCoordinatorProvider : IOnlineConfigurationCoordinatorProvider
	{
		/// <summary>
		/// Create an instance of <see cref="IOnlineConfigurationCoordinator"/> for the specified instance of <see cref="SpaModel"/>.
		/// </summary>
		/// <param name="model">An enumerated value corresponding to the instrument mainframe model.</param>
		/// <param name="target">The <see cref="IConfiguration"/> object to be controlled.</param>
		/// <param name="logReader"><see cref="ILogReader"/> interface of log transporting user interface.</param>
		/// <returns>A new instance of <see cref="IOnlineConfigurationCoordinator"/> interface. Returns *null* when the specified model does not support <see cref="IOnlineConfigurationCoordinator"/> interface.</returns>
		public IOnlineConfigurationCoordinator Create(SpaModel model, IConfiguration target, ILogReader logReader)
		{
			IAgB1500AConfiguration config;
			// Only the B1505A is accepted; any other model returns null at once, before the target
			// is cast.
			if (model != SpaModel.ModelB1505A)
			{
				return null;
			}

			// A B1505A whose target is not an IAgB1500AConfiguration also returns null and does
			// not throw.
			config = target as IAgB1500AConfiguration;
			if (config == null)
			{
				return null;
			}
			// Uses the constructor that creates its own form; a null logReader makes it throw
			// ArgumentNullException.
			return new AgB1505AOnlineConfigurationCoordinator(config, logReader);
		}
	}
}
