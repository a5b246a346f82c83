// Stand-in for the vendor's shared JSON serializer. 002's files name it in a using alias but call none of its
// members (their JSON goes through the web library's HtmlConvertor), so it has none.
namespace DevExpress.Utils.Json {
	public static class JsonSerializer {
	}
}
