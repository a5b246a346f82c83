/*
 * A work item field's ID, name, data type and allowed values.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsFieldDefinition
    {
        int ID { get; }

        string Name { get; }

        TfsFieldType FieldType { get; }

        string[] AllowedValues { get; }
    }
}
