namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Standby Channel Control Coordinator Provider の集合。
    /// 対象を扱える最初の Provider で Standby Channel Control Coordinator を作成する。
    /// </summary>
    public class StandbyChannelControlCoordinatorProviderSet
    {
        /// <summary>
        /// Order matters: the first provider to return a coordinator wins, and the B1500A provider
        /// is tried first.
        /// </summary>
        private static readonly IStandbyChannelControlCoordinatorProvider[] providers = new IStandbyChannelControlCoordinatorProvider[] {
            new StandbyChannelControlCoordinatorProvider(),    // B1500A
            new Ag415xStandbyChannelControlCoordinatorProvider(),    // Ag415x
        };

        public IStandbyChannelControlCoordinator Create(object target)
        {
            foreach (IStandbyChannelControlCoordinatorProvider provider in providers)
            {
                IStandbyChannelControlCoordinator result = provider.Create(target);  // 持ち主判別候補
                if (result != null)
                {
                    return result;
                }
            }
            // Null is returned when no provider handles the target, so callers must check for it.
            return null;
        }
    }
}
