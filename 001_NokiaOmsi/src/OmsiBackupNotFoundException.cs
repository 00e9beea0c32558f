using System;
using System.Runtime.Serialization;

namespace Nokia.Omsi
{
    /// <summary>
    /// An exception that is thrown when OMSI Server can't locate a backup in the file system.
    /// </summary>
    [Serializable]
    public class OmsiBackupNotFoundException : OmsiException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the OmsiBackupNotFoundException class.
        /// </summary>
        public OmsiBackupNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the OmsiBackupNotFoundException class with
        /// a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public OmsiBackupNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the OmsiBackupNotFoundException class with
        /// a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the current exception
        /// is raised in a catch block that handles the inner exception.</param>
        public OmsiBackupNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the OmsiBackupNotFoundException class with
        /// serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized
        /// object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that
        /// contains contextual information about the source or destination.</param>
        protected OmsiBackupNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
