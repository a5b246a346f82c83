using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// A typed field of an attribute style; attributes hold their values on such a field.
    /// </summary>
    public partial class AttributeStyleField : DBObjectBase
    {
        public AttributeStyleField(Project project)
            : base(project)
        {
        }

        public AttributeStyle AttributeStyle { get; set; }

        public AttributeStyleFieldType FieldType { get; set; }

        public string Name { get; set; }

        protected override void OnStore()
        {
            Project.AttributeManager.Register(this);
        }
    }
}
