using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    /// <summary>
    /// A test-management project: its settings, its attributes, and the IDs of its stored objects.
    /// </summary>
    public partial class Project : IDynamicSettingsProvider
    {
        private readonly DynamicSettings _dynamicSettings = new DynamicSettings();
        private AttributeManager _attributeManager;
        private int _lastID;

        public string Name { get; set; }

        public DynamicSettings DynamicSettings
        {
            get { return _dynamicSettings; }
        }

        public AttributeManager AttributeManager
        {
            get { return _attributeManager ?? (_attributeManager = new AttributeManager(this)); }
        }

        /// <summary>
        /// The next free ID for an object stored in this project.
        /// </summary>
        internal int NewID()
        {
            return ++_lastID;
        }
    }
}
