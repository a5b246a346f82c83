/*
 * Whether a query is public or private; Public is the default.
 */
namespace DalvoVo
{
    public enum TfsQueryScope
    {
        Public,
        Private
    }
}
