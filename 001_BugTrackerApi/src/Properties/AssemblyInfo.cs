using System.Runtime.CompilerServices;

// The tests reach the tracker helpers, which are internal.
[assembly: InternalsVisibleTo("Enterprise.Tests")]
