using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;

/// <summary>
/// Opens the document with the postage mark on its first page; the answer is the path of the
/// local copy.
/// </summary>
/// <param name="DocumentId">The id of the processed document.</param>
public record ShowDocumentPostageQuery(long DocumentId) : IRequest<string>;
