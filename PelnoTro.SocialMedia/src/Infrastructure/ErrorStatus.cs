using System;

namespace PelnoTro.SocialMedia.Infrastructure
{
    public enum ErrorType
    {
        Unknown = 0,
        RateLimitExceeded = 1,
        DailyLimitExceeded = 2
    }

    /// <summary>
    /// Google's error reasons that mean a limit was reached, valued as the matching ErrorType.
    /// </summary>
    public enum RateLimitType
    {
        rateLimitExceeded = ErrorType.RateLimitExceeded,
        userRateLimitExceeded = ErrorType.RateLimitExceeded,
        dailyLimitExceeded = ErrorType.DailyLimitExceeded
    }

    public interface IErrorStatus
    {
        ErrorType ExceptionType { get; }
        string Message { get; }
    }

    public class ErrorStatus : IErrorStatus
    {
        public ErrorStatus(Exception ex)
        {
            ExceptionType = ErrorType.Unknown;
            Message = ex.Message;
        }

        public ErrorType ExceptionType { get; set; }

        public string Message { get; set; }
    }
}
