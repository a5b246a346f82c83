// Stand-in for the office engine's image helpers the picture commands use: an image's size in model units
// (twips), a picture read from a "data:" URI, and the exception helper.
using System;
using System.Drawing;
using System.IO;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Office.Utils {
	public partial class OfficeImage {
		/// <summary>The size at 96 dpi in twips (15 a pixel).</summary>
		public Size SizeInTwips { get { Size size = Size; return new Size(size.Width * 15, size.Height * 15); } }
	}
	public static class Exceptions {
		public static void ThrowArgumentException(string propName, object propValue) {
			throw new ArgumentException(string.Format("The value '{0}' of '{1}' is not valid.", propValue, propName), propName);
		}
	}
}
namespace DevExpress.Office.Utils.Internal {
	public static class InternalOfficeImageHelper {
		public static Size CalculateImageSizeInModelUnits(OfficeImage image, DocumentModelUnitConverter unitConverter) {
			return image.SizeInTwips;
		}
	}
}
namespace DevExpress.Office.Services.Implementation {
	/// <summary>The bytes of a "data:...;base64," URI; null for any other URI (nothing is fetched).</summary>
	public class DataStringUriStreamProvider {
		public Stream GetStream(string uri) {
			if(uri == null || !uri.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
				return null;
			int comma = uri.IndexOf(',');
			if(comma < 0 || !uri.Substring(0, comma).EndsWith(";base64", StringComparison.OrdinalIgnoreCase))
				return null;
			return new MemoryStream(Convert.FromBase64String(uri.Substring(comma + 1)));
		}
	}
}
