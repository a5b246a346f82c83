/*
 * Same contract as IOrderPosition, but with a double-precision order position.
 */
namespace VelbeLio
{
    public interface IOrderPositionFloat
    {
        double OrderPosition { get; set; }
        void StoreOrderPosition(OrderPositionStoreInformation storeInformation);
    }
}
