using System.Collections.Generic;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.BuiltInReportsLibrary.Reports.Base
{
    /// <summary>
    /// The report parameters the host passes as strings, read into their types: "ElementID" is the ID
    /// of the tree element the report was started on (a missing value reads as 0), "ElementType" its
    /// tree element type.
    /// </summary>
    public sealed class DataSourceTypedParameters
    {
        public DataSourceTypedParameters(IDictionary<string, string> parameters)
        {
            string elementID;
            if (parameters != null && parameters.TryGetValue("ElementID", out elementID))
            {
                ElementID = ConvertHelper.ToInt32(elementID);
            }
            string elementType;
            if (parameters != null && parameters.TryGetValue("ElementType", out elementType))
            {
                ElementType = elementType;
            }
        }

        public string ElementType { get; }

        public int ElementID { get; }
    }
}
