namespace SybeNix.PlugInConnector.Common
{
    /// <summary>
    /// One module of a plug-in assembly; the host sets <see cref="Host"/> before it calls
    /// <see cref="Initialize"/>.
    /// </summary>
    public interface IPlugInModule
    {
        IPlugInHost Host { set; }

        IPlugInAssembly Assembly { get; }

        bool IsActive { get; }

        string Name { get; }

        void Initialize();
    }
}
