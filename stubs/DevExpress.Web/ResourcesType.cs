// Stand-in for the vendor web library's ResourcesType: the kinds of client resources the devExpress/resources
// section of web.config lets the controls attach to a page by themselves.
namespace DevExpress.Web {
	public enum ResourcesType {
		DevExtreme,
		ThirdParty
	}
}
