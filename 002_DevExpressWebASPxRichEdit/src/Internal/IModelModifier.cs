using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// One change a command applies, read from the client's state list.
	/// </summary>
	public interface ICommandState {
		void Load(ArrayList state);
	}
	/// <summary>
	/// Applies a change of a state to the document, after asking whether the user may make it.
	/// </summary>
	public interface IModelModifier<T> where T : ICommandState {
		bool CanModify(T stateObject);
		void Modify(T stateObject);
	}
}
