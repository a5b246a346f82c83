// Stand-in for the vendor's DXHelpExcludeAttribute: marks a type as left out of generated help. It has no effect here.
namespace System.ComponentModel {
	[AttributeUsage(AttributeTargets.All)]
	public sealed class DXHelpExcludeAttribute : Attribute {
		public DXHelpExcludeAttribute(bool exclude) {
			Exclude = exclude;
		}
		public bool Exclude { get; private set; }
	}
}
