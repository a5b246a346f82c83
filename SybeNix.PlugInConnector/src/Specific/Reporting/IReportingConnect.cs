namespace SybeNix.PlugInConnector.Specific.Reporting
{
    /// <summary>
    /// A plug-in module that brings reports: the report list calls Init once, after its built-in
    /// reports are registered.
    /// </summary>
    public interface IReportingConnect
    {
        void Init(IReportCentral central);
    }
}
