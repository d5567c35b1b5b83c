/*
 * Removes one uploaded file from a job and answers with the job as it stands afterwards. Two
 * job-service calls run in order with the same token: the file delete first, then a fresh detail
 * read of the job.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

public sealed class DeleteJobFileCommandHandler : IRequestHandler<DeleteJobFileCommand, ResponseJobInfo>
{
    private readonly IJobProcessingService _jobClient;
    private readonly BearerTokenProvider _tokenProvider;

    public DeleteJobFileCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
    {
        _jobClient = jobClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<ResponseJobInfo> Handle(DeleteJobFileCommand request, CancellationToken cancellationToken)
    {

        string token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);

        // A null, empty or whitespace token throws InvalidOperationException before either service
        // call.
        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        try
        {
            // The delete's own result is discarded. Details are read only after the delete has
            // completed, so the answer reflects the job after removal. If the delete throws, the
            // details are never read.
            _ = await _jobClient.DeleteJobsOriginalFileAsync(token, request.JobId, request.JobFileId, cancellationToken);
            return await _jobClient.GetJobDetailsByIdAsync(token, request.JobId, cancellationToken);
        }
        catch (Exception)
        {
            throw;
        }
    }
}
