/*
 * Exception type for API errors, with the usual constructors for no message, a message, and a
 * message with an inner exception, plus a serialization one.
 */
using System;
using System.Runtime.Serialization;

namespace DalvoVo.Core
{
    [Serializable]
    public class TfsApiException 
        : Exception
    {
        public TfsApiException()
        {
        }

        public TfsApiException(string message) 
            : base(message)
        {
        }

        public TfsApiException(string message, Exception inner) 
            : base(message, inner)
        {
        }

        /// <summary>
        /// Works with [Serializable] so that binary serialization can rebuild the exception from
        /// stored data.
        /// </summary>
        protected TfsApiException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }
    }
}
