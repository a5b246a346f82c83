/*
 * Choice of whether to load a profile; DontLoad is member zero and so the default.
 */
namespace DalvoVo.Core
{
    public enum ProfileBehaviour
    {
        DontLoad,
        Load
    }
}
