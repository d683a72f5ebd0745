/*
 * Maps Google API and Twitter query exceptions to an IErrorStatus. It starts from an ErrorStatus
 * built from the exception and refines its type and message only for Google HTTP 403 errors and
 * Twitter error code 88; every other case returns the initial status unchanged.
 */
using System;
using System.Linq;
using Google;
using LinqToTwitter;

namespace PelnoTro.SocialMedia.Infrastructure
{
    public class SocialMediaErrorManager
    {
        #region Public methods

        public static IErrorStatus HandlerException(GoogleApiRequestException ex)
        {
            ErrorStatus errorStatus = new ErrorStatus(ex);

            if (ex.RequestError == null)
            {
                return errorStatus;
            }

            int errorCode = ex.RequestError.Code;
            
            switch (errorCode)
            {
                case 403:
                Handle403Google(ex, errorStatus);
                    break;
                default:
                    return errorStatus;
            }

            return errorStatus;
        }

        public static IErrorStatus HandlerException(TwitterQueryException ex)
        {
            ErrorStatus errorStatus = new ErrorStatus(ex);

            int errorCode = ex.ErrorCode;

            switch (errorCode)
            {
                case 88:
                    HandleRateLimitExceptionTwitter(ex, errorStatus);
                    break;
            }

            return errorStatus;
        }

        #endregion

        #region Private methods
        private static void HandleRateLimitExceptionTwitter(TwitterQueryException ex, ErrorStatus errorStatus)
        {
            // The type is set only for that exact HTTP error text, but the message is copied for
            // every code 88 error.
            if (ex.HttpError == "Too Many Requests")
            {
                errorStatus.ExceptionType = ErrorType.RateLimitExceeded;
            }

            errorStatus.Message = ex.Message;
        }

        private static void Handle403Google(GoogleApiRequestException ex, ErrorStatus errorStatus)
        {
            var errorName = typeof(RateLimitType);
            // Each RateLimitType name found in the first error's reason is parsed and cast to
            // ErrorType by its numeric value; the loop does not stop at a match, so the last
            // matching name wins.
            foreach (var value in Enum.GetNames(errorName))
            {
                if (ex.RequestError.Errors[0].Reason.Contains(value))
                {
                    errorStatus.ExceptionType = (ErrorType)Enum.Parse(errorName, value, true);
                    errorStatus.Message = ex.RequestError.Message;   
                }
            }
            
        }
        #endregion
    }
}
