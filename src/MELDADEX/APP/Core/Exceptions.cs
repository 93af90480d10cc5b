using System;

namespace MELDADEX.APP.Core
{
    /// <summary>The user lacks the right for what was asked.</summary>
    public class PermissionException : Exception
    {
        public PermissionException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Input failed a business rule; the message says which and is shown to the user. It is a
    /// kind of the program's ValidationException, so handlers of that one catch it too.
    /// </summary>
    public class ValidationException : MELDADEX.RMSPOP.Common.ValidationException
    {
        public ValidationException(string message)
            : base(message)
        {
        }

        public ValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
