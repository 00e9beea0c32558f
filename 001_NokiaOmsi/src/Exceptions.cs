/*
 * Defines the exception types that the OMSI layer raises for specific failures. These cover
 * unsupported backup, PRL and ERI; missing settings categories and invalid settings documents;
 * illegal PRL, NAM and ERI data; offline-mode limits and network errors; other active sessions;
 * and failed authentication. Each type follows the standard four-constructor exception pattern and
 * passes its arguments straight to the base class, so the type itself is the only extra
 * information it carries. All except UserInteractionException derive from OmsiException, so one
 * handler for OmsiException catches them. UserInteractionException derives from System.Exception
 * and needs its own handler.
 */
namespace Nokia.Omsi {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Backup is not supported.
    /// </summary>
    [Serializable]
    public class OmsiBackupNotSupportedException : OmsiException {
        /// <summary>
        /// The parameterless constructor implicitly calls the base parameterless constructor, so
        /// the message is whatever default the base class supplies.
        /// </summary>
        public OmsiBackupNotSupportedException() {
        }

        /// <summary>
        /// The message is handed to the base unchanged and no text is added, so the caller must put
        /// any context into it.
        /// </summary>
        public OmsiBackupNotSupportedException(string message) : base(message) {
        }

        /// <summary>
        /// The causing exception goes to the base constructor together with the message, so the
        /// lower-level failure travels with this one.
        /// </summary>
        public OmsiBackupNotSupportedException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// The runtime uses this constructor when deserializing a [Serializable] exception. It is
        /// protected so that only the serialization path and subclasses reach it, and it restores
        /// state entirely through the base.
        /// </summary>
        protected OmsiBackupNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Settings category was not found.
    /// </summary>
    [Serializable]
    public class OmsiSettingsCategoryNotFoundException : OmsiException {
        public OmsiSettingsCategoryNotFoundException() {
        }

        public OmsiSettingsCategoryNotFoundException(string message) : base(message) {
        }

        public OmsiSettingsCategoryNotFoundException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// None of these types declares fields of its own, so nothing extra goes into
        /// SerializationInfo. A field added later would need matching GetObjectData and constructor
        /// code.
        /// </summary>
        protected OmsiSettingsCategoryNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Settings document is invalid.
    /// </summary>
    [Serializable]
    public class OmsiInvalidSettingsDocumentException : OmsiException {
        public OmsiInvalidSettingsDocumentException() {
        }

        public OmsiInvalidSettingsDocumentException(string message) : base(message) {
        }

        public OmsiInvalidSettingsDocumentException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// Without this constructor, a settings-document failure could not be deserialized as its
        /// own type.
        /// </summary>
        protected OmsiInvalidSettingsDocumentException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// PRL is not supported.
    /// </summary>
    [Serializable]
    public class OmsiPRLNotSupportedException : OmsiException {
        public OmsiPRLNotSupportedException() {
        }

        public OmsiPRLNotSupportedException(string message) : base(message) {
        }

        public OmsiPRLNotSupportedException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// The PRL types keep the same four constructors as the others, so code can catch each
        /// failure by type without reading the message.
        /// </summary>
        protected OmsiPRLNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// PRL is illegal.
    /// </summary>
    [Serializable]
    public class OmsiIllegalPRLException : OmsiException {
        public OmsiIllegalPRLException() {
        }

        public OmsiIllegalPRLException(string message) : base(message) {
        }

        public OmsiIllegalPRLException(string message, Exception inner) : base(message, inner) {
        }

        protected OmsiIllegalPRLException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// ERI is not supported.
    /// </summary>
    [Serializable]
    public class OmsiERINotSupportedException : OmsiException {
        public OmsiERINotSupportedException() {
        }

        public OmsiERINotSupportedException(string message) : base(message) {
        }

        public OmsiERINotSupportedException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// The ERI-not-supported and illegal-ERI cases are separate types, so a handler can tell an
        /// unsupported feature from bad data.
        /// </summary>
        protected OmsiERINotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Operation is not supported in offline mode.
    /// </summary>
    [Serializable]
    public class OmsiNotSupportedInOfflineModeException : OmsiException {
        public OmsiNotSupportedInOfflineModeException() {
        }

        public OmsiNotSupportedInOfflineModeException(string message) : base(message) {
        }

        public OmsiNotSupportedInOfflineModeException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// Offline-mode failures serialize through the same base path as every other OmsiException
        /// subtype.
        /// </summary>
        protected OmsiNotSupportedInOfflineModeException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Network error.
    /// </summary>
    [Serializable]
    public class OmsiNetworkErrorException : OmsiException {
        public OmsiNetworkErrorException() {
        }

        public OmsiNetworkErrorException(string message) : base(message) {
        }

        public OmsiNetworkErrorException(string message, Exception inner) : base(message, inner) {
        }

        protected OmsiNetworkErrorException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Other sessions are active.
    /// </summary>
    [Serializable]
    public class OmsiOtherSessionsActiveException : OmsiException {
        public OmsiOtherSessionsActiveException() {
        }

        public OmsiOtherSessionsActiveException(string message) : base(message) {
        }

        public OmsiOtherSessionsActiveException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// Other-sessions-active errors carry only a message and an inner exception; the sessions
        /// involved are not stored on the exception.
        /// </summary>
        protected OmsiOtherSessionsActiveException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Authentication failed.
    /// </summary>
    [Serializable]
    public class OmsiAuthenticationFailedException : OmsiException {
        public OmsiAuthenticationFailedException() {
        }

        public OmsiAuthenticationFailedException(string message) : base(message) {
        }

        public OmsiAuthenticationFailedException(string message, Exception inner) : base(message, inner) {
        }

        protected OmsiAuthenticationFailedException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// NAM is illegal.
    /// </summary>
    [Serializable]
    public class OmsiIllegalNAMException : OmsiException {
        public OmsiIllegalNAMException() {
        }

        public OmsiIllegalNAMException(string message) : base(message) {
        }

        public OmsiIllegalNAMException(string message, Exception inner) : base(message, inner) {
        }

        protected OmsiIllegalNAMException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// ERI is illegal.
    /// </summary>
    [Serializable]
    public class OmsiIllegalERIException : OmsiException {
        public OmsiIllegalERIException() {
        }

        public OmsiIllegalERIException(string message) : base(message) {
        }

        public OmsiIllegalERIException(string message, Exception inner) : base(message, inner) {
        }

        protected OmsiIllegalERIException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// User interaction error.
    /// </summary>
    [Serializable]
    public class UserInteractionException : Exception {
        /// <summary>
        /// UserInteractionException derives directly from Exception, so with no arguments it takes
        /// the framework's default message.
        /// </summary>
        public UserInteractionException() {
        }

        public UserInteractionException(string message) : base(message) {
        }

        /// <summary>
        /// The base Exception constructor stores inner as InnerException, which keeps the original
        /// failure available for logging.
        /// </summary>
        public UserInteractionException(string message, Exception inner) : base(message, inner) {
        }

        protected UserInteractionException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
