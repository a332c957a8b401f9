// Some files of the other parts import these namespaces (a using directive each) but use no type from
// them. Each holds this empty marker so that the imports resolve.
namespace Renlaza.Common.Business { internal static class NamespaceMarker { } }
namespace Renlaza.Common.Exceptions { internal static class NamespaceMarker { } }
namespace Renlaza.Common.Interface { internal static class NamespaceMarker { } }
namespace Renlaza.Common.Objects { internal static class NamespaceMarker { } }
namespace Renlaza.Common.Queries { internal static class NamespaceMarker { } }
namespace Renlaza.Common.Resources { internal static class NamespaceMarker { } }
namespace Renlaza.Common.UserInterface.Resource { internal static class NamespaceMarker { } }
namespace Renlaza.GALVARA.Common.Language { internal static class NamespaceMarker { } }
namespace Renlaza.GALVARA.Common.Objects.Resources { internal static class NamespaceMarker { } }
namespace Renlaza.GALVARA.Common.Resources { internal static class NamespaceMarker { } }
