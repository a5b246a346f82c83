/*
 * Builds a report that compares two test plans of one test container. When it receives its project
 * and parameters, it adds two integer report parameters whose look-up lists offer every test plan
 * of the container. When it prints, it reads each chosen ID, fills a dashboard grid for that plan
 * and adds one series of per-result percentages to the chart. Both steps find the container
 * through ElementID.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestContainer.Compare
{
    using System;
    using System.Data;
    using System.Linq;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;
    using Ralvenor.VoyagerLibrary.Common;
    using SybeNix.BuiltInReportsLibrary.Helper;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

    /// <summary>
    /// Compares two test plans of a test container: the user picks them through the parameters
    /// testplan1 and testplan2, and the chart shows each plan's share of every result over all its
    /// runs, one series per plan.
    /// </summary>
    public class TestContainer_Compare_Report : ReportBase
    {
        private readonly XRLabel labelProject;
        private readonly XRLabel labelTestContainer;
        private readonly XRLabel labelTestPlan1;
        private readonly XRLabel labelTestPlan2;
        private readonly XRChart chartCompare;

        public TestContainer_Compare_Report()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            labelProject = AddCaptionedLabel(header, "labelProject", ReportResources.Project);
            labelTestContainer = AddCaptionedLabel(header, "labelTestContainer", ReportResources.TestContainer);
            labelTestPlan1 = AddLabel(header, "labelTestPlan1", null);
            labelTestPlan2 = AddLabel(header, "labelTestPlan2", null);
            var detail = new DetailBand { Name = "Detail" };
            chartCompare = AddChart(detail, "chartCompare");
            Bands.AddRange(new Band[] { header, detail });
        }

        protected override void OnNotifyGenerateAndAssignDataSource(Project project, DataSourceTypedParameters parameters)
        {
            base.OnNotifyGenerateAndAssignDataSource(project, parameters);
            TestContainer testContainer = project.TestPlanManager.GetTestContainerByID(parameters.ElementID);
            // The index i takes the values 1 and 2, giving the parameters "testplan1" and
            // "testplan2" that BeforeReportPrint reads back by name.
            for (int i = 1; i < 3; i++)
            {
                // Each parameter gets a new look-up list, and both lists are filled with the same
                // plans, each keyed by its ID and shown by its name.
                var lookUps = new StaticListLookUpSettings();
                foreach (TestPlan item in testContainer.TestPlans)
                {
                    lookUps.LookUpValues.Add(new LookUpValue(item.ID, item.Name));
                }
                Parameters.Add(new Parameter
                {
                    Type = typeof(int),
                    Name = String.Format("testplan{0}", i),
                    Description = String.Format(ReportResources.TestPlanN, i),
                    LookUpSettings = lookUps
                });
            }
        }

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();
            labelProject.Text = ReportProject.Name;
            labelTestContainer.Text = ReportProject.TestPlanManager.GetTestContainerByID(ReportParameters.ElementID).Name;
            // Removes the series of an earlier print, so that the two plans' series are not added
            // again.
            chartCompare.Series.Clear();
            var labels = new[] { labelTestPlan1, labelTestPlan2 };
            for (int i = 0; i < labels.Length; i++)
            {
                // Index i reads parameter testplan{i+1}, so i = 0 reads "testplan1" and fills
                // labelTestPlan1.
                TestPlan testPlan = ReportProject.TestPlanManager.GetTestPlanByID(ConvertHelper.ToInt32(Parameters[String.Format("testplan{0}", i + 1)].Value));
                // An unset parameter leaves its label empty and adds no series.
                if (testPlan == null)
                {
                    continue;
                }
                labels[i].Text = testPlan.Name;
                // The dashboard's table has a row for each result given, with columns "Result" and
                // "Percent", which are read below.
                var distinct = FillDashboard(ReportProject, testPlan).Grid.DistinctTestResultsTable.AsEnumerable().ToList();
                // Each series lists every result in GetAllTestResults order, so both series line
                // up with the shared palette. A result absent from the table gets 0 through
                // FirstOrDefault, e.g. a plan with no failures shows a 0 bar for that result.
                AddColoredSeries(chartCompare, testPlan.Name, ReportProject.TestRunManager.GetAllTestResults().Select(a => Tuple.Create(a.Name,
                    distinct.Where(r => (string)r["Result"] == a.Name).Select(r => (double)r["Percent"]).FirstOrDefault(),
                    a.ChartColorInfo.NormalizedColor)));
            }
        }
    }
}
