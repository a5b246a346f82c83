/*
 * Keeps a registry of built-in report descriptions, filters them by tree element type, and builds
 * filled report instances. The constructor takes the host's current project and passes itself to
 * the Init of six built-in data source generators and of every plug-in module implementing
 * IReportingConnect, which can register entries through Add. After that, GetAllReportsFor lists
 * the visible entries and GetReportByUnique creates a report and assigns its data.
 */
using System.Linq;
using RalvenorLongPaths;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.BuiltInReportsLibrary.Reports.TestCase.Test;
using SybeNix.BuiltInReportsLibrary.Reports.TestContainer.Compare;
using SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState;
using SybeNix.PlugInConnector.Specific.Reporting;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using System.Collections.Generic;
using SybeNix.RuntimeBase.Code.Config;
using Ralvenor.VoyagerLibrary.Common;
using DevExpress.XtraReports.UI;
using System;

namespace SybeNix.BuiltInReportsLibrary
{
    public sealed class BuiltInReportCentral : IReportCentral
    {
        internal List<BuiltInReportInfo> All { get; } = new List<BuiltInReportInfo>();

        public BuiltInReportCentral(RuntimeAppBaseHost host)
        {
            Project = host.CurrentProject;

            TestCase_Test_ReportDataSourceGenerator.Init(this);
            TestRun_Standard_ReportDataSourceGenerator.Init(this);
            TestPlan_Compare_ReportDataSourceGenerator.Init(this);
            TestContainer_Compare_ReportDataSourceGenerator.Init(this);
            TestUnit_ReviewState_ReportDataSourceGenerator.Init(this);
            TestUnit_Evaluate_ReportDataSourceGenerator.Init(this);

            host.PlugInManager.AllPlugInModules
                .OfType<IReportingConnect>()
                .ToList()
                .ForEach(x => x.Init(this));
        }

        private static bool EnableBuiltInReports
        {
            get
            {
                // Evaluated on every access; when it yields false, GetAllReportsFor returns an
                // empty array while the registrations stay in All.
                return ConvertHelper.ToBoolean(FlexibleConfigurationManager.AppSettings["enableBuiltInReports"], true);
            }
        }

        public Project Project { get; }

        public BuiltInReportInfo[] GetAllReportsFor(string forTreeElementType)
        {
            // Entries match on ForTreeElementType via EqualsNoCase and must have IsVisible set; a
            // new array is returned, so callers cannot change All through it.
            return All
                .Where(a => EnableBuiltInReports
                    && a.ForTreeElementType.EqualsNoCase(forTreeElementType)
                    && a.IsVisible)
                .ToArray();
        }

        public XtraReport GetReportByUnique(Type reportType, Project project, IDictionary<string, string> parameters)
        {
            // reportType needs a public parameterless constructor and must derive from XtraReport
            // and ReportBase, or these casts throw.
            var report = (XtraReport)Activator.CreateInstance(reportType);
            // reportType must already be registered through Add, because the lookup returns null
            // otherwise.
            getBuiltInInfoFor(reportType)
                .GenerateAndAssignDataSource((ReportBase)report, project, parameters);
            return report;
        }

        private BuiltInReportInfo getBuiltInInfoFor(Type reportType)
        {
            // If one type was added twice, the earliest registration wins.
            return All.FirstOrDefault(a => a.ReportType == reportType);
        }

        public void Add(object info)
        {
            // Anything other than a BuiltInReportInfo throws InvalidCastException here.
            All.Add((BuiltInReportInfo)info);
        }
    }
}
