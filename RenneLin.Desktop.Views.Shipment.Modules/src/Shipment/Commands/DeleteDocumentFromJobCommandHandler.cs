/*
 * Marks a single processed document as user-deleted through the document service. It obtains a
 * bearer token first and returns the service's document answer.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;


public sealed class DeleteDocumentFromJobCommandHandler : IRequestHandler<DeleteDocumentFromJobCommand, ResponseDocumentInfo>
{
    private readonly IDocProcessingService _documentClient;
    private readonly BearerTokenProvider _tokenProvider;

    public DeleteDocumentFromJobCommandHandler(IDocProcessingService documentClient, BearerTokenProvider tokenProvider)
    {
        _documentClient = documentClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<ResponseDocumentInfo> Handle(DeleteDocumentFromJobCommand request, CancellationToken cancellationToken)
    {

        // A null, empty or whitespace token throws InvalidOperationException before the document
        // service is called.
        string token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);

        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        try
        {
            // The command's single id is wrapped in a one-element collection, so each request
            // names exactly one document. An exception from the call reaches the mediator caller
            // unchanged.
            return await _documentClient.MarkDocsUserDeletedAsync(token, new RequestDocsIds { Ids = [request.DocumentId] }, cancellationToken);
        }
        catch (Exception)
        {
            throw;
        }
    }
}
