using System;
using System.ComponentModel;

namespace SybeNix.Runtime.Code.Localization
{
    /// <summary>
    /// A display name that is the resource of that key in the given resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed partial class LocalizableDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly Type _resourcesType;

        public LocalizableDisplayNameAttribute(string displayName, Type resourcesType)
            : base(displayName)
        {
            _resourcesType = resourcesType;
        }

        public override string DisplayName
        {
            get { return LocalizedResourceReader.GetString(_resourcesType, DisplayNameValue); }
        }
    }
}
