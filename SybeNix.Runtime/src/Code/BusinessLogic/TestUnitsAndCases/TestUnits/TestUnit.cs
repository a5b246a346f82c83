using System.Collections.Generic;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    /// <summary>
    /// A folder of the project's test case tree: its test cases and its sub test units. A unit
    /// without parent is a root unit.
    /// </summary>
    public partial class TestUnit : DBObjectBase, IVisualPathProvider
    {
        public TestUnit(Project project, TestUnit parent)
            : base(project)
        {
            Parent = parent;
        }

        public string Name { get; set; }

        public TestUnit Parent { get; private set; }

        public List<TestUnit> TestUnits { get; } = new List<TestUnit>();

        public List<TestCase> TestCases { get; } = new List<TestCase>();

        public string GetVisualPath()
        {
            return Parent == null ? Name : Parent.GetVisualPath() + " / " + Name;
        }

        protected override void OnStore()
        {
            var siblings = Parent == null ? Project.TestUnitManager.TestUnits : Parent.TestUnits;
            if (!siblings.Contains(this))
                siblings.Add(this);
        }
    }
}
