namespace SybeNix.BuiltInReportsLibrary.Helper
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class, for looking up the reports' localized strings.
    /// </summary>
    internal class ReportResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager(typeof(ReportResources));
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary> Looks up a localized string: the name of the test plan compare report. </summary>
        internal static string TestPlan_Compare_Report
        {
            get { return ResourceManager.GetString("TestPlan_Compare_Report", Culture); }
        }

        /// <summary> Looks up a localized string: the name of the standard test run report. </summary>
        internal static string TestRun_Standard_Report
        {
            get { return ResourceManager.GetString("TestRun_Standard_Report", Culture); }
        }

        /// <summary> Looks up a localized string: the name of the review state report. </summary>
        internal static string TestUnit_ReviewState_Report
        {
            get { return ResourceManager.GetString("TestUnit_ReviewState_Report", Culture); }
        }

        /// <summary> Looks up a localized string: the name of the review evaluation report. </summary>
        internal static string TestUnit_Evaluate_Report
        {
            get { return ResourceManager.GetString("TestUnit_Evaluate_Report", Culture); }
        }

        /// <summary> Looks up a localized string: the name of the test case report. </summary>
        internal static string TestCase_Test_Report
        {
            get { return ResourceManager.GetString("TestCase_Test_Report", Culture); }
        }

        /// <summary> Looks up a localized string: the name of the test container compare report. </summary>
        internal static string TestContainer_Compare_Report
        {
            get { return ResourceManager.GetString("TestContainer_Compare_Report", Culture); }
        }

        /// <summary> Looks up a localized string: one test case, after a count. </summary>
        internal static string TestCase
        {
            get { return ResourceManager.GetString("TestCase", Culture); }
        }

        /// <summary> Looks up a localized string: several test cases, after a count. </summary>
        internal static string TestCases
        {
            get { return ResourceManager.GetString("TestCases", Culture); }
        }

        /// <summary> Looks up a localized string: the project caption. </summary>
        internal static string Project
        {
            get { return ResourceManager.GetString("Project", Culture); }
        }

        /// <summary> Looks up a localized string: the test run caption. </summary>
        internal static string TestRun
        {
            get { return ResourceManager.GetString("TestRun", Culture); }
        }

        /// <summary> Looks up a localized string: the test plan caption. </summary>
        internal static string TestPlan
        {
            get { return ResourceManager.GetString("TestPlan", Culture); }
        }

        /// <summary> Looks up a localized string: the test unit caption. </summary>
        internal static string TestUnit
        {
            get { return ResourceManager.GetString("TestUnit", Culture); }
        }

        /// <summary> Looks up a localized string: the test container caption. </summary>
        internal static string TestContainer
        {
            get { return ResourceManager.GetString("TestContainer", Culture); }
        }

        /// <summary> Looks up a localized string: the test case caption. </summary>
        internal static string TestCaseCaption
        {
            get { return ResourceManager.GetString("TestCaseCaption", Culture); }
        }

        /// <summary> Looks up a localized string: the creation date caption. </summary>
        internal static string DateCreated
        {
            get { return ResourceManager.GetString("DateCreated", Culture); }
        }

        /// <summary> Looks up a localized string: the caption of test plan parameter {0}. </summary>
        internal static string TestPlanN
        {
            get { return ResourceManager.GetString("TestPlanN", Culture); }
        }
    }
}
