/*
 * Options passed to StoreOrderPosition; everything except the mode is typed as object, so
 * consumers must cast.
 */
namespace VelbeLio
{
    public class OrderPositionStoreInformation
    {
        public object ThreadPoolManager { get; set; }
        public object PostExecuteCallback { get; set; }
        public AsynchronousMode AsynchronousMode { get; set; }
        public object UserValue { get; set; }
    }
}
