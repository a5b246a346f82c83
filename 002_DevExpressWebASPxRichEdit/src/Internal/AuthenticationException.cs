/*
 * Exception thrown when a command is refused permission to change the document.
 */
using System;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class AuthenticationException : Exception { 
		public AuthenticationException() { }
		public AuthenticationException(string message, Exception exc) : base(message, exc) { }
	}
}
