using System.Collections.Generic;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    public enum ItemGetMethod
    {
        GetAllItems
    }

    /// <summary>
    /// How planned items are to be fetched, with the cache of the caller's current fill.
    /// </summary>
    public class ItemGetInformation
    {
        public Dictionary<string, object> AdHocCache { get; set; }

        public bool IgnoreTestRunCumulationSettings { get; set; }

        public ItemGetMethod ItemGetMethod { get; set; }
    }
}
