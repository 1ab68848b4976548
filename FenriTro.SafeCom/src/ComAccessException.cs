using System;

namespace FenriTro.SafeCom
{
    /// <summary>
    /// Exception thrown when access to a COM interface fails.
    /// </summary>
    [Serializable]
    public class ComAccessException : Exception
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ComAccessException"/> class.
        /// </summary>
        public ComAccessException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComAccessException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public ComAccessException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComAccessException"/> class with a specified error message and inner exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public ComAccessException(string message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComAccessException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected ComAccessException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets or sets the resource identifier associated with the exception.
        /// </summary>
        public string ResourceId { get; set; }

        /// <summary>
        /// Gets or sets the name of the COM operation that failed.
        /// </summary>
        public string Operation { get; set; }
    }
}
