/*
 * Caches row-property exporters by object, adding nothing to CacheByObject.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class TableRowPropertiesCache : CacheByObject<TableRowPropertiesExporter> {
	}
}
