using System;
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BuiltInReportsLibrary.Helper
{
    /// <summary>
    /// One entry of the report list: the report's name and type, the tree element type it is offered
    /// on, whether it is shown, and the step that hands the report its project and parameters.
    /// </summary>
    public sealed class BuiltInReportInfo
    {
        public string Name { get; set; }
        public Type ReportType { get; set; }
        public Action<ReportBase, Project, IDictionary<string, string>> GenerateAndAssignDataSource { get; set; }
        public string ForTreeElementType { get; set; }
        public bool IsVisible { get; set; }
    }
}
