/*
 * Commits one job through the job processing service, with a bearer token fetched on each call.
 * MediatR dispatches a CommitJobCommand here; the token is checked before any request body is
 * built, and the service's reply is returned unchanged.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands
{
    public class CommitJobCommandHandler : IRequestHandler<CommitJobCommand, ResponseJobInfo>
    {
        private readonly IJobProcessingService _jobClient;
        private readonly BearerTokenProvider _tokenProvider;

        public CommitJobCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
        {
            _jobClient = jobClient;
            _tokenProvider = tokenProvider;
        }

        /// <summary>
        /// Commits the job so it moves on for processing.
        /// </summary>
        public async Task<ResponseJobInfo> Handle(CommitJobCommand request, CancellationToken cancellationToken)
        {
            var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
            // A null, empty or whitespace-only token stops here, before the service is called.
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
            }

            // IsRollback is always false here, so this handler only ever commits and never rolls
            // back.
            var start = new StartProcessInfo() { IsRollback = false };

            // The cancellation token is passed to both the token request and the commit call.
            return await _jobClient.CommitProcessAsync(token, request.JobId, start, cancellationToken);
        }
    }
}
