// Stand-in: the outside framework's namespaces that src imports; a marker type only where nothing of them is used.
namespace Agilent.BELDEREX.DataModels.IO { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.DataModels.ParamCollection { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.DataModels.Reflection { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.DataModels.Types { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.DataModels.UserDefinedModel { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.DataModels.Utility { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.GuiModels.Auxiliary { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.Instrumentation.InterOpModels { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.Composition { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.Composition { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.Interop.Service { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.KeyControl { internal static class NamespaceMarker { } }
namespace Agilent.BELDEREX.Security { internal static class NamespaceMarker { } }
