namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class, for looking up the compare report's localized strings.
    /// </summary>
    internal class TestPlan_Compare_Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager(typeof(TestPlan_Compare_Resources));
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary> Looks up a localized string: the caption of test run parameter {0}. </summary>
        internal static string TestRunN
        {
            get { return ResourceManager.GetString("TestRunN", Culture); }
        }

        /// <summary> Looks up a localized string: the name of the series of changes. </summary>
        internal static string ChangesSeriesLabel
        {
            get { return ResourceManager.GetString("ChangesSeriesLabel", Culture); }
        }
    }
}
