using System;
using System.ComponentModel;

namespace SybeNix.Runtime.Code.Localization
{
    /// <summary>
    /// A property grid category whose text is the resource of that key in the given resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = true)]
    public sealed partial class LocalizableCategoryAttribute : CategoryAttribute
    {
        private readonly Type _resourcesType;

        public LocalizableCategoryAttribute(string category, Type resourcesType)
            : base(category)
        {
            _resourcesType = resourcesType;
        }

        protected override string GetLocalizedString(string value)
        {
            return LocalizedResourceReader.GetString(_resourcesType, value);
        }
    }
}
