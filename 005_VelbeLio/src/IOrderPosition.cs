/*
 * Contract for objects with an integer order position that they store using given options.
 */
namespace VelbeLio
{
    public interface IOrderPosition
    {
        int OrderPosition { get; set; }
        void StoreOrderPosition(OrderPositionStoreInformation storeInformation);
    }
}
