/*
 * Three kinds of link; HyperLink is member zero and so the default.
 */
namespace DalvoVo
{
    public enum TfsBaseType
    {
        HyperLink,
        RelatedLink,
        ExternalLink
    }
}
