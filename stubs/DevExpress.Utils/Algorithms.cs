// Stand-in for the vendor's utility algorithms: the binary search the rich edit's field lookups use.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils {
	public static class Algorithms {
		/// <summary>
		/// Binary search of a list whose items the comparable orders from its side: CompareTo(item) is below 0 when
		/// the item lies before the sought one. Gives the item's index, else the complement of where it would go.
		/// </summary>
		public static int BinarySearchReverseOrder<T>(IList<T> list, IComparable<T> comparable) {
			int low = 0, high = list.Count - 1;
			while(low <= high) {
				int middle = low + (high - low) / 2;
				int result = comparable.CompareTo(list[middle]);
				if(result == 0)
					return middle;
				if(result > 0)
					low = middle + 1;
				else
					high = middle - 1;
			}
			return ~low;
		}
	}
}
