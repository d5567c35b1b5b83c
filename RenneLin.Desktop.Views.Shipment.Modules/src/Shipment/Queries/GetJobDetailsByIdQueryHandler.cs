/*
 * Answers a job-details query by first getting a bearer token and then passing it with the job id
 * to the job service. A blank token stops the request with an exception.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;

public sealed class GetJobDetailsByIdQueryHandler : IRequestHandler<GetJobDetailsByIdQuery, ResponseJobInfo>
{
    private readonly IJobProcessingService _jobClient;
    private readonly BearerTokenProvider _tokenProvider;

    public GetJobDetailsByIdQueryHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
    {
        _jobClient = jobClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<ResponseJobInfo> Handle(GetJobDetailsByIdQuery request, CancellationToken cancellationToken)
    {
        var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
        // Null, empty or whitespace-only tokens are rejected, so the service is never called
        // without credentials.
        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }
        // The caller's cancellation token is passed to both awaited calls.
        return await _jobClient.GetJobDetailsByIdAsync(token, request.JobId, cancellationToken);
    }
}
