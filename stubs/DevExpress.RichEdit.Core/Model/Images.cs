// Stand-in for the office engine's images and image cache: an image keeps its encoded bytes; the cache gives
// each image a key, counting from 1.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.Office.Utils {
	public enum OfficeImageFormat { Png, Jpeg, Bmp, Gif, Tiff, Emf, Wmf }
	public partial class OfficeImage {
		readonly byte[] bytes;
		protected OfficeImage(byte[] bytes) {
			this.bytes = bytes;
		}
		public int ImageCacheKey { get; internal set; }
		public Size Size {
			get {
				using(Image image = Image.FromStream(new MemoryStream(bytes)))
					return image.Size;
			}
		}
		public static OfficeImage CreateImage(Image image) {
			MemoryStream stream = new MemoryStream();
			image.Save(stream, ImageFormat.Png);
			return new OfficeReferenceImage(stream.ToArray());
		}
		/// <summary>The image encoded in the format.</summary>
		public byte[] GetImageBytes(OfficeImageFormat format) {
			using(Image image = Image.FromStream(new MemoryStream(bytes))) {
				MemoryStream stream = new MemoryStream();
				image.Save(stream, ToImageFormat(format));
				return stream.ToArray();
			}
		}
		static ImageFormat ToImageFormat(OfficeImageFormat format) {
			switch(format) {
				case OfficeImageFormat.Jpeg: return ImageFormat.Jpeg;
				case OfficeImageFormat.Bmp: return ImageFormat.Bmp;
				case OfficeImageFormat.Gif: return ImageFormat.Gif;
				case OfficeImageFormat.Tiff: return ImageFormat.Tiff;
				case OfficeImageFormat.Emf: return ImageFormat.Emf;
				case OfficeImageFormat.Wmf: return ImageFormat.Wmf;
			}
			return ImageFormat.Png;
		}
	}
	/// <summary>An image kept in a document's image cache.</summary>
	public class OfficeReferenceImage : OfficeImage {
		internal OfficeReferenceImage(byte[] bytes) : base(bytes) { }
	}
	public class ImageCacheBase {
		readonly Dictionary<int, OfficeReferenceImage> images = new Dictionary<int, OfficeReferenceImage>();
		public OfficeReferenceImage GetImageByKey(int key) {
			OfficeReferenceImage result;
			return images.TryGetValue(key, out result) ? result : null;
		}
		internal OfficeReferenceImage Add(byte[] bytes) {
			OfficeReferenceImage image = new OfficeReferenceImage(bytes);
			image.ImageCacheKey = images.Count + 1;
			images.Add(image.ImageCacheKey, image);
			return image;
		}
	}
	public static class Units {
		public static float PointsToPixelsF(float points, float dpi) { return points * dpi / 72f; }
	}
}
namespace DevExpress.Office.Drawing {
	/// <summary>
	/// The layout engine's font metrics, which the stand-in does not measure: the usual typographic proportions
	/// of a superscript (58% of the size) and of a subscript's drop (14% of the size).
	/// </summary>
	public class FontInfo {
		public double GetSuperscriptYSize(double fontSize) { return fontSize * 0.58; }
		public double GetSubscriptYOffset(double fontSize) { return fontSize * 0.14; }
	}
	public class FontDescriptor {
		public FontDescriptor(string name, bool bold, bool italic) {
			Name = name;
			FontInfo = new FontInfo();
		}
		public string Name { get; private set; }
		public FontInfo FontInfo { get; private set; }
	}
	public static class FontManager {
		public static FontDescriptor GetFontDescriptor(string name, bool bold, bool italic) {
			return new FontDescriptor(name, bold, italic);
		}
	}
}
