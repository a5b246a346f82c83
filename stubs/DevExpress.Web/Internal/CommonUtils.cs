// Stand-in for the vendor web library's CommonUtils: the argument checks its settings use.
using System;

namespace DevExpress.Web.Internal {
	public static class CommonUtils {
		public static void CheckNegativeValue(double value, string propertyName) {
			if(value < 0)
				throw new ArgumentOutOfRangeException(propertyName, value, "The value must not be negative.");
		}
		public static void CheckNegativeOrZeroValue(double value, string propertyName) {
			if(value <= 0)
				throw new ArgumentOutOfRangeException(propertyName, value, "The value must be greater than zero.");
		}
	}
}
