// Stand-in for the vendor's shared argument checks and delegate type.
using System;

namespace DevExpress.Utils {
	/// <summary>A function of one argument; the first type parameter is the result.</summary>
	public delegate TResult Function<TResult, T>(T arg);
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if(value == null)
				throw new ArgumentNullException(name);
		}
	}
	public static class DXColor {
		public static bool IsTransparentOrEmpty(System.Drawing.Color color) {
			return color.IsEmpty || color.A == 0;
		}
	}
}
