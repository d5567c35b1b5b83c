using System;

using cyvoLor.External.Rest.Client.Models;

using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Queries;

/// <summary>
/// Query responsible for searching for job details based on a specific date range.
/// </summary>
/// <param name="DateFrom">The starting date for the search range.</param>
/// <param name="DateTo">The ending date for the search range.</param>
public record SearchJobDetailsQuery(DateTime DateFrom, DateTime DateTo) : IRequest<ResponseJobInfoOld>;
