namespace DevExpress.Web.Resources.Localization.DataAccess.UI {
	/// <summary>
	/// Hidden from IntelliSense and from generated help, and it declares no members.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.ComponentModel.DXHelpExcludeAttribute(true)]
	public class ResFinder {
		/// <summary>
		/// The purpose of this type is to find resources.
		/// </summary>
		public ResFinder() { }
	}
}
