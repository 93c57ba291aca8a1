/*
 * Result types returned by business calls: a success flag, an optional message and, for data
 * results, a payload. The success and error subclasses fix the flag, so callers pass only the
 * message and data.
 */
namespace Core.Utilities.Results
{
    /// <summary>
    /// Outcome of a business call.
    /// </summary>
    public interface IResult
    {
        bool Success { get; }
        string Message { get; }
    }

    /// <summary>
    /// The out modifier lets an IDataResult of a derived type stand in for one of its base type.
    /// </summary>
    public interface IDataResult<out T> : IResult
    {
        T Data { get; }
    }

    public class Result : IResult
    {
        /// <summary>
        /// The message defaults to null, so a plain success carries no text.
        /// </summary>
        public Result(bool success, string message = null)
        {
            Success = success;
            Message = message;
        }

        public bool Success { get; }
        public string Message { get; }
    }

    public class SuccessResult : Result
    {
        public SuccessResult() : base(true) { }
        public SuccessResult(string message) : base(true, message) { }
    }

    public class ErrorResult : Result
    {
        public ErrorResult() : base(false) { }
        public ErrorResult(string message) : base(false, message) { }
    }

    public class DataResult<T> : Result, IDataResult<T>
    {
        public DataResult(T data, bool success, string message = null) : base(success, message)
        {
            Data = data;
        }

        public T Data { get; }
    }

    public class SuccessDataResult<T> : DataResult<T>
    {
        public SuccessDataResult(T data) : base(data, true) { }
        public SuccessDataResult(T data, string message) : base(data, true, message) { }
    }

    public class ErrorDataResult<T> : DataResult<T>
    {
        /// <summary>
        /// An error result still carries data, which may be null. Check Success before using Data.
        /// </summary>
        public ErrorDataResult(T data, string message) : base(data, false, message) { }
    }
}
