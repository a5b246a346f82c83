namespace SybeNix.PlugInConnector.Specific.Reporting
{
    /// <summary>
    /// The application's list of reports, handed to reporting plug-ins so they can add theirs.
    /// </summary>
    public interface IReportCentral
    {
        /// <summary>
        /// Adds a report entry of the type the report list keeps.
        /// </summary>
        void Add(object info);
    }
}
