/*
 * A named grouping owned by the project given at construction.
 */
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// A named group of attribute style fields.
    /// </summary>
    public partial class AttributeStyle : DBObjectBase
    {
        public AttributeStyle(Project project)
            : base(project)
        {
        }

        public string Name { get; set; }

        /// <summary>
        /// Store calls this after assigning the ID, so the attribute manager sees the style with
        /// its ID already set.
        /// </summary>
        protected override void OnStore()
        {
            Project.AttributeManager.Register(this);
        }
    }
}
