/*
 * Sends one document id to the document service's MarkDocsUserIgnoredAsync endpoint and returns
 * the service's response. A non-blank bearer token is required first.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands
{
    public sealed class ConfirmDocumentCommandHandler : IRequestHandler<ConfirmDocumentCommand, ResponseDocumentInfo>
    {
        private readonly IDocProcessingService _documentClient;
        private readonly BearerTokenProvider _tokenProvider;

        public ConfirmDocumentCommandHandler(IDocProcessingService documentClient, BearerTokenProvider tokenProvider)
        {
            _documentClient = documentClient;
            _tokenProvider = tokenProvider;
        }

        public async Task<ResponseDocumentInfo> Handle(ConfirmDocumentCommand request, CancellationToken cancellationToken)
        {
            var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
            // A missing or blank token stops the request before any service call.
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
            }

            // The endpoint takes a list of ids, so the single DocumentId is wrapped in a
            // one-element list.
            var body = new RequestDocsIds()
            {
                Ids = new List<long>() { request.DocumentId }
            };

            return await _documentClient.MarkDocsUserIgnoredAsync(token, body, cancellationToken);
        }
    }
}
