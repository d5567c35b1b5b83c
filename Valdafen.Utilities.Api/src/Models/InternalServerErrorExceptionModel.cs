using System;

namespace Valdafen.Utilities.Api.Models;

/// <summary>Represents an exception that occurred during request processing.</summary>
public class InternalServerErrorExceptionModel
{
    /// <summary>Gets or sets the type of the exception (e.g. ArgumentException, NullReferenceException).</summary>
    public required string ExceptionType { get; set; }

    /// <summary>Gets or sets the source of the exception (e.g. application, library).</summary>
    public string? Source { get; set; }

    /// <summary>Gets or sets the error message of the exception.</summary>
    public required string Message { get; set; }

    /// <summary>Gets or sets the stack trace of the exception.</summary>
    public string? StackTrace { get; set; }

    /// <summary>Gets or sets the inner exception of the exception.</summary>
    public InternalServerErrorExceptionModel? InnerException { get; set; }
}
