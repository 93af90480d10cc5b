using System;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Thrown when what the user entered breaks a rule. The message is meant for the user and is
    /// shown as it is (GlobalRMS.HandleValidation).
    /// </summary>
    [Serializable]
    public class ValidationException : Exception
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

    /// <summary>
    /// Thrown to leave an action the user cancelled; callers catch it and stop without a message.
    /// </summary>
    [Serializable]
    public class CancellException : Exception
    {
        public CancellException()
            : base("The action was cancelled.")
        {
        }

        public CancellException(string message)
            : base(message)
        {
        }
    }
}
