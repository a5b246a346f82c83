using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    /// <summary>
    /// A test case of a project; it carries attributes.
    /// </summary>
    public partial class TestCase : DBObjectBase, IAttributeAware
    {
        public TestCase(Project project)
            : base(project)
        {
        }

        public string Name { get; set; }

        /// <summary>
        /// The object above the test case whose entailed attributes it inherits.
        /// </summary>
        public IAttributeAware AttributeParent { get; set; }

        public Attribute GetAttribute(string name, AttributeStyleField attributeStyleField)
        {
            return Project.AttributeManager.GetAttribute(this, name, attributeStyleField);
        }
    }
}
