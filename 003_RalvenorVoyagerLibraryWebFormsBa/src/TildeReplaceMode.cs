namespace Ralvenor.VoyagerLibrary.WebForms.Base
{
    /// <summary>
    /// Replace mode for ReplaceTilde function.
    /// </summary>
	public enum TildeReplaceMode
	{
		Normal,
		/// <summary>
		/// FullRootedUrl also prefixes scheme and host to the application path.
		/// </summary>
		FullRootedUrl,
	}
}
