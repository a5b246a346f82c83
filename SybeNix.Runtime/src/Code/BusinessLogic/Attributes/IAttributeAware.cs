namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// A business object that carries attributes and may inherit entailed ones from its parent.
    /// </summary>
    public interface IAttributeAware
    {
        /// <summary>
        /// The object's own attribute of that name, or a new unstored one on the given style field.
        /// </summary>
        Attribute GetAttribute(string name, AttributeStyleField attributeStyleField);

        /// <summary>
        /// The object whose entailed attributes this one inherits; null at the top.
        /// </summary>
        IAttributeAware AttributeParent { get; }
    }
}
