/*
 * Exception types that carry a message together with the exception that caused it.
 */
using System;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class CalculateDocumentVariableException : Exception {
		public CalculateDocumentVariableException(string message, Exception exc) : base(message, exc) { }
	}
	public class CustomizeMergeFieldsException : Exception {
		public CustomizeMergeFieldsException(string message, Exception exc) : base(message, exc) { }
	}
}
