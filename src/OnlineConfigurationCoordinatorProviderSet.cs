/*
 * Picks the online configuration coordinator for a configured instrument by asking each known
 * provider in turn. The model is queried once from the configuration, and the first provider
 * returning a non-null coordinator wins. Null comes back when no provider handles the model.
 */
using Agilent.BELDEREX.Logging.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using System.IO;

namespace Agilent.BELDEREX.Profile
{
    public class OnlineConfigurationCoordinatorProviderSet
    {
        /// <summary>
        /// Shared by all instances; the array order is the order providers are tried, so an earlier
        /// provider takes precedence over later ones.
        /// </summary>
        private static readonly IOnlineConfigurationCoordinatorProvider[] providers =
            new IOnlineConfigurationCoordinatorProvider[] 
            {
                new OnlineConfigurationCoordinatorProvider() ,
                new AgB1505AOnlineConfigurationCoordinatorProvider() ,
                new Ag415xOnlineConfigurationCoordinatorProvider()
            };

        public IOnlineConfigurationCoordinator Create(IConfiguration target, ILogReader logReader)
        {
            SpaModel model = target.QuerySpaModel();
            foreach (IOnlineConfigurationCoordinatorProvider provider in providers)
            {
                IOnlineConfigurationCoordinator coordinator = provider.Create(model, target, logReader);
                if (coordinator != null)
                {
                    return coordinator;
                }
            }
            // Reached when every provider returned null for this model.
            return null;
        }

    }
}
