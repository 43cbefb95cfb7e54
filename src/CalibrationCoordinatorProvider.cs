/*
 * Picks a calibration coordinator for an instrument configuration by asking a fixed list of
 * providers in turn.
 */
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
	public class CalibrationCoordinatorProvider : ICalibrationCoordinatorProvider {
		public ICalibrationCoordinator Create(IConfiguration target) {
			// Only IAgB1500AConfiguration targets are accepted; any other gives null so the next
			// provider can try.
			Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface.IAgB1500AConfiguration localTarget
				= target as Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface.IAgB1500AConfiguration;
			if (null != localTarget) {
				return new CalibrationCoordinator(localTarget.Calibration, localTarget.SmuZeroCancel, localTarget.CmuCalibration);
			}
			else {
				return null;
			}
		}
	}

	public class CalibrationCoordinatorProviderSet {
		/// <summary>
		/// Order matters: the first provider returning non-null wins, and null means no provider
		/// matched.
		/// </summary>
		private static readonly ICalibrationCoordinatorProvider[] providers = new ICalibrationCoordinatorProvider[]{
			new CalibrationCoordinatorProvider(),
			new Ag415xCalibrationCoordinatorProvider()
		};
		public ICalibrationCoordinator Create(IConfiguration target) {
			foreach (ICalibrationCoordinatorProvider eachProvider in providers){
				ICalibrationCoordinator result = eachProvider.Create(target);
				if (null != result){
					return result;
				}
			}
			return null;
		}
	}
}
