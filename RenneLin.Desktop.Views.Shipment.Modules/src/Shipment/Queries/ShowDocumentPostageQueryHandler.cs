/*
 * Answers a ShowDocumentPostageQuery by opening the document with its postage mark. It takes the
 * shared bearer token, fetches the marked file with it, and lets DocumentFileOpener save and open
 * the file; the saved path is the answer.
 */
using cyvoLor.External.Rest.Client;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;

public sealed class ShowDocumentPostageQueryHandler : IRequestHandler<ShowDocumentPostageQuery, string>
{
    private readonly IDocProcessingService _documentClient;
    private readonly BearerTokenProvider _tokenProvider;

    public ShowDocumentPostageQueryHandler(IDocProcessingService documentClient, BearerTokenProvider tokenProvider)
    {
        _documentClient = documentClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<string> Handle(ShowDocumentPostageQuery request, CancellationToken cancellationToken)
    {
        var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
        // The provider answers blank when no customer number or password is stored or the service
        // refused them, so nothing is fetched.
        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        var file = await _documentClient.GetDocumentFileWithMarkAsync(token, request.DocumentId, cancellationToken);

        return await DocumentFileOpener.OpenAsync(file, request.DocumentId, cancellationToken);
    }
}
