// Stand-in for the reporting engine's report parameters (not available here): parameters with a value
// and a static look-up list, stored as set.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Parameters
{
    public class LookUpValue
    {
        public LookUpValue(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }
    }

    public abstract class LookUpSettings
    {
    }

    public class StaticListLookUpSettings : LookUpSettings
    {
        public List<LookUpValue> LookUpValues { get; } = new List<LookUpValue>();
    }

    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
        public object Value { get; set; }
        public LookUpSettings LookUpSettings { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        /// <summary> The parameter of that name, or null. </summary>
        public Parameter this[string name]
        {
            get { return Find(a => a.Name == name); }
        }
    }
}
