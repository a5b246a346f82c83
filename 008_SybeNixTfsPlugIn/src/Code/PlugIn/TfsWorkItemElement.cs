/*
 * Adapts a TFS work item to ITfsWorkItem. The item's type and each of its fields are wrapped anew
 * on every read, and name lookup runs over those wrappers.
 */
using System;
using System.Collections.Generic;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code.PlugIn;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code.PlugIn
	{
	internal class TfsWorkItemElement : ITfsWorkItem
		{
		private readonly TfsWorkItem _workItem;

		public TfsWorkItemElement(TfsWorkItem workItem)
			{
			_workItem = workItem;
			}

		#region Implementation of ITfsWorkItem

		int ITfsWorkItem.ID
			{
			get { return _workItem.ID; }
			}

		string ITfsWorkItem.Title
			{
			get { return _workItem.Title; }
			}

		string ITfsWorkItem.State
			{
			get { return _workItem.State; }
			}

		ITfsWorkItemType ITfsWorkItem.Type
			{
			get { return new TfsWorkItemTypeElement(_workItem.Type); }
			}

		ITfsField[] ITfsWorkItem.Fields
			{
			get
				{
				var result = new List<ITfsField>();
				// Each read builds a fresh array of new field wrappers, in the wrapped item's
				// field order.
				_workItem.Fields.ForEach(o => result.Add(new TfsFieldElement(o)));
				return result.ToArray();
				}
			}

		ITfsField ITfsWorkItem.GetFieldByName(string name)
			{
			// The comparison is ordinal and ignores case, and the first match wins when names
			// repeat. The result is null when nothing matches. Going through Fields rebuilds every
			// wrapper on each lookup.
			foreach (ITfsField field in ((ITfsWorkItem) this).Fields)
				{
				if (string.Compare(name, field.Name, StringComparison.OrdinalIgnoreCase) == 0)
					{
					return field;
					}
				}
			return null;
			}

		#endregion

		public override string ToString()
			{
			return ((ITfsWorkItem) this).Title;
			}
		}
	}
