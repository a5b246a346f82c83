/*
 * Builds a report that compares two runs of one test plan, chosen through two integer parameters
 * whose lookup lists hold that plan's runs. When the data source is assigned, the project and
 * parameters are stored and the parameters are created. Before printing, the header labels are
 * filled, then a grouped bar chart shows each result's percentage per run, then a second chart
 * shows the newer run's percentage minus the older one's. Each run's figures come from
 * fillAndConfigureDashboard, which reads the shared _actualTestRunId, so every caller sets that
 * field first.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using DevExpress.DataAccess.ObjectBinding;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;
    using Ralvenor.VoyagerLibrary.Common;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using System.Linq;
    using DevExpress.XtraReports.Parameters;
    using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
    using DevExpress.XtraCharts;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using System.Globalization;
    using SybeNix.Runtime.Code.ThreadPooling;
    public class TestPlan_Compare_Report : ReportBase {
        private DataSourceTypedParameters _parameters;
        private Project _project;
        /// <summary>
        /// Test run that fillAndConfigureDashboard loads; set by the caller immediately before each
        /// call, since the method reads this field rather than taking the ID as an argument.
        /// </summary>
        private int _actualTestRunId;
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ObjectDataSource reportDataSource;
        private PageFooterBand pageFooterBand1;
        private XRPageInfo xrPageInfo1;
        private ReportHeaderBand reportHeaderBand1;
        private XRControlStyle Title;
        private XRControlStyle FieldCaption;
        private XRControlStyle PageInfo;
        private XRControlStyle DataField;
        private DetailReportBand ChartDetailReport;
        private DetailBand Detail1;
        private ObjectDataSource chartDataSource;
        private ObjectDataSource tableDataSource;
        private XRLabel labelProject;
        private XRLabel labelTestPlan;
        private XRLabel xrLabel4;
        private XRControlStyle OddRow;
        private XRControlStyle EvenRow;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel labelTestrun1;
        private XRLabel xrLabel1;
        private XRLabel labelTestrun2;
        private XRChart xrChart1;
        private DetailReportBand TableAsControlBand;
        private DetailBand Detail2;
        private XRChart xrChartCompare;
        private ReportHeaderBand ReportHeader;
        private ReportHeaderBand ReportHeader1;
        private XRLabel xrLabelCompareTestruns;
        private XRLabel xrLabel3;
        /// <summary>
        /// Result names in the order GetAllTestResults returns them, without duplicates. Filled by
        /// doFillChartDetailsReport and read by doFillChartCompareReport to fix the order of the
        /// compare bars.
        /// </summary>
        private readonly List<string> _reihenFolgeList = new List<string>();
        public TestPlan_Compare_Report() {
            InitializeComponent();
        }
        protected override void BeforeReportPrint() {
            base.BeforeReportPrint();
            DashboardFillInformation info = new DashboardFillInformation(_project);
            doFillHeaderDetails(_project, _parameters, info);
            // The details chart must run before the compare chart, because it rebuilds
            // _reihenFolgeList; if it runs later, the compare chart iterates an empty or stale
            // list.
            doFillChartDetailsReport(_project, _parameters);
            doFillChartCompareReport(_project, _parameters);
        }
        protected override void OnNotifyGenerateAndAssignDataSource(Project project, DataSourceTypedParameters parameters) {
            base.OnNotifyGenerateAndAssignDataSource(project, parameters);
            _project = project;
            // Stored for BeforeReportPrint, which receives no arguments of its own.
            _parameters = parameters;
            DashboardFillInformation info = new DashboardFillInformation(project);
            AddStyles(project);
            CreateParameters(project, parameters, info);
        }

        /// <summary>
        /// Adds two parameters, testlauf1 and testlauf2, for i = 1 and 2. Each offers every run of
        /// the plan identified by parameters.ElementID as a lookup value, with the run's ID as the
        /// value and its name as the display text.
        /// </summary>
        private void CreateParameters(Project project, DataSourceTypedParameters parameters, DashboardFillInformation info) {
            var testPlan = project.TestPlanManager.GetTestPlanByID(parameters.ElementID);
            for (int i = 1; i < 3; i++) {
                var p = new DevExpress.XtraReports.Parameters.Parameter();
                p.Type = typeof(int);
                p.Name = String.Format("testlauf{0}", i);
                p.Visible = true;
                p.Description = String.Format(TestPlan_Compare_Resources.TestRunN, i);
                p.LookUpSettings = new StaticListLookUpSettings();
                foreach (TestRun item in testPlan.TestRuns) {
                    ((StaticListLookUpSettings)p.LookUpSettings).LookUpValues.Add(new LookUpValue(item.ID, item.Name));
                }
                Parameters.Add(p);
            }
            // Limits the report's data rows to those whose ID equals either selected run.
            this.FilterString = "[ID] = ?testlauf1 Or [ID] = ?testlauf2";
        }
        private void AddStyles(Project project) {

        }
        /// <summary>
        /// Builds one bar series per selected run that is found. Each series gets one point per
        /// result known to the project, so bars for the same result sit side by side.
        /// </summary>
        private void doFillChartDetailsReport(Project project, DataSourceTypedParameters parameters) {
            var chart = xrChart1;
            chart.Series.Clear();

            List<TestRun> testruns = new List<TestRun>();
            // Reads testlauf1 and testlauf2 in turn. A run that cannot be found is skipped, so
            // zero, one or two series result.
            for (int i = 0; i < Parameters.Count; i++) {
                var testRun = project.TestRunManager.GetTestRunByID(ConvertHelper.ToInt32(Parameters[String.Format("testlauf{0}", (i + 1))].Value));
                if (testRun != null)
                    testruns.Add(testRun);
            }
            // Oldest run first, so series are added in chronological order.
            testruns = testruns.OrderBy(x => x.DateCreated).ToList();
            _reihenFolgeList.Clear();
            foreach (TestRun item in testruns) {
                DashboardFillInformation info = new DashboardFillInformation(_project);
                // Must precede fillAndConfigureDashboard, which loads the run by this ID.
                _actualTestRunId = item.ID;
                fillAndConfigureDashboard(info, _project, _parameters);
                // The series is first created with a name like testlauf1, and the next line
                // replaces that name with the run's name.
                Series series1 = new Series(String.Format("testlauf{0}", (testruns.IndexOf(item) + 1)), ViewType.Bar);
                series1.Name = item.Name;
                series1.LabelsVisibility = DefaultBoolean.True;
                series1.Label.EnableAntialiasing = DefaultBoolean.True;
                series1.Label.Border.Visibility = DefaultBoolean.False;
                series1.Label.MaxWidth = 100;
                series1.Label.TextPattern = "{V}%";
                series1.Label.TextOrientation = TextOrientation.BottomToTop;
                ((SideBySideBarSeriesLabel)series1.Label).Position = BarSeriesLabelPosition.TopInside;
                var r = _project.TestRunManager.GetAllTestResults();
                int cnt = 0;
                foreach (var testResult in r) {
                    // Collected for every run, but duplicates are skipped, so the list keeps the
                    // first-seen order of GetAllTestResults.
                    if (!_reihenFolgeList.Contains(testResult.Name))
                        _reihenFolgeList.Add(testResult.Name);
                    bool checkTestResult = false;
                    foreach (var testResultEvaluation in info.Grid.DistinctTestResultsTable.AsEnumerable()) {
                        // cnt counts every row compared across all results, so a cancellation
                        // check happens every 100 comparisons. With 10 results and 12 rows each,
                        // for example, there are up to 120 comparisons and one check.
                        if ((++cnt % 100) == 0) {
                            ThreadPoolManager.CheckWantCancel();
                        }
                        // A row with no Result string is treated as the project's empty test
                        // result, so it matches that result's name.
                        var result = (testResultEvaluation["Result"] as string) ?? TestResult.GetEmpty(project).Name;
                        if (result == testResult.Name) {
                            checkTestResult = true;
                            var percent = ConvertHelper.ToDouble(testResultEvaluation["Percent"], NumberStyles.Number | NumberStyles.AllowExponent);
                            SeriesPoint point1 = new SeriesPoint();
                            point1.Argument = result;
                            point1.Values = new double[] { percent };
                            series1.Points.Add(point1);
                            break;
                        }
                    }
                    // No row for this result adds a 0% point. Every series therefore has exactly
                    // one point per result, in the same order.
                    if (!checkTestResult) {
                        SeriesPoint point1 = new SeriesPoint();
                        point1.Argument = testResult.Name;
                        point1.Values = new double[] { 0 };
                        series1.Points.Add(point1);
                    }
                }

                chart.Series.Add(series1);
            }

        }
        /// <summary>
        /// Builds a single series of differences. Each point is the newer run's percentage minus
        /// the older run's for one result, colored with that result's chart color.
        /// </summary>
        private void doFillChartCompareReport(Project project, DataSourceTypedParameters parameters) {
            var chart = xrChartCompare;
            chart.Series.Clear();
            var testRun1 = project.TestRunManager.GetTestRunByID(ConvertHelper.ToInt32(Parameters["testlauf1"].Value));
            var testRun2 = project.TestRunManager.GetTestRunByID(ConvertHelper.ToInt32(Parameters["testlauf2"].Value));

            // With the swap, a positive bar means the newer run has a higher share. Example: 60%
            // Passed in the newer run and 45% in the older run gives +15%.
            if (testRun1 != null && testRun2 != null && testRun1.DateCreated < testRun2.DateCreated) { //tauschen, sicherstellen dass testRun1 neuer als testRun2
                var temp = testRun1;
                testRun1 = testRun2;
                testRun2 = temp;
            }

            DashboardFillInformation info1 = null;
            DashboardFillInformation info2 = null;

            // Each missing run leaves its info null, and the branches below handle a null info1 or
            // info2.
            if (testRun1 != null) {
                info1 = new DashboardFillInformation(_project);
                _actualTestRunId = testRun1.ID;
                fillAndConfigureDashboard(info1, _project, _parameters);
            }
            if (testRun2 != null) {
                info2 = new DashboardFillInformation(_project);
                _actualTestRunId = testRun2.ID;
                fillAndConfigureDashboard(info2, _project, _parameters);
            }
            Series series1 = new Series(TestPlan_Compare_Resources.ChangesSeriesLabel, ViewType.Bar);
            series1.LabelsVisibility = DefaultBoolean.True;
            series1.Label.EnableAntialiasing = DefaultBoolean.True;
            series1.Label.Border.Visibility = DefaultBoolean.False;
            series1.Label.MaxWidth = 100;
            series1.Label.TextPattern = "{V}%";
            series1.Label.TextOrientation = TextOrientation.Horizontal;
            ((SideBySideBarSeriesLabel)series1.Label).Position = BarSeriesLabelPosition.TopInside;
            // Gets one entry per added point, in point order, through AddSeriesPoint.
            Palette _palette;
            _palette = new Palette("CustomPalette");
            int cnt = 0;
            foreach (string reihenfolge in _reihenFolgeList) {
                if ((++cnt % 100) == 0) {
                    ThreadPoolManager.CheckWantCancel();
                }
                // The row of the newer run for this result name, with a null Result mapped to the
                // empty result's name as in the details chart.
                var testResultEvaluation1 = info1?.Grid.DistinctTestResultsTable.AsEnumerable().FirstOrDefault(x => ((x["Result"] as string) ?? TestResult.GetEmpty(project).Name) == reihenfolge);
                if (testResultEvaluation1 != null) {
                    var result1 = (testResultEvaluation1["Result"] as string) ?? TestResult.GetEmpty(project).Name;
                    var percent1 = ConvertHelper.ToDouble(testResultEvaluation1["Percent"], NumberStyles.Number | NumberStyles.AllowExponent);
                    bool checkTestResult = false;
                    if (info2 != null) {
                        foreach (var testResultEvaluation2 in info2.Grid.DistinctTestResultsTable.AsEnumerable()) {
                            var result2 = (testResultEvaluation2["Result"] as string) ?? TestResult.GetEmpty(project).Name;
                            var percent2 = ConvertHelper.ToDouble(testResultEvaluation2["Percent"], NumberStyles.Number | NumberStyles.AllowExponent);
                            if (result1 == result2) {
                                AddSeriesPoint(series1, result2, percent1 - percent2, _palette);
                                checkTestResult = true;
                                break;
                            }
                        }
                    }
                    // The older run has no matching row, or no older run exists, so the newer
                    // run's percentage is shown unchanged, as a change from zero.
                    if (!checkTestResult) {
                        AddSeriesPoint(series1, result1, percent1, _palette);
                    }
                    cnt++;
                } else if (info2 != null) {
                    var testResultEvaluation2 = info2.Grid.DistinctTestResultsTable.AsEnumerable().FirstOrDefault(x => (x["Result"] as string) == reihenfolge);
                    if (testResultEvaluation2 != null) {
                        var result2 = (testResultEvaluation2["Result"] as string) ?? TestResult.GetEmpty(project).Name;
                        var percent2 = ConvertHelper.ToDouble(testResultEvaluation2["Percent"], NumberStyles.Number | NumberStyles.AllowExponent);
                        AddSeriesPoint(series1, result2, 0 - percent2, _palette);
                    } else {
                        AddSeriesPoint(series1, reihenfolge, 0, _palette);
                    }
                }
            }
            chart.Series.Add(series1);
            // The custom palette replaces any palette already registered, and the chart selects it
            // by the same name it was created with.
            chart.PaletteRepository.Clear();
            chart.PaletteRepository.RegisterPalette(_palette);
            chart.PaletteName = "CustomPalette";
        }
        /// <summary>
        /// Adds one point and appends the result's color to the palette. Because ColorEach colors
        /// each point from the palette in order, the nth entry colors the nth point, so points and
        /// entries must be added together.
        /// </summary>
        private void AddSeriesPoint(Series series1, string result, double percent, Palette palette) {
            PaletteEntry palleteEntry;
            SeriesPoint point1 = new SeriesPoint();
            point1.Argument = result;
            point1.Values = new double[] { percent };
            series1.Points.Add(point1);
            ((SideBySideBarSeriesView)series1.View).ColorEach = true;
            palleteEntry = new PaletteEntry(_project.TestRunManager.GetTestResultByName(result).ChartColorInfo.NormalizedColor);
            palette.Add(palleteEntry);
        }
        /// <summary>
        /// Fills the project, plan and run-name labels. A run that cannot be found leaves its label
        /// with the text from the designer resources.
        /// </summary>
        private void doFillHeaderDetails(Project project, DataSourceTypedParameters parameters, DashboardFillInformation info) {
            var testPlan = project.TestPlanManager.GetTestPlanByID(parameters.ElementID);

            var testRun1 = project.TestRunManager.GetTestRunByID(Convert.ToInt32(Parameters["testlauf1"].Value));
            var testRun2 = project.TestRunManager.GetTestRunByID(Convert.ToInt32(Parameters["testlauf2"].Value));
            if (testRun1 != null)
                labelTestrun1.Text = testRun1.Name;
            if (testRun2 != null)
                labelTestrun2.Text = testRun2.Name;
            labelTestPlan.Text = testPlan.Name;
            labelProject.Text = project.Name;
        }

        /// <summary>
        /// Loads the run given by _actualTestRunId into info and rebuilds its cumulated table from
        /// scratch. Clearing it first matters because the rows of all planned test case variants
        /// are added afresh. Callers read the Result and Percent columns of
        /// info.Grid.DistinctTestResultsTable after this call.
        /// </summary>
        private void fillAndConfigureDashboard(DashboardFillInformation info, Project project, DataSourceTypedParameters parameters) {
            info.ObjectToDisplay = project.TestRunManager.GetTestRunByID(_actualTestRunId);
            info.Grid.CumulatedTable.Clear();
            info.Grid.AddCumulatedTableColumns();

            // The run object is cast both to this provider and to IVisualPathProvider below, so
            // the shown code requires a TestRun to implement both.
            var provider = (IPlannedTestCaseVariantsDeepProvider)info.ObjectToDisplay;

            var plannedTestCaseVariantCollection = provider.GetAllPlannedTestCaseVariantsDeepFlat(new SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common.ItemGetInformation {
                AdHocCache = info.Grid.AdHocCache,
                IgnoreTestRunCumulationSettings = false,
                ItemGetMethod = SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common.ItemGetMethod.GetAllItems
            });

            // The elapsed-time output is not used.
            info.Grid.AddCumulatedRows(null, plannedTestCaseVariantCollection, (IVisualPathProvider)provider, true, out TimeSpan dummy, false);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the bands: a header with project, plan and run labels, and a detail report with
        /// xrChart1 plus a nested band holding xrChartCompare. Both charts show percentage Y labels
        /// with scrolling and zooming off, and the compare chart hides its legend. The series
        /// defined here are replaced at print time, because both fill methods clear Series before
        /// adding their own.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TestPlan_Compare_Report));
            XYDiagram xyDiagram1 = new XYDiagram();
            Series series1 = new Series();
            SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new SideBySideBarSeriesLabel();
            Series series2 = new Series();
            SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new SideBySideBarSeriesLabel();
            XYDiagram xyDiagram2 = new XYDiagram();
            Series series3 = new Series();
            SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new SideBySideBarSeriesLabel();
            SideBySideBarSeriesView sideBySideBarSeriesView1 = new SideBySideBarSeriesView();
            Detail = new DetailBand();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            xrPageInfo1 = new XRPageInfo();
            xrLabel4 = new XRLabel();
            reportDataSource = new ObjectDataSource(components);
            pageFooterBand1 = new PageFooterBand();
            reportHeaderBand1 = new ReportHeaderBand();
            xrLabel1 = new XRLabel();
            labelTestrun2 = new XRLabel();
            xrLabel6 = new XRLabel();
            labelTestrun1 = new XRLabel();
            xrLabel5 = new XRLabel();
            labelProject = new XRLabel();
            labelTestPlan = new XRLabel();
            Title = new XRControlStyle();
            FieldCaption = new XRControlStyle();
            PageInfo = new XRControlStyle();
            DataField = new XRControlStyle();
            ChartDetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            xrChart1 = new XRChart();
            TableAsControlBand = new DetailReportBand();
            Detail2 = new DetailBand();
            xrChartCompare = new XRChart();
            ReportHeader1 = new ReportHeaderBand();
            xrLabelCompareTestruns = new XRLabel();
            ReportHeader = new ReportHeaderBand();
            xrLabel3 = new XRLabel();
            chartDataSource = new ObjectDataSource(components);
            tableDataSource = new ObjectDataSource(components);
            OddRow = new XRControlStyle();
            EvenRow = new XRControlStyle();
            ((ISupportInitialize)reportDataSource).BeginInit();
            ((ISupportInitialize)xrChart1).BeginInit();
            ((ISupportInitialize)xyDiagram1).BeginInit();
            ((ISupportInitialize)series1).BeginInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel1).BeginInit();
            ((ISupportInitialize)series2).BeginInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel2).BeginInit();
            ((ISupportInitialize)xrChartCompare).BeginInit();
            ((ISupportInitialize)xyDiagram2).BeginInit();
            ((ISupportInitialize)series3).BeginInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel3).BeginInit();
            ((ISupportInitialize)sideBySideBarSeriesView1).BeginInit();
            ((ISupportInitialize)chartDataSource).BeginInit();
            ((ISupportInitialize)tableDataSource).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // Detail
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // TopMargin
            resources.ApplyResources(TopMargin, "TopMargin");
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // BottomMargin
            BottomMargin.Controls.AddRange(new XRControl[] { xrPageInfo1, xrLabel4 });
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // xrPageInfo1
            resources.ApplyResources(xrPageInfo1, "xrPageInfo1");
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.StyleName = "PageInfo";
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseForeColor = false;
            // xrLabel4
            resources.ApplyResources(xrLabel4, "xrLabel4");
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UseForeColor = false;
            // reportDataSource
            reportDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel);
            reportDataSource.Name = "reportDataSource";
            // pageFooterBand1
            resources.ApplyResources(pageFooterBand1, "pageFooterBand1");
            pageFooterBand1.Name = "pageFooterBand1";
            // reportHeaderBand1
            reportHeaderBand1.Controls.AddRange(new XRControl[] { xrLabel1, labelTestrun2, xrLabel6, labelTestrun1, xrLabel5, labelProject, labelTestPlan });
            resources.ApplyResources(reportHeaderBand1, "reportHeaderBand1");
            reportHeaderBand1.Name = "reportHeaderBand1";
            // xrLabel1
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // labelTestrun2
            resources.ApplyResources(labelTestrun2, "labelTestrun2");
            labelTestrun2.Name = "labelTestrun2";
            labelTestrun2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // xrLabel6
            resources.ApplyResources(xrLabel6, "xrLabel6");
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // labelTestrun1
            resources.ApplyResources(labelTestrun1, "labelTestrun1");
            labelTestrun1.Name = "labelTestrun1";
            labelTestrun1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // xrLabel5
            resources.ApplyResources(xrLabel5, "xrLabel5");
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // labelProject
            resources.ApplyResources(labelProject, "labelProject");
            labelProject.Name = "labelProject";
            labelProject.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // labelTestPlan
            resources.ApplyResources(labelTestPlan, "labelTestPlan");
            labelTestPlan.Name = "labelTestPlan";
            labelTestPlan.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            labelTestPlan.StylePriority.UseFont = false;
            labelTestPlan.StylePriority.UseForeColor = false;
            // Title
            Title.BackColor = Color.Transparent;
            Title.BorderColor = Color.Black;
            Title.Borders = BorderSide.None;
            Title.BorderWidth = 1F;
            Title.Font = new Font("Times New Roman", 20F, FontStyle.Bold);
            Title.ForeColor = Color.Maroon;
            Title.Name = "Title";
            // FieldCaption
            FieldCaption.BackColor = Color.Transparent;
            FieldCaption.BorderColor = Color.Black;
            FieldCaption.Borders = BorderSide.None;
            FieldCaption.BorderWidth = 1F;
            FieldCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
            FieldCaption.ForeColor = Color.Maroon;
            FieldCaption.Name = "FieldCaption";
            // PageInfo
            PageInfo.BackColor = Color.Transparent;
            PageInfo.BorderColor = Color.Black;
            PageInfo.Borders = BorderSide.None;
            PageInfo.BorderWidth = 1F;
            PageInfo.Font = new Font("Times New Roman", 10F, FontStyle.Bold);
            PageInfo.ForeColor = Color.Black;
            PageInfo.Name = "PageInfo";
            // DataField
            DataField.BackColor = Color.Transparent;
            DataField.BorderColor = Color.Black;
            DataField.Borders = BorderSide.None;
            DataField.BorderWidth = 1F;
            DataField.Font = new Font("Times New Roman", 10F);
            DataField.ForeColor = Color.Black;
            DataField.Name = "DataField";
            DataField.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // ChartDetailReport
            ChartDetailReport.Bands.AddRange(new Band[] { Detail1, TableAsControlBand, ReportHeader });
            resources.ApplyResources(ChartDetailReport, "ChartDetailReport");
            ChartDetailReport.Level = 0;
            ChartDetailReport.Name = "ChartDetailReport";
            // Detail1
            Detail1.Controls.AddRange(new XRControl[] { xrChart1 });
            resources.ApplyResources(Detail1, "Detail1");
            Detail1.Name = "Detail1";
            // xrChart1
            xrChart1.AppearanceNameSerializable = "Light";
            resources.ApplyResources(xrChart1, "xrChart1");
            xrChart1.Borders = BorderSide.None;
            xyDiagram1.AxisX.Label.EnableAntialiasing = DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.EnableAntialiasing = DefaultBoolean.True;
            xyDiagram1.AxisY.Label.TextPattern = "{A}%";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BorderVisible = false;
            xyDiagram1.DefaultPane.EnableAxisXScrolling = DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisXZooming = DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYScrolling = DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYZooming = DefaultBoolean.False;
            xrChart1.Diagram = xyDiagram1;
            xrChart1.Legend.AlignmentHorizontal = (LegendAlignmentHorizontal)resources.GetObject("xrChart1.Legend.AlignmentHorizontal");
            xrChart1.Legend.AlignmentVertical = (LegendAlignmentVertical)resources.GetObject("xrChart1.Legend.AlignmentVertical");
            xrChart1.Legend.EnableAntialiasing = DefaultBoolean.True;
            xrChart1.Legend.Name = "Default Legend";
            xrChart1.Name = "xrChart1";
            xrChart1.PaletteBaseColorNumber = 3;
            xrChart1.PaletteName = "Grayscale";
            sideBySideBarSeriesLabel1.EnableAntialiasing = DefaultBoolean.True;
            sideBySideBarSeriesLabel1.TextOrientation = TextOrientation.BottomToTop;
            series1.Label = sideBySideBarSeriesLabel1;
            resources.ApplyResources(series1, "series1");
            sideBySideBarSeriesLabel2.EnableAntialiasing = DefaultBoolean.True;
            sideBySideBarSeriesLabel2.Position = BarSeriesLabelPosition.TopInside;
            sideBySideBarSeriesLabel2.TextOrientation = TextOrientation.BottomToTop;
            series2.Label = sideBySideBarSeriesLabel2;
            resources.ApplyResources(series2, "series2");
            xrChart1.SeriesSerializable = new Series[] { series1, series2 };
            // TableAsControlBand
            TableAsControlBand.Bands.AddRange(new Band[] { Detail2, ReportHeader1 });
            resources.ApplyResources(TableAsControlBand, "TableAsControlBand");
            TableAsControlBand.Level = 0;
            TableAsControlBand.Name = "TableAsControlBand";
            // Detail2
            Detail2.Controls.AddRange(new XRControl[] { xrChartCompare });
            resources.ApplyResources(Detail2, "Detail2");
            Detail2.Name = "Detail2";
            // xrChartCompare
            resources.ApplyResources(xrChartCompare, "xrChartCompare");
            xrChartCompare.Borders = BorderSide.None;
            xyDiagram2.AxisX.Label.EnableAntialiasing = DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Label.EnableAntialiasing = DefaultBoolean.True;
            xyDiagram2.AxisY.Label.TextPattern = "{A}%";
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.BorderVisible = false;
            xyDiagram2.DefaultPane.EnableAxisXScrolling = DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisXZooming = DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYScrolling = DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYZooming = DefaultBoolean.False;
            xrChartCompare.Diagram = xyDiagram2;
            xrChartCompare.Legend.AlignmentHorizontal = (LegendAlignmentHorizontal)resources.GetObject("xrChartCompare.Legend.AlignmentHorizontal");
            xrChartCompare.Legend.AlignmentVertical = (LegendAlignmentVertical)resources.GetObject("xrChartCompare.Legend.AlignmentVertical");
            xrChartCompare.Legend.Name = "Default Legend";
            xrChartCompare.Legend.Visibility = DefaultBoolean.False;
            xrChartCompare.Name = "xrChartCompare";
            xrChartCompare.PaletteName = "Apex";
            sideBySideBarSeriesLabel3.EnableAntialiasing = DefaultBoolean.True;
            sideBySideBarSeriesLabel3.TextOrientation = TextOrientation.BottomToTop;
            series3.Label = sideBySideBarSeriesLabel3;
            resources.ApplyResources(series3, "series3");
            sideBySideBarSeriesView1.ColorEach = true;
            series3.View = sideBySideBarSeriesView1;
            xrChartCompare.SeriesSerializable = new Series[] { series3 };
            // ReportHeader1
            ReportHeader1.Controls.AddRange(new XRControl[] { xrLabelCompareTestruns });
            resources.ApplyResources(ReportHeader1, "ReportHeader1");
            ReportHeader1.Name = "ReportHeader1";
            // xrLabelCompareTestruns
            resources.ApplyResources(xrLabelCompareTestruns, "xrLabelCompareTestruns");
            xrLabelCompareTestruns.Name = "xrLabelCompareTestruns";
            xrLabelCompareTestruns.Padding = new PaddingInfo(0, 2, 0, 0, 100F);
            xrLabelCompareTestruns.StylePriority.UseFont = false;
            xrLabelCompareTestruns.StylePriority.UseForeColor = false;
            xrLabelCompareTestruns.StylePriority.UsePadding = false;
            // ReportHeader
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabel3 });
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";
            // xrLabel3
            resources.ApplyResources(xrLabel3, "xrLabel3");
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(0, 2, 0, 0, 100F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseForeColor = false;
            xrLabel3.StylePriority.UsePadding = false;
            // chartDataSource
            chartDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel_Chart);
            chartDataSource.Name = "chartDataSource";
            // tableDataSource
            tableDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel_Table);
            tableDataSource.Name = "tableDataSource";
            // OddRow
            OddRow.BackColor = Color.Empty;
            OddRow.BorderColor = Color.Gainsboro;
            OddRow.Borders = BorderSide.Bottom;
            OddRow.BorderWidth = 1F;
            OddRow.Name = "OddRow";
            // EvenRow
            EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            EvenRow.BorderColor = Color.Gainsboro;
            EvenRow.Borders = BorderSide.Bottom;
            EvenRow.BorderWidth = 1F;
            EvenRow.Name = "EvenRow";
            // TestPlan_Compare_Report
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, pageFooterBand1, reportHeaderBand1, ChartDetailReport });
            ComponentStorage.AddRange(new IComponent[] { reportDataSource, chartDataSource, tableDataSource });
            resources.ApplyResources(this, "$this");
            StyleSheet.AddRange(new XRControlStyle[] { Title, FieldCaption, PageInfo, DataField, OddRow, EvenRow });
            Version = "16.1";
            ((ISupportInitialize)reportDataSource).EndInit();
            ((ISupportInitialize)xyDiagram1).EndInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel1).EndInit();
            ((ISupportInitialize)series1).EndInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel2).EndInit();
            ((ISupportInitialize)series2).EndInit();
            ((ISupportInitialize)xrChart1).EndInit();
            ((ISupportInitialize)xyDiagram2).EndInit();
            ((ISupportInitialize)sideBySideBarSeriesLabel3).EndInit();
            ((ISupportInitialize)sideBySideBarSeriesView1).EndInit();
            ((ISupportInitialize)series3).EndInit();
            ((ISupportInitialize)xrChartCompare).EndInit();
            ((ISupportInitialize)chartDataSource).EndInit();
            ((ISupportInitialize)tableDataSource).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
