/*
 * Base classes for commands that change the document model. A command runs only when its edit id
 * is newer than the model's last executed one. It must pass the server-settings check and then an
 * edit check inside a model update, after which its id is recorded. State-based commands load one
 * state object per entry of the State array and apply them in order, failing at the first one that
 * is not allowed. Property-based commands build a modifier from the Property parameter and apply
 * it to each state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public abstract class WebRichEditUpdateModelCommandBase : WebRichEditCommand {
		protected WebRichEditUpdateModelCommandBase(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, commandManager.WorkSession.RichEdit.DocumentModel) {
		}
		#region Abstract protected method
		protected abstract void PerformModifyModel();
		protected abstract bool CanModifyModel();
		#endregion
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			int? id = EditIncrementalId;
			// This skips commands with no edit id, or with an id not greater than the last
			// executed one, so a repeated command never changes the model twice; for example, if
			// the last id is 5, id 5 is ignored and id 6 runs.
			if(id > DocumentModel.LastExecutedEditCommandId && id != null) {
				if(!IsValidOperation())
					throw new AccessViolationException("Operation is disabled by the server-side settings");
				// EndUpdate sits in finally so a refused or failing edit still closes the update,
				// and the id below is recorded only when no exception escapes.
				DocumentModel.BeginUpdate();
				try {
					if(!CanModifyModel())
						throw new AuthenticationException();
					PerformModifyModel();
				} finally {
					DocumentModel.EndUpdate();
				}
				DocumentModel.LastExecutedEditCommandId = EditIncrementalId.Value;
			}
		}
		protected virtual bool IsValidOperation() {
			return true;
		}
	}
	public abstract class WebRichEditStateBasedCommand<T> : WebRichEditUpdateModelCommandBase where T : ICommandState, new() {
		protected WebRichEditStateBasedCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		#region Abstract protected method
		protected abstract void PerformModifyModelCore(T stateObject);
		protected abstract bool CanModifyModel(T stateObject);
		#endregion
		protected override void PerformModifyModel() {
			// A refused state throws, but states already applied are not undone here.
			foreach (T item in GetStateObjects()) {
				if (CanModifyModel(item))
					PerformModifyModelCore(item);
				else
					throw new AuthenticationException();
			}
		}
		IEnumerable<T> GetStateObjects() {
			ArrayList stateList = JSONImportHelper.HtValue<ArrayList>(ServerParameters, JSONPropertyStateBasedCommand.State);
			foreach (ArrayList state in stateList) {
				// For a value type default(T) is already a usable instance; for a class it is
				// null, so a new one is created.
				T stateObject = default(T) != null ? default(T) : new T();
				stateObject.Load(state);
				yield return stateObject;
			}
		}
		protected override bool CanModifyModel() {
			return true;
		}
	}
	public abstract class WebRichEditPropertyStateBasedCommand<T, TProperty> : WebRichEditStateBasedCommand<T> where T : ICommandState, new() {
		protected WebRichEditPropertyStateBasedCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		#region Abstract protected method
		protected abstract IModelModifier<T> CreateModifier(TProperty property);
		#endregion
		protected override void PerformModifyModelCore(T stateObject) {
			// Property is read again for every state object.
			TProperty property = JSONImportHelper.HtValue<TProperty>(ServerParameters, JSONPropertyStateBasedCommand.Property);
			IModelModifier<T> modifier = CreateModifier(property);
			// A null modifier means the property is not handled, and the state is skipped without
			// error.
			if (modifier == null)
				return;
			if (modifier.CanModify(stateObject))
				modifier.Modify(stateObject);
			else
				throw new AuthenticationException();
		}		
		protected override bool CanModifyModel(T stateObject) {
			return true;
		}
	}
}
