using System;
using System.Collections.Generic;

namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    /// <summary>
    /// Settings by key (case-insensitive). An unknown key reads as null, and setting null removes it.
    /// </summary>
    public partial class DynamicSettings
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string key]
        {
            get
            {
                object value;
                return _values.TryGetValue(key, out value) ? value : null;
            }
            set
            {
                if (value == null)
                    _values.Remove(key);
                else
                    _values[key] = value;
            }
        }
    }
}
