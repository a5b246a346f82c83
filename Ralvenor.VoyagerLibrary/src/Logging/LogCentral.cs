using System;

namespace Ralvenor.VoyagerLibrary.Logging
{
    public static partial class LogCentral
    {
        /// <summary>
        /// Expands the macros of a file path or text: environment variables written as %NAME%.
        /// Null and empty text are returned as they are.
        /// </summary>
        public static string ExpandFilePathMacros(string text)
        {
            return string.IsNullOrEmpty(text) ? text : Environment.ExpandEnvironmentVariables(text);
        }
    }
}
