// Stand-in for the vendor web library's item image properties: the URL of an item's image; empty when unset.
namespace DevExpress.Web {
	public class ItemImagePropertiesBase {
		public ItemImagePropertiesBase() {
		}
		public ItemImagePropertiesBase(string url) {
			Url = url;
		}
		public string Url { get; set; }
		public bool IsEmpty { get { return string.IsNullOrEmpty(Url); } }
	}
}
