/*
 * Wraps a client library attachment and exposes its metadata through read-only pass-through
 * properties. Every getter reads the wrapped object at call time, so values reflect its current
 * state. It can be built from a file path and comment for a new attachment, or around an existing
 * library attachment. The internal Attachment property hands the wrapped object back for library
 * calls.
 */
using System;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsAttachment : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.Attachment _attachment;

		public TfsAttachment(string path, string comment) {
			_attachment = new Microsoft.TeamFoundation.WorkItemTracking.Client.Attachment(path, comment);
		}

		public TfsAttachment(Microsoft.TeamFoundation.WorkItemTracking.Client.Attachment attachment) {
			_attachment = attachment;
		}

		public DateTime AttachedTime {
			get { return _attachment.AttachedTime; }
		}

		public string Comment {
			get { return _attachment.Comment; }
		}

		public DateTime CreationTime {
			get { return _attachment.CreationTime; }
		}

		public string Extension {
			get { return _attachment.Extension; }
		}

		public bool IsSaved {
			get { return _attachment.IsSaved; }
		}

		public DateTime LastWriteTime {
			get { return _attachment.LastWriteTime; }
		}

		public long Length {
			get { return _attachment.Length; }
		}

		public string Name {
			get { return _attachment.Name; }
		}

		public Uri Uri {
			get { return _attachment.Uri; }
		}

		internal Microsoft.TeamFoundation.WorkItemTracking.Client.Attachment Attachment {
			get { return _attachment; }
		}
	}
}
