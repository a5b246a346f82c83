using System.Security.Cryptography;
using System.Web;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Internal.Resources;

namespace DevExpress.Web.ASPxRichEdit.Internal {
}
