namespace DevExpress.Web.Resources.Localization.XtraReports.Extensions.Wizards.Localization {
	/// <summary>
	/// The purpose of this type is to find resources.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.ComponentModel.DXHelpExcludeAttribute(true)]
	public class ResFinder {
		/// <summary>
		/// Public parameterless constructor; the type holds no state.
		/// </summary>
		public ResFinder() {  }
	}
}
