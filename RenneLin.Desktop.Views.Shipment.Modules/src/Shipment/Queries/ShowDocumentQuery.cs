using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;

/// <summary>
/// Opens the generated PDF of a document; the answer is the path of the local copy.
/// </summary>
/// <param name="DocumentId">The id of the processed document.</param>
public record ShowDocumentQuery(long DocumentId) : IRequest<string>;
