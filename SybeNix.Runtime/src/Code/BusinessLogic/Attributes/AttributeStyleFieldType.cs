using System.ComponentModel;

namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// The value type of an attribute style field.
    /// </summary>
    public enum AttributeStyleFieldType
    {
        [Description("Text")]
        String,

        [Description("Whole number")]
        Integer,

        [Description("Yes/No")]
        Boolean,

        [Description("Date")]
        DateTime
    }
}
