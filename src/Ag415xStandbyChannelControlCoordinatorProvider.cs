namespace Agilent.BELDEREX.Profile
{
	using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

	/// <summary>
	/// Ag415xStandbyChannelControlCoordinatorProvider implements <see cref="IStandbyChannelControlCoordinatorProvider"/> interface,
	/// designed for instantiating instances of <see cref="Ag415xStandbyChannelControlCoordinator"/> type.
	/// Provides the creator method for helping the facilities of plugged in Automation Software execute the corresponding
	/// <see cref="Create"/> to create new instance of <see cref="IStandbyChannelControlCoordinator"/> type.
	/// </summary>
	public class Ag415xStandbyChannelControlCoordinatorProvider : IStandbyChannelControlCoordinatorProvider
	{
		/// <summary>
		/// Create an instance implementing the <see cref="IStandbyChannelControlCoordinator"/> for the specified target.
		/// </summary>
		/// <param name="target">The object to which the instance of <see cref="IStandbyChannelControlCoordinator"/> to be created is to control.</param>
        /// <returns>A new instance that implements <see cref="IStandbyChannelControlCoordinator"/> interface. Returns *null* when the specified target does not support <see cref="IStandbyChannelControlCoordinator"/> interface.</returns>
		public IStandbyChannelControlCoordinator Create(object target)
		{
			// Any target that is not an IAg415xConfiguration, null included, returns null and does
			// not throw.
			if (!(target is IAg415xConfiguration))
			{
				return null;
			}
			return new Ag415xStandbyChannelControlCoordinator();
		}
	}
}
