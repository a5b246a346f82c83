using System.Collections.Generic;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    /// <summary>
    /// The project's test case tree: its root test units.
    /// </summary>
    public class TestUnitManager
    {
        public List<TestUnit> TestUnits { get; } = new List<TestUnit>();

        /// <summary>
        /// Null when no unit of the tree has that ID.
        /// </summary>
        public TestUnit GetTestUnitByID(int id)
        {
            return allTestUnits(TestUnits).FirstOrDefault(u => u.ID == id);
        }

        /// <summary>
        /// Null when no test case of the tree has that ID.
        /// </summary>
        public TestCase GetTestCaseByID(int id)
        {
            return allTestUnits(TestUnits).SelectMany(u => u.TestCases).FirstOrDefault(c => c.ID == id);
        }

        private static IEnumerable<TestUnit> allTestUnits(IEnumerable<TestUnit> testUnits)
        {
            return testUnits.SelectMany(u => new[] { u }.Concat(allTestUnits(u.TestUnits)));
        }
    }
}
