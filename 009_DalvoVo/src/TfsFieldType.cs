/*
 * Types a field value can have; String is member zero and so the default.
 */
namespace DalvoVo
{
    public enum TfsFieldType
    {
        String,
        Integer,
        DateTime,
        PlainText,
        Html,
        TreePath,
        History,
        Double
    }
}
