namespace BugTrackerApi.Common {
    /// <summary>
    /// Receives a log text and its category (for example "generic").
    /// </summary>
    public delegate void LoggingDelegate(string message, string category);
}
