using System.Web;

namespace BugTrackerApi.Internals
{
    /// <summary>
    /// Maps a file extension such as ".png" to its MIME type.
    /// </summary>
    internal static class MimeHelper
    {
        /// <summary>
        /// Unknown or empty extensions give "application/octet-stream".
        /// </summary>
        public static string MapFileExtensionToMimeType(string extension)
        {
            return MimeMapping.GetMimeMapping("file" + extension);
        }
    }
}
