namespace SybeNix.PlugInConnector.Specific.Tfs
{
    /// <summary>
    /// Data type of a work item field as the host sees it.
    /// </summary>
    public enum TfsFieldType
    {
        String,
        Integer,
        DateTime,
        PlainText,
        Html,
        TreePath,
        History,
        Double
    }
}
