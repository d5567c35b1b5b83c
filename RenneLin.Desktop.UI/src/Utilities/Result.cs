namespace RenneLin.Desktop.UI.Utilities;

/// <summary>
/// The value of an operation, or the code of the error that kept it from one.
/// </summary>
public sealed class Result<T>
{
    private Result(T value, string errorCode)
    {
        Value = value;
        ErrorCode = errorCode;
    }

    public T Value { get; }

    /// <summary>Null when the operation succeeded.</summary>
    public string ErrorCode { get; }

    public bool IsFailure => ErrorCode is not null;

    public static Result<T> Success(T value) => new(value, null);

    public static Result<T> Failure(AppError error) => new(default, error.Code);
}
