using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// A named value on a business object. An entailed attribute is inherited by the objects below
    /// its owner.
    /// </summary>
    public partial class Attribute : DBObjectBase
    {
        public Attribute(Project project, IAttributeAware owner, AttributeStyleField attributeStyleField)
            : base(project)
        {
            Owner = owner;
            AttributeStyleField = attributeStyleField;
        }

        public IAttributeAware Owner { get; private set; }

        public AttributeStyleField AttributeStyleField { get; set; }

        public string Name { get; set; }

        public object Value { get; set; }

        public bool Entail { get; set; }

        public string UICategoryName { get; set; }

        protected override void OnStore()
        {
            Project.AttributeManager.Register(this);
        }
    }
}
