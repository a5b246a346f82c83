/*
 * A work item: ID, title, state, type, and fields listed or fetched by name.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsWorkItem
    {
        int ID { get; }

        string Title { get; }

        string State { get; }

        ITfsWorkItemType Type { get; }

        ITfsField[] Fields { get; }

        ITfsField GetFieldByName(string name);
    }
}
