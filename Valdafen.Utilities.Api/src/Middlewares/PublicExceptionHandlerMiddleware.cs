using System.Reflection;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Valdafen.I18n.Messages.Errors;

namespace Valdafen.Utilities.Api.Middlewares;

/// <summary>
/// Handle the Errors of the execution of the Http Requests.
/// </summary>
public class PublicExceptionHandlerMiddleware : IExceptionHandler
{
    /// <summary>
    /// The logger for the handling of Exceptions to be used.
    /// </summary>
    private readonly ILogger<PublicExceptionHandlerMiddleware> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="PublicExceptionHandlerMiddleware"/> class.
    /// </summary>
    /// <param name="logger">Logger to be configured.</param>
    public PublicExceptionHandlerMiddleware(ILogger<PublicExceptionHandlerMiddleware> logger)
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
        // Names the assembly holding this handler, not the host web application.
        var assemblyName = Assembly.GetExecutingAssembly().GetName();

        // Same log text as the internal handler: FullName, or Name when FullName is null or empty,
        // plus Version.
        _logger.LogError(exception, string.Format(Errors.ErrorOccouredInProgram,
            string.IsNullOrEmpty(assemblyName.FullName) ? assemblyName.Name : assemblyName.FullName, assemblyName.Version));

        // Define the problem details to add in the response of the request.
        var problemDetails = new ProblemDetails
        {
            Title = Errors.Caption500InternalServerError,
            Detail = Errors.Message500InternalServerError,
            Status = StatusCodes.Status500InternalServerError,
            Instance = httpContext.GetEndpoint()?.DisplayName ?? string.Empty
        };

        // add the problem details in the Http Request.
        await httpContext.Response.WriteAsJsonAsync(problemDetails, cancellationToken);

        // Always reports the exception as handled, so later handlers never run. Unlike the
        // internal handler, the body holds only the generic caption, message, status and endpoint
        // name, with no exception or trace identifier.
        return true;
    }
}
