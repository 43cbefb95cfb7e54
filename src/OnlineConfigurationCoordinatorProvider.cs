using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Logging.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// A class to provide IOnlineConfigurationCoordinator instance for AG-B1500A model.
    /// </summary>
    public class OnlineConfigurationCoordinatorProvider : IOnlineConfigurationCoordinatorProvider
    {
        /// <summary>
        /// Creates an instance of IOnlineConfigurationCoordinator that can handle given 'model'.
        /// </summary>
        /// <param name="model">AG-B1500A instrument model for which configuration is given.</param>
        /// <param name="target">An instance of IConfiguration representing the instrument.</param>
        /// <param name="logReader">A log reader.</param>
        /// <returns>An instance of IOnlineConfigurationCoordinator.</returns>
        public Agilent.BELDEREX.Profile.IOnlineConfigurationCoordinator Create(SpaModel model , IConfiguration target , ILogReader logReader)
        {
            // Only the AgB1500A model is handled. For any other model null is returned, so the
            // provider set tries the next provider.
            if (model == SpaModel.AgB1500A)
            {
                // A target that reports AgB1500A but lacks the B1500A configuration interface also
                // gives null rather than throwing.
                IAgB1500AConfiguration config = target as IAgB1500AConfiguration;
                if (config == null)
                {
                    return null;
                }
                return new OnlineConfigurationCoordinator(config, logReader);
            }
            return null;
        }
    }
}
