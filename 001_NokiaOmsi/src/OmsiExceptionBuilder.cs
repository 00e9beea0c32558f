/*
 * Turns an error code received from the server into a thrown exception of a matching client type.
 * A private mapping method creates, but does not throw, the exception for a code. Throw and
 * ThrowUserInteractionException are the public entry points that throw it, the second wrapping it
 * as the inner exception of a UserInteractionException. Neither public method returns normally.
 */
namespace Nokia.Omsi
{
    using System;

    /// <summary>
    /// Builds OMSI exception based on the error code.
    /// </summary>
    internal static class OmsiExceptionBuilder
    {
        /// <summary>
        /// Gets the exception based on the OMSI error code.
        /// </summary>
        /// <param name="exceptionMessage">Exception message.</param>
        /// <param name="exceptionCode">Exception error code.</param>
        /// <returns>Proper OMSI client exception.</returns>
        private static Exception GetExceptionBasedOnOmsiErrorCode(string exceptionMessage, ErrorCode exceptionCode)
        {
            // Each listed ErrorCode maps to one exception type carrying the given message; the
            // switch only constructs, so the stack trace is captured where the caller throws.
            switch (exceptionCode)
            {
                case ErrorCode.InternalModuleError:
                    return new InternalModuleErrorException(exceptionMessage);

                case ErrorCode.UnspecifiedError:
                    return new UnspecifiedErrorException(exceptionMessage);

                case ErrorCode.UserAborted:
                    return new UserAbortedException(exceptionMessage);

                // ConnectionBusy becomes ConnectionBusyException, an OmsiException, so callers can
                // catch it apart from other error types.
                case ErrorCode.ConnectionBusy:
                    return new ConnectionBusyException(exceptionMessage);

                case ErrorCode.ConnectionNotFound:
                    return new ConnectionNotFoundException(exceptionMessage);

                case ErrorCode.PhoneNotFound:
                    return new PhoneNotFoundException(exceptionMessage);

                case ErrorCode.IncorrectPhoneConnected:
                    return new IncorrectPhoneConnectedException(exceptionMessage);

                case ErrorCode.PhoneNotRecognized:
                    return new PhoneNotRecognizedException(exceptionMessage);

                case ErrorCode.FirmwareNotFound:
                    return new FirmwareNotFoundException(exceptionMessage);

                case ErrorCode.HighLevelUpdateNotSupported:
                    return new OmsiHighLevelUpdateNotSupportedException(exceptionMessage);

                case ErrorCode.BackupNotFound:
                    return new OmsiBackupNotFoundException(exceptionMessage);

                case ErrorCode.InvalidBackupOptions:
                    return new OmsiInvalidBackupOptionsException(exceptionMessage);

                case ErrorCode.BackupNotSupported:
                    return new OmsiBackupNotSupportedException(exceptionMessage);

                case ErrorCode.SettingsCategoryNotFound:
                    return new OmsiSettingsCategoryNotFoundException(exceptionMessage);

                case ErrorCode.InvalidSettingsDocument:
                    return new OmsiInvalidSettingsDocumentException(exceptionMessage);

                case ErrorCode.PRLNotSupported:
                    return new OmsiPRLNotSupportedException(exceptionMessage);

                case ErrorCode.IllegalPRL:
                    return new OmsiIllegalPRLException(exceptionMessage);

                case ErrorCode.ERINotSupported:
                    return new OmsiERINotSupportedException(exceptionMessage);

                case ErrorCode.IllegalERI:
                    return new OmsiIllegalERIException(exceptionMessage);

                case ErrorCode.IllegalNAM:
                    return new OmsiIllegalNAMException(exceptionMessage);

                case ErrorCode.AuthenticationFailed:
                    return new OmsiAuthenticationFailedException(exceptionMessage);

                case ErrorCode.OtherSessionsActive:
                    return new OmsiOtherSessionsActiveException(exceptionMessage);

                case ErrorCode.NetworkError:
                    return new OmsiNetworkErrorException(exceptionMessage);

                case ErrorCode.NotSupportedInOfflineMode:
                    return new OmsiNotSupportedInOfflineModeException(exceptionMessage);

                // An unmapped code yields an ArgumentOutOfRangeException named for code and drops
                // the message; for example an ErrorCode value with no case lands here, and Throw
                // then throws this exception instead of a mapped type.
                default:
                    return new ArgumentOutOfRangeException("code");
            }
        }

        /// <summary>
        /// Throws an OMSI exception that matches the error code.
        /// </summary>
        /// <param name="message">An explanatory message about the exception.</param>
        /// <param name="code">Error code received from OMSI Server.</param>
        public static void Throw(string message, ErrorCode code)
        {
            // Only the message is checked for null; the code is checked only through the switch
            // default.
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            // Throw always throws, either the mapped exception or the ArgumentOutOfRangeException
            // from the default.
            throw GetExceptionBasedOnOmsiErrorCode(message, code);
        }

        /// <summary>
        /// Throws an OMSI exception that is caused by a user interaction.
        /// </summary>
        /// <param name="userInteractionDescription">An explanatory message about the exception.</param>
        /// <param name="innerExceptionMessage">Inner exception message received from OMSI Server.</param>
        /// <param name="innerExceptionCode">Inner exception error code received from OMSI Server.</param>
        public static void ThrowUserInteractionException(string userInteractionDescription, string innerExceptionMessage, ErrorCode innerExceptionCode)
        {
            // The inner exception comes from the same mapping, so for ErrorCode.UserAborted the
            // caller gets a UserInteractionException whose InnerException is a
            // UserAbortedException.
            throw new UserInteractionException(userInteractionDescription, GetExceptionBasedOnOmsiErrorCode(innerExceptionMessage, innerExceptionCode));
        }
    }
}
