using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids
{
    /// <summary>
    /// The rows of a dashboard: one per planned test case with its result (CumulatedTable), and
    /// per distinct result its count and its percent of all rows (DistinctTestResultsTable).
    /// </summary>
    public class CumulatedGrid
    {
        private readonly Project _project;

        public CumulatedGrid(Project project)
        {
            _project = project;
        }

        public DataTable CumulatedTable { get; } = new DataTable("Cumulated");

        /// <summary>
        /// Columns Result (string), Count (int) and Percent (double), one row per result in the
        /// order the results first occur in CumulatedTable.
        /// </summary>
        public DataTable DistinctTestResultsTable { get; } = new DataTable("DistinctTestResults");

        public Dictionary<string, object> AdHocCache { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Adds the columns ID, Title, Path and Result unless they are there.
        /// </summary>
        public void AddCumulatedTableColumns()
        {
            if (CumulatedTable.Columns.Contains("ID"))
                return;
            CumulatedTable.Columns.Add("ID", typeof(int));
            CumulatedTable.Columns.Add("Title", typeof(string));
            CumulatedTable.Columns.Add("Path", typeof(string));
            CumulatedTable.Columns.Add("Result", typeof(string));
        }

        /// <summary>
        /// Adds a row per planned test case. An untested one counts with the project's empty result
        /// unless onlyTested leaves it out. The rows' path is parentPath, or when it is null the
        /// path provider's. duration is the time the call took.
        /// </summary>
        public void AddCumulatedRows(string parentPath, IEnumerable<PlannedTestCase> plannedTestCases, IVisualPathProvider pathProvider,
            bool updateDistinctTestResults, out TimeSpan duration, bool onlyTested)
        {
            var watch = Stopwatch.StartNew();
            var path = parentPath ?? pathProvider.GetVisualPath();
            var empty = TestResult.GetEmpty(_project);
            foreach (var plannedTestCase in plannedTestCases)
            {
                if (onlyTested && plannedTestCase.TestResult == null)
                    continue;
                var result = plannedTestCase.TestResult ?? empty;
                CumulatedTable.Rows.Add(plannedTestCase.TestCase.ID, plannedTestCase.TestCase.Name, path,
                    result == null ? (object)DBNull.Value : result.Name);
            }
            if (updateDistinctTestResults)
                fillDistinctTestResultsTable();
            duration = watch.Elapsed;
        }

        private void fillDistinctTestResultsTable()
        {
            var table = DistinctTestResultsTable;
            if (table.Columns.Count == 0)
            {
                table.Columns.Add("Result", typeof(string));
                table.Columns.Add("Count", typeof(int));
                table.Columns.Add("Percent", typeof(double));
            }
            table.Clear();
            var rows = CumulatedTable.Rows.Cast<DataRow>().ToList();
            foreach (var group in rows.GroupBy(r => r["Result"]))
            {
                table.Rows.Add(group.Key, group.Count(), Math.Round(group.Count() * 100.0 / rows.Count, 2));
            }
        }
    }
}
