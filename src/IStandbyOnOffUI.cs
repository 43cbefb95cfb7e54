using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
}
