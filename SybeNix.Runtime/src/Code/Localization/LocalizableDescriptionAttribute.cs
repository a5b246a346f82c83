using System;
using System.ComponentModel;

namespace SybeNix.Runtime.Code.Localization
{
    /// <summary>
    /// A description that is the resource of that key in the given resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed partial class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private readonly Type _resourcesType;

        public LocalizableDescriptionAttribute(string description, Type resourcesType)
            : base(description)
        {
            _resourcesType = resourcesType;
        }

        public override string Description
        {
            get { return LocalizedResourceReader.GetString(_resourcesType, DescriptionValue); }
        }
    }
}
