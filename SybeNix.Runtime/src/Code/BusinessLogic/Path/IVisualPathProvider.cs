namespace SybeNix.Runtime.Code.BusinessLogic.Path
{
    /// <summary>
    /// An object that can show where it stands in the project tree.
    /// </summary>
    public interface IVisualPathProvider
    {
        /// <summary>
        /// The names from the top of the tree down to this object, joined by " / ".
        /// </summary>
        string GetVisualPath();
    }
}
