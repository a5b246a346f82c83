/*
 * Wraps a client library link, exposing its comment, a new registered link type wrapper on each
 * read, and its base type converted to TfsBaseType.
 */
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsLink : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.Link _link;

		public TfsLink(Microsoft.TeamFoundation.WorkItemTracking.Client.Link link) {
			_link = link;
		}

		public string Comment {
			get { return _link.Comment; }
		}

		public TfsRegisteredLinkType ArtifactLinkType {
			get { return new TfsRegisteredLinkType(_link.ArtifactLinkType); }
		}

		public TfsBaseType BaseType {
			get { return ConvertBaseType(_link.BaseType); }
		}

		/// <summary>
		/// Maps the hyperlink, related and external library link kinds onto TfsBaseType; any other
		/// kind throws ArgumentOutOfRangeException out of the BaseType getter.
		/// </summary>
		internal static TfsBaseType ConvertBaseType(Microsoft.TeamFoundation.WorkItemTracking.Client.BaseLinkType baseLinkType) {
			switch(baseLinkType) {
				case Microsoft.TeamFoundation.WorkItemTracking.Client.BaseLinkType.Hyperlink: return TfsBaseType.HyperLink;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.BaseLinkType.RelatedLink: return TfsBaseType.RelatedLink;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.BaseLinkType.ExternalLink: return TfsBaseType.ExternalLink;
				default: throw new System.ArgumentOutOfRangeException("baseLinkType");
			}
		}
	}
}
