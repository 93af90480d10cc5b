using System.Collections.ObjectModel;
using Eft.ATS.Common;

namespace MELDADEX.Eft.Contracts
{
    public enum EftOperationStatus
    {
        Success = 0,
        Failed = 1,
    }

    /// <summary>
    /// How bad an error of an EFT operation is; either stops the operation.
    /// </summary>
    public enum EftErrorSeverity
    {
        Blocking = 1,
        Critical = 2,
    }

    public class EftError
    {
        public EftErrorSeverity Severity { get; set; }
        public string ErrorMessage { get; set; }

        public EftError()
        {
        }

        internal EftError(EftErrorSeverity severity, string errorMessage)
        {
            Severity = severity;
            ErrorMessage = errorMessage;
        }
    }

    /// <summary>
    /// The errors of one EFT response.
    /// </summary>
    public class EftErrorCollection : Collection<EftError>
    {
        /// <summary>
        /// The errors as an array (empty when there are none).
        /// </summary>
        public EftError[] Select()
        {
            EftError[] result = new EftError[Count];
            CopyTo(result, 0);
            return result;
        }
    }

    /// <summary>
    /// The answer to one EFT request.
    /// </summary>
    public class EftResponce
    {
        public EftOperationStatus Status { get; set; }
        public string AccessToken { get; set; }
        public EftErrorCollection Errors { get; private set; }

        public EftResponce()
        {
            Errors = new EftErrorCollection();
            Status = EftOperationStatus.Failed;
        }

        /// <summary>
        /// Adds an error; a Blocking or Critical one makes the response a failure.
        /// </summary>
        internal void AddError(EftErrorSeverity severity, string message)
        {
            Errors.Add(new EftError(severity, message));
            if (severity >= EftErrorSeverity.Blocking) Status = EftOperationStatus.Failed;
        }
    }

    /// <summary>
    /// Carries out EFT requests for one processor.
    /// </summary>
    public interface IEftProcessor
    {
        EftResponce Process(EftRequest request, bool waitForResult);
    }
}
