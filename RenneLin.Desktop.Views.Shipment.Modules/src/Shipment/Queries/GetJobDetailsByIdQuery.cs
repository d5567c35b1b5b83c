using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;

/// <summary>
/// Query that retrieves all details of a specified job
/// </summary>
/// <param name="JobId">The unique identifier of the job to retrieve.</param>
public record GetJobDetailsByIdQuery(long JobId) : IRequest<ResponseJobInfo>;
