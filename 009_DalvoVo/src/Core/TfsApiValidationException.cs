using System.Runtime.Serialization;

namespace DalvoVo.Core
{
    /// <summary>
    /// Represents the exception thrown when <see cref="TfsField.Value"/> has been assigned an invalid value.
    /// </summary>
    [System.Serializable]
    public class TfsApiValidationException : System.Exception
    {
        /// <summary>
        /// The usual set of exception constructors. The protected serialization constructor below
        /// lets this Serializable exception be deserialized.
        /// </summary>
        public TfsApiValidationException()
        {
        }

        public TfsApiValidationException(string message)
            : base(message)
        {
        }

        public TfsApiValidationException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TfsApiValidationException"/> class.
        /// </summary>
        /// <param name="info">The system info.</param>
        /// <param name="context">The context.</param>
        protected TfsApiValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
