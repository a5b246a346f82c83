/*
 * Produces modified copies of OrderPositionStoreInformation without altering the original. Each
 * helper clones through the private Clone and then overwrites one or two properties. The copy is
 * shallow, so the original and the copy share the same thread pool manager, callback and user
 * value objects.
 */
namespace VelbeLio
{
    public static class OrderPositionStoreInformationExtensions
    {
        /// <summary>
        /// Builds a new instance holding the thread pool manager, callback, mode and user value, so
        /// that changing the copy leaves the caller's object untouched.
        /// </summary>
        private static OrderPositionStoreInformation Clone(this OrderPositionStoreInformation information)
        {
            return new OrderPositionStoreInformation()
            {
                ThreadPoolManager = information.ThreadPoolManager,
                PostExecuteCallback = information.PostExecuteCallback,
                AsynchronousMode = information.AsynchronousMode,
                UserValue = information.UserValue
            };
        }

        public static OrderPositionStoreInformation CloneSetPostExecuteCallback(this OrderPositionStoreInformation information, object postExecuteCallback)
        {
            // A null information throws NullReferenceException inside Clone, because nothing here
            // checks for null.
            OrderPositionStoreInformation newInformation = information.Clone();
            newInformation.PostExecuteCallback = postExecuteCallback;
            return newInformation;
        }

        public static OrderPositionStoreInformation CloneSetUserValue(this OrderPositionStoreInformation information, object userValue)
        {
            OrderPositionStoreInformation newInformation = information.Clone();
            newInformation.UserValue = userValue;
            return newInformation;
        }

        /// <summary>
        /// Overwrites the user value along with the mode, so omitting userValue resets it to null
        /// rather than keeping the original's. For example, calling this with Decide on an object
        /// whose UserValue is 5 gives a copy with UserValue null.
        /// </summary>
        public static OrderPositionStoreInformation CloneSetAsynchronousMode(this OrderPositionStoreInformation information, AsynchronousMode asynchronousMode, object userValue = null)
        {
            OrderPositionStoreInformation newInformation = information.Clone();
            newInformation.AsynchronousMode = asynchronousMode;
            newInformation.UserValue = userValue;
            return newInformation;
        }
    }
}
