/*
 * Exception type carrying a message and the exception that caused it.
 */
using System;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class SpellCheckerWordAddedException : Exception {
		public SpellCheckerWordAddedException(string message, Exception exc) : base(message, exc) { }
	}
}
