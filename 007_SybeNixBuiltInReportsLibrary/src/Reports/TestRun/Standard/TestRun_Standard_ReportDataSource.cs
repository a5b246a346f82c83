/*
 * Three sealed row shapes with identical members: a string Value1 and an untyped object Value2, so
 * they differ only by type.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    public sealed class TestRun_Standard_ReportDataModel
    {
        public string Value1 { get; set; }
        /// <summary>
        /// Value2 is typed object, so callers must cast whatever value it holds.
        /// </summary>
        public object Value2 { get; set; }
    }
    
    public sealed class TestRun_Standard_ReportDataModel_Table
    {
        public string Value1 { get; set; }
        public object Value2 { get; set; }
    }
    
    public sealed class TestRun_Standard_ReportDataModel_Chart
    {
        public string Value1 { get; set; }
        public object Value2 { get; set; }
    }
}
