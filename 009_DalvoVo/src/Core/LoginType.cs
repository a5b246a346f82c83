/*
 * Logon kinds with explicit, non-sequential values; no member is 0, so default(LoginType) matches
 * none of them.
 */
namespace DalvoVo.Core
{
    public enum LoginType
    {
        Interactive = 2,
        Batch = 4,
        Network = 3,
        NetworkClearText = 8,
        Service = 5,
        Unlock = 7,
        NewCredentials = 9
    }
}
