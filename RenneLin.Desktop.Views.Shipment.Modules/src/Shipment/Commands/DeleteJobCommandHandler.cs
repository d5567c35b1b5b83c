/*
 * Deletes one job by id through the job service after obtaining a bearer token. The service's
 * short job answer is passed back to the mediator caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

public class DeleteJobCommandHandler : IRequestHandler<DeleteJobCommand, SimpleResponseJobInfo>
{
    private readonly IJobProcessingService _jobClient;
    private readonly BearerTokenProvider _tokenProvider;

    public DeleteJobCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
    {
        _jobClient = jobClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<SimpleResponseJobInfo> Handle(DeleteJobCommand request, CancellationToken cancellationToken)
    {

        // Without a usable token (null, empty or whitespace) the handler throws
        // InvalidOperationException, and DeleteJobAsync is never reached.
        string token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);

        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        // The token is passed to the client on this call rather than kept in a field, so each
        // handled command asks the provider again.
        return await _jobClient.DeleteJobAsync(token, request.JobId, cancellationToken);
    }
}
