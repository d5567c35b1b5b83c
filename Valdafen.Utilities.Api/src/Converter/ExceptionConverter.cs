using System;
using Valdafen.Utilities.Api.Models;

namespace Valdafen.Utilities.Api.Converter;

/// <summary>Convert exceptions to <see cref="InternalServerErrorExceptionModel"/>.</summary>
internal static class ExceptionConverter
{
    /// <summary>Convert an exception to <see cref="InternalServerErrorExceptionModel"/>.</summary>
    /// <param name="ex">The exception to convert.</param>
    /// <returns>A converted <see cref="InternalServerErrorExceptionModel"/>.</returns>
    internal static InternalServerErrorExceptionModel ConvertToInternalServerErrorException(Exception ex)
    {
        ArgumentNullException.ThrowIfNull(ex, nameof(ex));

        // Recurses down the inner exception chain, producing one nested model per level; only the
        // type name, not the full name, is kept.
        return new InternalServerErrorExceptionModel()
        {
            ExceptionType = ex.GetType().Name,
            Message = ex.Message,
            Source = ex.Source,
            StackTrace = ex.StackTrace,
            InnerException = ex.InnerException != null ? ConvertToInternalServerErrorException(ex.InnerException) : null,
        };
    }
}
