// Stand-in for the reporting engine's shared utility library (not available here): only the types
// that several stand-in families use.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
