using System.Security.Cryptography;
using System.Web;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Internal.Resources;

// The loading image the web resource handlers name (a blank placeholder: the control's own image is not shipped).
[assembly: System.Web.UI.WebResource("DevExpress.Web.ASPxRichEdit.Images.reImageLoading.gif", "image/gif")]

namespace DevExpress.Web.ASPxRichEdit.Internal {
}
