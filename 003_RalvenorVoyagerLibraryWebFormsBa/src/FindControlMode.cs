namespace Ralvenor.VoyagerLibrary.WebForms.Base
{
    /// <summary>
    /// Mode for PageBase's FindControlExtended function.
    /// </summary>
    public enum FindControlMode
    {
        /// <summary>
        /// Deep searches the whole subtree; Shallow only the top level.
        /// </summary>
        Deep,
        Shallow,
    }
}
