/*
 * Builds a StandbyChannelControlCoordinator when the target is an IAgB1500AConfiguration, using
 * its StandbyChannelControl. For any other target, or null, it returns null so that a caller can
 * try another provider.
 */
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// B1500A 用の Standby Channel Control Coordinator Provider。
    /// </summary>
    public class StandbyChannelControlCoordinatorProvider : IStandbyChannelControlCoordinatorProvider
    {
        public IStandbyChannelControlCoordinator Create(object target)
        {
            IAgB1500AConfiguration machine = target as IAgB1500AConfiguration;
            if (machine != null)
            {
                return new StandbyChannelControlCoordinator(machine.StandbyChannelControl);
            }
            return null;
        }
    }
}
