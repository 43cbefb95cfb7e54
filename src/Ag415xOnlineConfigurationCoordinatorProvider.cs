namespace Agilent.BELDEREX.Profile
{
	using Agilent.BELDEREX.GuiModels.Applications;
	using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
	using Agilent.BELDEREX.Logging.ServiceInterface;

	/// <summary>
	/// Ag415xOnlineConfigurationCoordinatorProvider is an implementation
	/// of <see cref="IOnlineConfigurationCoordinatorProvider"/> interface,
	/// designed for instantiating instances of <see cref="Ag415xOnlineConfigurationCoordinator"/> type.
	/// </summary>
	/// <remarks>
	/// For API stability purpose, implementors should mark this class as sealed.
	/// </remarks>
	public class Ag415xOnlineConfigurationCoordinatorProvider : IOnlineConfigurationCoordinatorProvider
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
			IAg415xConfiguration config;

			// Only the 4155/4156 family, with or without the C suffix, gets this coordinator; any
			// other model returns null so another provider can handle it.
			switch (model)
			{
				case SpaModel.Model4155C:
				case SpaModel.Model4156C:
				case SpaModel.Model4155:
				case SpaModel.Model4156:
					// A model in the family whose target is not an IAg415xConfiguration also
					// returns null and does not throw.
					config = target as IAg415xConfiguration;
					if (config == null)
					{
						return null;
					}
					// Uses the constructor that creates its own form; a null logReader makes it
					// throw ArgumentNullException.
					return new Ag415xOnlineConfigurationCoordinator(config, logReader);
				default:
					return null;
			}
		}
	}
}
