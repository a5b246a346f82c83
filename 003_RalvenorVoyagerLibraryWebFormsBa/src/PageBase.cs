using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using JetBrains.Annotations;
using Ralvenor.VoyagerLibrary.WebForms.Properties;

namespace Ralvenor.VoyagerLibrary.WebForms.Base
{
    /// <summary>
    /// A common base class for all System.Web.UI.Page classes.
    /// </summary>
    public class PageBase : Page
    {
        /// <summary>
        /// Retrieves the culture of the browser (if any).
        /// </summary>
        public static CultureInfo BrowserCulture
        {
            get
            {
                // The lookup tries the full tag first, falls back to the two-letter code, and
                // finally to en-US, so this getter never throws for a bad Accept-Language value.
                var lang = BrowserLanguage4;
                try
                {
                    return new CultureInfo(lang);
                }
                catch (ArgumentException)
                {
                    var lang2 = BrowserLanguage2;
                    try
                    {
                        var ret = new CultureInfo(lang2);
                        // A neutral culture such as "de" cannot drive formatting, so it is widened
                        // to a specific one by doubling the code, e.g. "de" becomes "de-de"; if
                        // that pair does not exist the catch below returns en-US.
                        if (ret.IsNeutralCulture)
                            ret = new CultureInfo(lang2 + "-" + lang2);
                        return ret;
                    }
                    catch (ArgumentException aex)
                    {
                        System.Diagnostics.Trace.TraceWarning(
                            string.Format("Cannot create CultureInfo class for '{0}'. Returning english culture.", lang2), aex);
                        return new CultureInfo("en-US");
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the language of the browser (if any) based on two-characters long ISO code.
        /// </summary>
        public static string BrowserLanguage2
        {
            get
            {
                // Outside a request, or when the browser sends no languages or the first entry is
                // shorter than two characters, the default is "en".
                if (HttpContext.Current == null || HttpContext.Current.Request.UserLanguages == null ||
                    HttpContext.Current.Request.UserLanguages.Length == 0 || 
                    HttpContext.Current.Request.UserLanguages[0].Length < 2)
                    return "en";
                // Only the first, most preferred entry is used; "fr-CA;q=0.8" yields "fr".
                var lang = HttpContext.Current.Request.UserLanguages[0].Substring(0, 2).ToLowerInvariant();
                return lang.Length > 0 ? lang : "en";
            }
        }

        /// <summary>
        /// Retrieves the language of the browser (if any) based on five-characters long ISO code.
        /// </summary>
        public static string BrowserLanguage4
        {
            get
            {
                // Unlike the two-letter getter, this also guards against a null first entry before
                // reading its length.
                if (HttpContext.Current == null || HttpContext.Current.Request.UserLanguages == null ||
                    HttpContext.Current.Request.UserLanguages.Length == 0 ||
                    HttpContext.Current.Request.UserLanguages[0] == null ||
                    HttpContext.Current.Request.UserLanguages[0].Length < 2)
                    return "en-US";
                var lang = HttpContext.Current.Request.UserLanguages[0].ToLowerInvariant();
                // The substring is taken only when a comma is present; the result can still carry
                // a ";q=" weight, which the culture helpers strip with their regex.
                var idx = lang.IndexOf(",", StringComparison.Ordinal);
                if ( idx >= 0 )
                    lang = lang.Substring(1, idx);
                // A bare two-letter code is doubled so that it looks like a specific culture, e.g.
                // "it" becomes "it-it".
                if (lang.Length == 2)
                    lang = $"{lang}-{lang}";
                return lang.Length > 0 ? lang : "en-US";
            }
        }

        /// <summary>
        /// Separator string for multiple error texts.
        /// </summary>
        public static readonly string ErrorTextSeparator = "<br />";

        /// <summary>
        /// The raw URL keeps the application path and query string, so this is the page's own
        /// address as the browser requested it.
        /// </summary>
        public virtual string MyselfComplete => Request.RawUrl;

        /// <summary>
        /// The same address with the application root turned back into "~", e.g.
        /// "/Voyager/a.aspx?x=1" becomes "~/a.aspx?x=1".
        /// </summary>
        public string MyselfCompleteTilde => MakeTildeUrl(MyselfComplete);

        public string Myself => new QueryString().AllUrl;

        /// <summary>
        /// The error text control used when printing the error text on the page.
        /// </summary>
        public virtual HtmlGenericControl ErrorTextControl
        {
            get
            {
                // Both ids are searched deeply from the master page down, so a master page or
                // content placeholder can host the control; missing both is an error, not a null.
                var c = FindControlExtended("ErrorTextControl") as HtmlGenericControl;
                if (c == null)
                {
                    c = FindControlExtended("ErrorTextHtmlControl") as HtmlGenericControl;
                    if (c == null)
                        throw new ApplicationException(Resources.Str_RalvenorLib_Web_Base_PageBase_13);
                    return c;
                }
                return c;
            }
        }

        /// <summary>
        /// The status text control used when printing the status text on the page.
        /// </summary>
        public virtual HtmlGenericControl StatusTextControl
        {
            get
            {
                var c = FindControlExtended("StatusTextControl") as HtmlGenericControl;
                if (c == null)
                {
                    c = FindControlExtended("StatusTextHtmlControl") as HtmlGenericControl;
                    if (c == null)
                        throw new ApplicationException(Resources.Str_RalvenorLib_Web_Base_PageBase_14);
                    return c;
                }
                return c;
            }
        }

        /// <summary>
        /// The error text used when printing the error text on the page.
        /// The getter gets the <see cref="ErrorTextControl"/> inner html.
        /// The setter sets the <see cref="ErrorTextControl"/> inner html.
        /// </summary>
        public virtual string ErrorText
        {
            get { return ErrorTextControl.InnerHtml; }
            set
            {
                ErrorTextControl.InnerHtml = value;
                // The control is hidden whenever the text is empty, so setting "" clears and hides
                // the message area; a null value makes this line throw.
                ErrorTextControl.Visible = ErrorTextControl.InnerHtml.Length > 0;
            }
        }

        /// <summary>
        /// The default OnLoad method.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The thread culture is set in OnLoad after the base load, so Page_Load handlers in
            // derived pages run before it and still see the previous culture.
            base.OnLoad(e);
            //
            SetThreadCulture();
            //
            ClientScript.RegisterClientScriptBlock(
                GetType(),
                "GlobalKeyDownEnterHandlerScript",
                @"<script type=""text/javascript"">
                    function GlobalKeyDownEnterHandler( evt, btn )
                    {
                        if ( !evt )
                        {
                            evt = window.event;
                        }

                        if ( btn )
                        {
                            // Process only the enter key.
                            if ( evt.keyCode == 13 )
                            {
                                // Cancel the default submit.
                                evt.returnValue = false;
                                evt.cancel = true;

                                // Submit the form by programatically clicking the specified button.
                                btn.click();
                            }
                        }
                    }
                </script>" );
        }

        /// <summary>
        /// This function generates a javascript function /to put it into onkeydown event of a control/
        /// that clicks a button if RETURN/ENTER is pressed.
        /// This function is static, so that it can be executed from within designer code.
        /// </summary>
        /// <param name="button"></param>
        /// <returns>The string to write into onkeydown attribute of a control.</returns>
        public static string GlobalJSKeyDownEnterHandler(Control button)
        {
            // The ClientID is written as a bare script identifier, relying on the browser exposing
            // elements by id as globals; an id that is not a valid identifier breaks the handler.
            return $"javascript:return GlobalKeyDownEnterHandler( event, {button.ClientID} )";
        }

        /// <summary>
        /// This function generates a javascript function /to put it into onkeydown event of a control/
        /// that clicks a button if RETURN/ENTER is pressed.
        /// </summary>
        /// <param name="buttonID"></param>
        /// <returns>The string to write into onkeydown attribute of a control.</returns>
        public string GlobalJSKeyDownEnterHandler(string buttonID)
        {
            // A deep search that finds nothing returns null, so an unknown id throws when ClientID
            // is read.
            var button = FindControlExtended(buttonID, FindControlMode.Deep);
            return $"javascript:return GlobalKeyDownEnterHandler( event, {button.ClientID} )";
        }

        /// <summary>
        /// Handle unhandled exceptions.
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            var ex = Server.GetLastError().GetBaseException();
            // Response.Redirect and Response.End abort the thread, so those exceptions are not
            // logged as errors.
            if (!(ex is System.Threading.ThreadAbortException)) // do not log external response redirects as errors
                System.Diagnostics.Trace.TraceError($"Page_Error occurred: {ex.Message}");
            //
            base.OnError(e);
        }

        /// <summary>
        /// Applies the current response's app path modifier to the URL (if any).
        /// </summary>
        /// <param name="url">The url to edit</param>
        /// <returns>Modified URL</returns>
        private static string postProcessReplaceTilde(string url)
        {
            if ( string.IsNullOrEmpty( url ) )
                return url;
            if (HttpContext.Current != null) 
                url = HttpContext.Current.Response.ApplyAppPathModifier(url);
            return url;
        }

        /// <summary>
        /// Replaces the tilde(~) character with the site's root URL relative to the current request. (if any)
        /// i.e. for Request.ApplicationPath="/Voyager/" and path="~/usercontrols/menu.ascx" returns "/Voyager/usercontrols/menu.ascx" string.
        /// </summary>
        /// <param name="path">Path to make root-relative</param>
        /// <returns>Root-relative path</returns>
        public static string ReplaceTilde( string path )
        {
            return ReplaceTilde( path, TildeReplaceMode.Normal );
        }

        public static string ReplaceTilde(string path, TildeReplaceMode replaceMode)
        {
            // Only paths that start with "~" are rewritten; others still get the app path modifier
            // applied.
            if (path == null || path.Length <= 0 || path.IndexOf('~') != 0) 
                return postProcessReplaceTilde(path);

            if (HttpContext.Current == null) 
                return postProcessReplaceTilde(path);

            // A root application yields "" rather than "/", so "~/x" becomes "/x" and not "//x".
            var appPath = (replaceMode == TildeReplaceMode.Normal ||
                replaceMode == TildeReplaceMode.FullRootedUrl ) ?
                HttpContext.Current.Request.ApplicationPath == "/" ?
                                   "" :
                                   HttpContext.Current.Request.ApplicationPath : "";
            if (replaceMode == TildeReplaceMode.FullRootedUrl && appPath != null)
                appPath = (HttpContext.Current.Request.Url.Scheme + @"://" +
                          HttpContext.Current.Request.Url.Authority.TrimEnd('/') + @"/" +
                          appPath.TrimStart('/')).TrimEnd('/');
            // Every "~" in the path is replaced, not only the leading one.
            return postProcessReplaceTilde(path.Replace("~", appPath));
        }

        public static string ReplaceTildeComplete( string path )
        {
            // Unlike ReplaceTilde, the result never gets the response's app path modifier.
            if (path == null || path.Length <= 0 || path.IndexOf('~') != 0)
                return path;
            if (HttpContext.Current == null)
                return path;

            // Read the application path and erase some things
            var requestURL = HttpContext.Current.Request.Url.ToString();
            string requestSchemeURL = null;
            var i = requestURL.IndexOf("://", StringComparison.Ordinal);
            if (i >= 0)
            {
                i += "://".Length;
                var i2 = requestURL.IndexOf("/", i, StringComparison.Ordinal);
                if (i2 > i)
                    requestSchemeURL = requestURL.Substring(0, i2);
            }
            var appPath = HttpContext.Current.Request.ApplicationPath == "/" ?
                                   "" :
                                   HttpContext.Current.Request.ApplicationPath;
            if (!string.IsNullOrEmpty(requestSchemeURL))
            {
                if (appPath != null)
                    appPath = appPath.TrimStart( '/' );
                requestSchemeURL = requestSchemeURL.TrimEnd( '/' );
                appPath = requestSchemeURL + "/" + appPath;
            }
            //
            if ( appPath != null && appPath.EndsWith( "/" ) && path.Contains( "~/" ) )
                path = path.Replace("~/", "~");
            //
            return path.Replace("~", appPath);
        }

        #region Helper functions to replace webform UICulture option

        /// <summary>
        /// Gets the CultureInfo for the language if any or else <see cref="System.Threading.Thread.CurrentThread.CurrentCulture"/>.
        /// </summary>
        public virtual CultureInfo GetCultureInfo()
        {
            return GetCultureInfo(BrowserLanguage4);
        }

        /// <summary>
        /// Gets the CultureInfo for the language if any or else <see cref="System.Threading.Thread.CurrentThread.CurrentCulture"/>.
        /// </summary>
        public virtual CultureInfo GetCultureInfo( string language4 )
        {
            string cLang = string.Empty;
            try
            {
                cLang = language4;
                // IMP: Language is in the form "en-UK;whatever". This is *NOT* supported by the CultureInfo class ctor
                // so we take only the part before the ";", if any.
                // Or before ","
                cLang = Regex.Match( cLang, "([a-zA-Z\\-]+)", RegexOptions.IgnoreCase ).Value;
                // This throws an exception if the language is invalid.
                var ci = new CultureInfo( cLang );
                System.Diagnostics.Trace.TraceInformation( "Returning '{0}'.", cLang );
                return ci;
            }
            catch ( Exception exc )
            {
                System.Diagnostics.Trace.WriteLine( $"Error '{exc}' while getting culture from '{cLang}'." );
            }
            //
            return Thread.CurrentThread.CurrentCulture;
        }

        public virtual void SetThreadCulture()
        {
            SetThreadCulture(BrowserLanguage4);
        }

        public virtual void SetThreadCulture( string language4 )
        {
            string cLang = string.Empty;
            try
            {
                cLang = language4;
                // IMP: Language is in the form "en-UK;whatever". This is *NOT* supported by the CultureInfo class ctor
                // so we take only the part before the ";", if any.
                // Or before ","
                cLang = Regex.Match( cLang, "([a-zA-Z\\-]+)", RegexOptions.IgnoreCase ).Value;
                // This throws an exception if the language is invalid.
                var ci = new CultureInfo( cLang );
                // Neutral cultures are skipped because they cannot be assigned to CurrentCulture.
                if ( !ci.IsNeutralCulture ) 
                {
                    Thread.CurrentThread.CurrentCulture = ci;
                    Thread.CurrentThread.CurrentUICulture = ci;
                }
                //
                if ( !ci.IsNeutralCulture ) 
                {
                    System.Diagnostics.Trace.TraceInformation( "Setting current thread culture to '{0}'.", cLang );
                    //
                    Thread.CurrentThread.CurrentCulture = ci;
                    Thread.CurrentThread.CurrentUICulture = ci;
                }
                else
                    System.Diagnostics.Trace.TraceInformation( "Cannot set current thread culture to '{0}'.", cLang );
            }
            catch ( Exception exc )
            {
                // maybe issue with: this.Request.UserLanguages - sometimes returns something what is nonvalid language
                // for this thread, but it's NOT a big issue, just the language does not fit the user's one!
                System.Diagnostics.Trace.WriteLine( $"Error '{exc.Message}' while setting current thread culture to '{cLang}'. Ignoring. (this is only a warning)." );
            }
        }

        #endregion Helper functions to replace webform UICulture option

        /// <summary>
        /// Scrolls the browser to the anchor passed after loading the form.
        /// </summary>
        /// <param name="anchor">The HyperLink anchor to scroll to. It needs to be added to a Page before this is called.</param>
        public void ScrollInitialToAnchor( HyperLink anchor )
        {
            if ( anchor.Page == null )
                throw new ArgumentException( "The Control must be added to a Page before you can set the ScrollInitialToAnchor to it." );
            // First point, first we need to update the anchor attribute name if it's empty
            var aname = anchor.Attributes[ "name" ];
            // An anchor without a name attribute gets its ClientID as the name, so the generated
            // script has a target to jump to.
            if ( aname == null || aname.Length <= 0 )
            {
                aname = anchor.ClientID;
                anchor.Attributes[ "name" ] = aname;
            }
            ScrollInitialToAnchor(aname);
        }

        /// <summary>
        /// Scrolls the browser to the anchor passed after loading the form.
        /// </summary>
        /// <param name="anchor">The HyperLink anchor to scroll to. It needs to be added to a Page before this is called.</param>
        public void ScrollInitialToAnchor( HtmlAnchor anchor )
        {
            if ( anchor.Page == null )
                throw new ArgumentException( "The Control must be added to a Page before you can set the ScrollInitialToAnchor to it." );
            // First point, first we need to update the anchor attribute name if it's empty
            var aname = anchor.Attributes[ "name" ];
            if ( string.IsNullOrEmpty( aname ) )
            {
                aname = anchor.ClientID;
                anchor.Attributes[ "name" ] = aname;
            }
            ScrollInitialToAnchor(aname);
        }

        /// <summary>
        /// Scrolls the browser to the anchor passed after loading the form.
        /// </summary>
        /// <param name="anchorName">The Anchor name to scroll to. Please be sure the anchor exists.</param>
        public void ScrollInitialToAnchor( string anchorName )
        {
            // Second point, we need to generate the client startup script to scroll to the anchor
            // we also must check that we are accessing the client from a deaf browser, so we'll check that supports scripting.
            if ( Request.Browser.EcmaScriptVersion > new Version() )
            {
                var strScript = new StringBuilder();
                strScript.AppendLine( "<script language='JavaScript'>" );
                strScript.AppendLine( "\tfunction ScrollInitialToAnchor()" );
                strScript.AppendLine( "\t{" );
                // The anchor name is inserted into the script unescaped, so it must not contain
                // quotes.
                strScript.AppendLine( "\t\tdocument.location.href = \"#" + anchorName + "\"" );
                strScript.AppendLine( "\t}" );
                // Assigning window.onload replaces any handler set earlier by other script.
                strScript.AppendLine( "window.onload = ScrollInitialToAnchor;" );
                strScript.AppendLine( "</script>" );

                // A fixed key means only the first anchor registered on a request takes effect.
                ClientScript.RegisterStartupScript( GetType(), "ScrollInitialToAnchor", strScript.ToString() );
            }
        }

        #region Page Find Control Extended

        /// <summary>
        /// Searches this Page's naming container for a server control with the specified id parameter.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>
        /// A System.Web.UI.Control object that represents the specified control. 
        /// </returns>
        [PublicAPI]
        public Control FindControlExtended( string id )
        {
            return FindControlExtended( id, FindControlMode.Deep );
        }

        /// <summary>
        /// Searches this Page's naming container for a server control with the specified id parameter.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="mode"></param>
        /// <returns>
        /// A System.Web.UI.Control object that represents the specified control. 
        /// </returns>
        [PublicAPI]
        public Control FindControlExtended( string id, FindControlMode mode )
        {
            // Nesting MasterPages
            return this.FindControlExtended(Master ?? (Control)this, id, mode);
        }

        /// <summary>
        /// Searches the named container for a server control with the specified id parameter.
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="id"></param>
        /// <param name="mode"></param>
        /// <returns>
        /// A System.Web.UI.Control object that represents the specified control. 
        /// </returns>
        [PublicAPI]
        public Control FindControlExtended( Control parentControl, string id, FindControlMode mode )
        {
            switch ( mode )
            {
                case FindControlMode.Deep:
                    return doFindControlDeepExtended( parentControl, id );
                case FindControlMode.Shallow:
                    // Standard FindControl looks only within the parent's naming container, unlike
                    // the deep search.
                    return parentControl.FindControl( id );
                default:
                    throw new ApplicationException( "Unknown FindControlMode." );
            }
        }

        private static Control doFindControlDeepExtended( Control parentControl, string id )
        {
            if ( parentControl == null )
                return null;
            // Depth-first pre-order search: the parent itself is checked before its children, and
            // the first match wins.
            if ( parentControl.ID == id )
                return parentControl;
            return parentControl.Controls.Cast<Control>().Select( c => doFindControlDeepExtended( c, id ) ).FirstOrDefault( r => r != null );
        }

        [PublicAPI]
        public T FindControlExtended<T>() 
            where T : Control
        {
            return FindControlExtended<T>(FindControlMode.Deep);
        }

        [PublicAPI]
        public T FindControlExtended<T>(FindControlMode mode)
            where T : Control
        {
            // Nesting MasterPages
            return FindControlExtended<T>(Master ?? (Control)this, mode);
        }

        [PublicAPI]
        public T FindControlExtended<T>( Control parentControl, FindControlMode mode )
            where T : Control
        {
            switch ( mode )
            {
                case FindControlMode.Deep:
                    return doFindControlDeepExtended<T>( parentControl );
                case FindControlMode.Shallow:
                    // Only the direct children are searched, not the parent itself.
                    return parentControl.Controls.OfType<T>().Select( c => c ).FirstOrDefault();
                default:
                    throw new ApplicationException( "Unknown FindControlMode." );
            }
        }

        private static T doFindControlDeepExtended<T>( Control parentControl )
            where T : Control
        {
            if ( parentControl == null )
                return null;
            // The parent counts as a match, so calling this on a control of type T returns that
            // control.
            if ( parentControl is T )
                return parentControl as T;
            return parentControl.Controls.Cast<Control>().Select( c => doFindControlDeepExtended<T>( c ) ).Where( r => r != null ).FirstOrDefault();
        }

        #endregion Page Find Control Extended

        public static string MakeTildeUrl(string url)
        {
            // Gives the application root as a path, e.g. "/Voyager"; for a root application it is
            // "", and the url is returned unchanged.
            var appPath = ReplaceTilde("~");
            // Every occurrence of the root is replaced, not only a leading one.
            return appPath != null && appPath.Length > 0 ? url.Replace( appPath, "~" ) : url;
        }
    }
}

namespace Ralvenor.VoyagerLibrary.WebForms
{
    /// <summary>
    /// Which HTTP status a redirect sends.
    /// </summary>
    public enum RedirectMethod
    {
        Temporary = 0, // 302 "HTTP Object Moved"
        Permanent = 1, // 301 "HTTP Moved Permanently"
    }
}
