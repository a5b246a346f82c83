// Namespaces of the vendor's shared utility, data and export libraries that 002's joined files import (using
// lines) but whose types none of them uses yet: an internal marker each, so that the line resolves; a step that
// uses a namespace's types adds them beside it and drops its marker.
namespace DevExpress.Utils.Design { class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing { class NamespaceMarker { } }
namespace DevExpress.Utils.Internal { class NamespaceMarker { } }
namespace DevExpress.Utils.Json.Converters { class NamespaceMarker { } }
namespace DevExpress.Utils.ListValueConverters { class NamespaceMarker { } }
namespace DevExpress.Utils.Zip { class NamespaceMarker { } }
namespace DevExpress.Data.Export { class NamespaceMarker { } }
namespace DevExpress.Export { class NamespaceMarker { } }
namespace DevExpress.Export.Xl { class NamespaceMarker { } }
namespace DevExpress.Internal { class NamespaceMarker { } }
// Namespaces that the Internal/ command files import.
namespace DevExpress.Utils.About { class NamespaceMarker { } }
namespace DevExpress.Utils.Serializing { class NamespaceMarker { } }
// Namespaces that Internal/RichEditResponse.cs imports.
namespace DevExpress.Utils.Diagnostics { class NamespaceMarker { } }
namespace DevExpress.Utils.Services.Internal { class NamespaceMarker { } }
