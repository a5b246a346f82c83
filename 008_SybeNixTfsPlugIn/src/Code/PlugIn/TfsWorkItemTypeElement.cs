/*
 * Adapts a TFS work item type to ITfsWorkItemType, exposing its name. The public WorkItemType
 * property hands back the wrapped object for plug-in code.
 */
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code.PlugIn;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code.PlugIn
	{
	internal class TfsWorkItemTypeElement : ITfsWorkItemType
		{
		private readonly TfsWorkItemType _workItemType;

		public TfsWorkItemTypeElement(TfsWorkItemType workItemType)
			{
			_workItemType = workItemType;
			}

		/// <summary>
		/// Public, unlike the other wrappers' internal accessors, so code outside the assembly can
		/// also reach the underlying type.
		/// </summary>
		public TfsWorkItemType WorkItemType
			{
			get { return _workItemType; }
			}

		#region Implementation of ITfsWorkItemType

		string ITfsWorkItemType.Name
			{
			get { return WorkItemType.Name; }
			}

		#endregion

		public override string ToString()
			{
			return ((ITfsWorkItemType) this).Name;
			}
		}
	}
