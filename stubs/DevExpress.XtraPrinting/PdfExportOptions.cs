// Stand-in for the printing library's PDF export options: the settings the rich edit's print download sets.
namespace DevExpress.XtraPrinting
{
    public class PdfExportOptions
    {
        /// <summary>Whether a viewer opening the file shows its print dialog.</summary>
        public bool ShowPrintDialogOnOpen { get; set; }
    }
}
