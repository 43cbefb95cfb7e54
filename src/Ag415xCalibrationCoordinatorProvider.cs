/*
 * Creates a calibration coordinator only for Ag415x configurations; any other target, or a null
 * one, makes Create return null instead of throwing.
 */
using Ag415xC = Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	public class Ag415xCalibrationCoordinatorProvider : ICalibrationCoordinatorProvider
	{
		public ICalibrationCoordinator Create(Ag415xC.IConfiguration target)
		{
      Ag415xC.IAg415xConfiguration config = target as Ag415xC.IAg415xConfiguration;
      if (config != null)
      {
        return new Ag415xCalibrationCoordinator(config.Calibration);
      }
      return null;
		}
	}
}
