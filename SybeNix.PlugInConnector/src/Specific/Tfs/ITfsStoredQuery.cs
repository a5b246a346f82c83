/*
 * A saved work item query: its name, Guid key and text.
 */
using System;

namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsStoredQuery
    {
        string Name { get; }

        Guid QueryGuid { get; }

        string QueryText { get; }
    }
}
