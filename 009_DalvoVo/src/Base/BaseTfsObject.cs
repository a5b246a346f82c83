/*
 * Empty base type that every BaseTfsObjectCollection element type must derive from.
 */
namespace DalvoVo.Base
{
    public class BaseTfsObject
    {
        public BaseTfsObject()
        {
            
        }
    }
}
