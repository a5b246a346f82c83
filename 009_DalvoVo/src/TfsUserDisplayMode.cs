/*
 * Choice between showing a user's account name or friendly name; AccountName is the default.
 */
namespace DalvoVo
{
    public enum TfsUserDisplayMode 
    {
        AccountName,
        FriendlyName
    } ;
}
