using System.Web;

namespace Ralvenor.VoyagerLibrary.WebForms
{
    /// <summary>
    /// The query string of the current request.
    /// </summary>
    public class QueryString
    {
        /// <summary>
        /// The current request's path and query string, e.g. "/Voyager/a.aspx?x=1".
        /// </summary>
        public string AllUrl
        {
            get
            {
                var request = HttpContext.Current.Request;
                return request.QueryString.Count > 0 ? request.Path + "?" + request.QueryString : request.Path;
            }
        }
    }
}
