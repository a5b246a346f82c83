/*
 * Lists three execution modes carried by OrderPositionStoreInformation.AsynchronousMode.
 */
namespace VelbeLio
{
    public enum AsynchronousMode
    {
        Synchronous,
        Asynchronous,
        Decide
    }
}
