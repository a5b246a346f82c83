using System.Web.UI;
using System.Web.UI.HtmlControls;
using JetBrains.Annotations;

namespace Ralvenor.VoyagerLibrary.WebForms.Base
{
    /// <summary>
    /// A common base for all System.Web.UI.UserControl classes.
    /// </summary>
    public class UserControlBase : UserControl
    {
		/// <summary>
        /// The error text used when printing the error text on the page.
        /// The getter gets the <see cref="PageBase.ErrorTextControl"/> inner html.
        /// The setter sets the <see cref="PageBase.ErrorTextControl"/> inner html.
        /// </summary>
        public virtual string ErrorText
        {
            get { return ErrorTextControl.InnerHtml; }
            set
            {
                ErrorTextControl.InnerHtml = value;
                ErrorTextControl.Visible = ErrorTextControl.InnerHtml.Length > 0;
            }
        }

        /// <summary>
        /// The error text control used when printing the error text on the page.
        /// </summary>
        public virtual HtmlGenericControl ErrorTextControl
        {
            get
            {
                // Returns null when the page does not derive from PageBase, so ErrorText then
                // throws on access.
                var page = Page as PageBase;
                return page != null ? page.ErrorTextControl : null;
            }
        }

        [PublicAPI]
        protected static string GlobalJSKeyDownEnterHandler( Control button )
        {
            return PageBase.GlobalJSKeyDownEnterHandler( button );
        }

        [PublicAPI]
        public string GlobalJSKeyDownEnterHandler( string buttonID )
        {
            // The cast throws when the hosting page does not derive from PageBase.
            return ((PageBase)this.Page).GlobalJSKeyDownEnterHandler( buttonID );
        }
    }
}
