/*
 * Releases one job for delivery. After a bearer token is obtained, the job id goes to
 * MarkJobsDistributionReadyAsync, and the service's short job answer is returned.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

public class DistributeJobCommandHandler : IRequestHandler<DistributeJobCommand, SimpleResponseJobInfo>
{
    private readonly IJobProcessingService _jobClient;
    private readonly BearerTokenProvider _tokenProvider;

    public DistributeJobCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
    {
        _jobClient = jobClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<SimpleResponseJobInfo> Handle(DistributeJobCommand request, CancellationToken cancellationToken)
    {

        string token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);

        // A null, empty or whitespace token throws InvalidOperationException, so no release
        // request is sent.
        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        // The request type takes a collection of ids, but this handler sends a one-element list
        // holding only the command's job id.
        return await _jobClient.MarkJobsDistributionReadyAsync(token, new RequestJobIds { Ids = [request.JobId] }, cancellationToken);
    }
}
