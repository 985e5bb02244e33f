namespace Weltetor.Wildcat.Core.SDK.Authentication
{
    /// <summary>
    /// Each reason has an explicit number, so adding or reordering members does not shift existing
    /// values. Undefined is 0, which is the default of the enum and also the reason an
    /// AuthException reports when none is passed. New reasons should take unused numbers rather
    /// than reuse or renumber old ones, because code that stores or compares these as integers
    /// depends on them staying fixed.
    /// </summary>
    public enum AuthErrorReason
    {
        /// <summary>
        /// Default unexpected value
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Indicates that authentication is not enabled for the Firebase Console project.
        /// </summary>
        OperationNotAllowed = 1,

        /// <summary>
        /// Indicates that the user account has been disabled by an administrator.
        /// </summary>
        UserDisabled = 2,

        /// <summary>
        /// Indicates that there is no user record corresponding to this identifier. 
        /// The user may have been deleted.
        /// </summary>
        UserNotFound = 3,

        /// <summary>
        /// Indicates that the associated provider ID is not supported for this project.
        /// </summary>
        InvalidProviderID = 4,

        /// <summary>
        /// Indicates that the supplied oAuthAccessToken is not valid.
        /// </summary>
        InvalidAccessToken = 5,

        /// <summary>
        /// Indicates that the supplied response is too old and requires a new one
        /// </summary>
        LoginCredentialsTooOld = 6,

        /// <summary>
        /// Indicates that the supplied request URI is missing.
        /// </summary>
        MissingRequestURI = 7,

        /// <summary>
        /// Indicates that an internal system error has occurred.
        /// </summary>
        SystemError = 8,

        /// <summary>
        /// Indicates that the email address is malformed.
        /// </summary>
        InvalidEmailAddress = 9,

        /// <summary>
        /// Indicates that the user attempted to sign in with a missing password.
        /// </summary>
        MissingPassword = 10,

        /// <summary>
        /// Indicates that the user attempted to register a password that is considered too weak.
        /// </summary>
        WeakPassword = 11,

        /// <summary>
        /// Indicates that the email is already in use by another account.
        /// </summary>
        EmailExists = 12,

        /// <summary>
        /// Indicates that the email is missing.
        /// </summary>
        MissingEmail = 13,

        /// <summary>
        /// Indicates that there is no user record corresponding to this email address. The user may have been deleted.
        /// </summary>
        UnknownEmailAddress = 14,

        /// <summary>
        /// Indicates that the email and password/oAuth are not valid.
        /// </summary>
        WrongPassword = 15,

        /// <summary>
        /// Indicates that the user account has been temporarily disabled due to many failed login attempts.
        /// </summary>
        TooManyAttemptsTryLater = 16,

        /// <summary>
        /// Indicates that the supplied request type is missing, validate the postBody.
        /// </summary>
        MissingRequestType = 17,

        /// <summary>
        /// More than 5 reset password confirmation emails sent within an hour.
        /// </summary>
        ResetPasswordExceedLimit = 18,

        /// <summary>
        /// Indicates that the supplied idToken is not valid.
        /// </summary>
        InvalidIDToken = 19,

        /// <summary>
        /// Indicates that the supplied identifier is missing.
        /// </summary>
        MissingIdentifier = 20,

        /// <summary>
        /// Indicates that the supplied identifier is of the wrong format.
        /// </summary>
        InvalidIdentifier = 21,

        /// <summary>
        /// Indicates that the supplied session ID has already been linked with a different identity.
        /// </summary>
        AlreadyLinked = 22,
    }
}
