/*
 * Builds a new hashtable on each call that holds the header and footer captions: center, right,
 * left, their field variants, page number, page count, and date and time. Each caption is fetched
 * through XtraRichEditLocalizer.GetString, so the strings follow whatever localizer is active when
 * the method runs.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class HeaderFooterStringResourcesExporter {
		/// <summary>
		/// The collection initializer uses Add, so two equal property codes would throw at this
		/// point.
		/// </summary>
		public static Hashtable ToHashtable() {
			return new Hashtable() {
				{ (int)JSONHeaderFooterStringProperty.Center, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_Center) },
				{ (int)JSONHeaderFooterStringProperty.Right, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_Right) },
				{ (int)JSONHeaderFooterStringProperty.Left, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_Left) },
				{ (int)JSONHeaderFooterStringProperty.CenterField, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_CenterField) },
				{ (int)JSONHeaderFooterStringProperty.RightField, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_RightField) },
				{ (int)JSONHeaderFooterStringProperty.LeftField, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_LeftField) },
				{ (int)JSONHeaderFooterStringProperty.PageNumber, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_PageNumber) },
				{ (int)JSONHeaderFooterStringProperty.PageCount, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_PageCount) },
				{ (int)JSONHeaderFooterStringProperty.DateAndTime, XtraRichEditLocalizer.GetString(XtraRichEditStringId.HeaderFooter_DateAndTime) } 
			};
		}
	}
}
