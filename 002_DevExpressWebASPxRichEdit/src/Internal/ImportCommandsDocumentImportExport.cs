/*
 * Exceptions that wrap a failed save or open and reuse the inner message.
 */
using System;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class DocumentCannotBeSavedException : Exception {
		public DocumentCannotBeSavedException() { }
		/// <summary>
		/// If exc is null this throws NullReferenceException, because exc.Message is read first.
		/// </summary>
		public DocumentCannotBeSavedException(Exception exc) : base(exc.Message, exc) { }
	}
	public class DocumentCannotBeOpenedException : Exception {
		public DocumentCannotBeOpenedException(Exception exc) : base(exc.Message, exc) { }
	}
}
