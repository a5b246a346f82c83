namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    /// <summary>
    /// A business object (project, test plan, test container) that carries free-form settings,
    /// which plug-ins read and write by key.
    /// </summary>
    public interface IDynamicSettingsProvider
    {
        DynamicSettings DynamicSettings { get; }
    }
}
