/*
 * Init adds one BuiltInReportInfo to the central's All collection, pairing the standard test-run
 * report's name and type with a data-source callback.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Utils;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    public static class TestRun_Standard_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestRun_Standard_Report,
                ReportType = typeof (TestRun_Standard_Report),
                GenerateAndAssignDataSource = (report, project, parameters) => { report.NotifyGenerateAndAssignDataSource(project, parameters); },
                ForTreeElementType = "TestRun",
                IsVisible = true
            });
        }
    }
}
