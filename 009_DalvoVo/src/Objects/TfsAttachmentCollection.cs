/*
 * Lists attachment wrappers, either taken from existing wrappers or made by wrapping each item of
 * a client library attachment collection in order; a null source leaves the list empty.
 */
using System.Collections.Generic;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsAttachmentCollection : BaseTfsObjectCollection<TfsAttachment> {
		public TfsAttachmentCollection() {}
		public TfsAttachmentCollection(IEnumerable<TfsAttachment> collection) : base(collection) {}

		internal TfsAttachmentCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.AttachmentCollection collection) {
			if(collection != null) {
				foreach(Microsoft.TeamFoundation.WorkItemTracking.Client.Attachment item in collection) {
					Add(new TfsAttachment(item));
				}
			}
		}
	}
}
