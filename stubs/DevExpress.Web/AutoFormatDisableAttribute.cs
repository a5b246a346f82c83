// Stand-in for the vendor web library's AutoFormatDisableAttribute: marks a property that the designer's
// auto-format leaves alone; no effect here.
using System;

namespace DevExpress.Web {
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AutoFormatDisableAttribute : Attribute {
	}
}
