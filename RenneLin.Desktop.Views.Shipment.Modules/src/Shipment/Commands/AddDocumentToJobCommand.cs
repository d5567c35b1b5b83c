using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Uploads a file into the job in the letter mode of the view state; a blank name falls back to the file name.
/// </summary>
public record AddDocumentToJobCommand(long JobId, string FilePath, ViewStateModel ViewState, string DocumentName) : IRequest<ResponseJobInfo>;
