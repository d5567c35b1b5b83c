using System.Reflection;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Valdafen.I18n.Messages.Errors;
using Valdafen.Utilities.Api.Converter;

namespace Valdafen.Utilities.Api.Middlewares;

/// <summary>
/// Handle the Errors of the execution of the Http Requests.
/// </summary>
public class InternalExceptionHandlerMiddleware : IExceptionHandler
{
    /// <summary>
    /// The logger for the handling of Exceptions to be used.
    /// </summary>
    private readonly ILogger<InternalExceptionHandlerMiddleware> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="InternalExceptionHandlerMiddleware"/> class.
    /// </summary>
    /// <param name="logger">Logger to be configured.</param>
    public InternalExceptionHandlerMiddleware(ILogger<InternalExceptionHandlerMiddleware> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Try to Handle the Http Execution exception that thrown.
    /// </summary>
    /// <param name="httpContext">Http Context of Http Request.</param>
    /// <param name="exception">Exception thrown by the execution of Http Request.</param>
    /// <param name="cancellationToken">Cancellation Token must be passed.</param>
    /// <returns>Returns a Value of Task.</returns>
    public async ValueTask<bool> TryHandleAsync(
        HttpContext httpContext,
        Exception exception,
        CancellationToken cancellationToken)
    {
        // GetExecutingAssembly names the assembly that holds this handler, not the web application
        // that registers it, so every service logs the same library identity.
        var assemblyName = Assembly.GetExecutingAssembly().GetName();

        // FullName is used unless it is null or empty, then Name; a null Version formats as empty
        // text. The exception is passed to the logger separately, so its stack trace goes with the
        // entry.
        _logger.LogError(
            exception, string.Format(Errors.ErrorOccouredInProgram, string.IsNullOrEmpty(
                assemblyName.FullName) ? assemblyName.Name : assemblyName.FullName, assemblyName.Version));

        // Define the problem details to add in the response of the request.
        var problemDetails = new ProblemDetails
        {
            Title = Errors.Caption500InternalServerError,
            Detail = Errors.Message500InternalServerError,
            Status = StatusCodes.Status500InternalServerError,
            Instance = httpContext.GetEndpoint()?.DisplayName ?? string.Empty,
            Extensions =
            {
                ["exception"] = ExceptionConverter.ConvertToInternalServerErrorException(exception),
                ["traceId"] = httpContext.TraceIdentifier
            }
        };

        // Add the problem details in the Http Request.
        await httpContext.Response.WriteAsJsonAsync(problemDetails, cancellationToken);

        // Always reports the exception as handled, so no handler registered after this one runs
        // for it.
        return true;
    }
}
