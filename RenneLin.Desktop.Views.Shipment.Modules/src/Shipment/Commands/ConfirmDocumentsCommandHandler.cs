/*
 * Confirms many documents at once by sending all their ids in one request to the document
 * service's user-ignored marking call. The token is checked first, then the ids are copied into
 * the body and the reply is returned as is.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands
{
    public sealed class ConfirmDocumentsCommandHandler : IRequestHandler<ConfirmDocumentsCommand, ResponseDocumentInfo>
    {
        private readonly IDocProcessingService _documentClient;
        private readonly BearerTokenProvider _tokenProvider;

        public ConfirmDocumentsCommandHandler(IDocProcessingService documentClient, BearerTokenProvider tokenProvider)
        {
            _documentClient = documentClient;
            _tokenProvider = tokenProvider;
        }

        /// <summary>
        /// Batch variant of the single-document confirmation; all ids go in one request, so the
        /// service receives them together.
        /// </summary>
        public async Task<ResponseDocumentInfo> Handle(ConfirmDocumentsCommand request, CancellationToken cancellationToken)
        {
            var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
            }

            // ToArray copies the ids at this point, so later changes to the command's collection
            // do not reach the request; an empty collection still sends a request with no ids.
            var body = new RequestDocsIds()
            {
                Ids = request.DocumentIds.ToArray()
            };

            return await _documentClient.MarkDocsUserIgnoredAsync(token, body, cancellationToken);
        }
    }
}
