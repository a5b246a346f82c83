using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

namespace SybeNix.BuiltInReportsLibrary.Reports.Base
{
    /// <summary>
    /// Base of the built-in reports: the report list hands a new report its project and parameters
    /// through NotifyGenerateAndAssignDataSource; the report fills its controls in BeforeReportPrint,
    /// once the user has chosen the parameter values.
    /// </summary>
    public class ReportBase : XtraReport
    {
        /// <summary> The project the report was created for. </summary>
        protected Project ReportProject { get; private set; }

        /// <summary> The parameters the report was created with. </summary>
        protected DataSourceTypedParameters ReportParameters { get; private set; }

        public void NotifyGenerateAndAssignDataSource(Project project, IDictionary<string, string> parameters)
        {
            ReportProject = project;
            ReportParameters = new DataSourceTypedParameters(parameters);
            OnNotifyGenerateAndAssignDataSource(project, ReportParameters);
        }

        protected virtual void OnNotifyGenerateAndAssignDataSource(Project project, DataSourceTypedParameters parameters)
        {
        }

        protected virtual void BeforeReportPrint()
        {
        }

        protected override void OnBeforePrint(PrintEventArgs e)
        {
            base.OnBeforePrint(e);
            BeforeReportPrint();
        }

        /// <summary>
        /// Fills a dashboard grid with the planned test cases of a test run or test plan; its
        /// DistinctTestResultsTable then holds each result with its count and percent.
        /// </summary>
        protected static DashboardFillInformation FillDashboard(Project project, object objectToDisplay)
        {
            var info = new DashboardFillInformation(project) { ObjectToDisplay = objectToDisplay };
            info.Grid.AddCumulatedTableColumns();
            var provider = (IPlannedTestCaseVariantsDeepProvider)objectToDisplay;
            var variants = provider.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation
            {
                AdHocCache = info.Grid.AdHocCache,
                IgnoreTestRunCumulationSettings = false,
                ItemGetMethod = ItemGetMethod.GetAllItems
            });
            TimeSpan duration;
            info.Grid.AddCumulatedRows(null, variants, (IVisualPathProvider)provider, true, out duration, false);
            return info;
        }

        protected static XRLabel AddLabel(Band band, string name, string text)
        {
            var label = new XRLabel { Name = name, Text = text };
            band.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Adds a caption label and, beside it, the label for the value, which it returns.
        /// </summary>
        protected static XRLabel AddCaptionedLabel(Band band, string name, string caption)
        {
            AddLabel(band, name + "Caption", caption);
            return AddLabel(band, name, null);
        }

        protected static XRChart AddChart(Band band, string name)
        {
            var chart = new XRChart { Name = name, Diagram = new XYDiagram() };
            band.Controls.Add(chart);
            return chart;
        }

        /// <summary>
        /// Adds a bar series whose points each take their own colour. All series of one chart share
        /// the chart's palette, so they must list the same arguments in the same order.
        /// </summary>
        protected static void AddColoredSeries(XRChart chart, string name, IEnumerable<Tuple<string, double, Color>> points)
        {
            var series = new Series(name, ViewType.Bar);
            series.View.ColorEach = true;
            var palette = new Palette(chart.Name + "Palette");
            foreach (var point in points)
            {
                series.Points.Add(new SeriesPoint { Argument = point.Item1, Values = new[] { point.Item2 } });
                palette.Add(new PaletteEntry(point.Item3));
            }
            chart.Series.Add(series);
            chart.PaletteRepository[palette.Name] = palette;
            chart.PaletteName = palette.Name;
        }
    }
}
