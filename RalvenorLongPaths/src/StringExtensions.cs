using System;

namespace RalvenorLongPaths
{
    /// <summary>
    /// String comparisons used for names and paths.
    /// </summary>
    public static partial class StringExtensions
    {
        /// <summary>
        /// Ordinal comparison that ignores case; two nulls are equal.
        /// </summary>
        public static bool EqualsNoCase(this string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
