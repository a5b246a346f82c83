/*
 * Assembly-level attribute whose registration hook adds the rich edit work session to the work
 * session factory.
 */
using System;
using DevExpress.Web.Internal;
using DevExpress.Web.Office.Internal;
namespace DevExpress.Web.ASPxRichEdit.Internal {
    [AttributeUsage(AttributeTargets.Assembly)]
    public class RichEditWorkSessionRegistration : WorkSessionRegistrationAttributeBase {
        protected override void RegisterWorkSessionFactory() {
            RichEditWorkSession.RegisterInFactory();
        }
    }
}
