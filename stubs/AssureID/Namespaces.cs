// Stands in for the AssureID SDK namespaces that the program imports without using anything of them; each holds one marker so that its `using` line compiles.
namespace AssureTec.AssureID.SDK.Components { internal static class NamespaceMarker { } }
namespace AssureTec.AssureID.SDK.Components.Acquire { internal static class NamespaceMarker { } }
namespace AssureTec.AssureID.SDK.UI { internal static class NamespaceMarker { } }
namespace AssureTec.AssureID.SDK.Utilities { internal static class NamespaceMarker { } }
namespace AssureTec.AssureID.SDK.IDModel { internal static class NamespaceMarker { } }
namespace AssureTec.AssureID.Platform.SDK.DataModel { internal static class NamespaceMarker { } }
namespace AssureTec.AssureID.Platform.SDK.BusinessModel { internal static class NamespaceMarker { } }
