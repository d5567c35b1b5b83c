using System;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Queries;

/// <summary>
/// Handles the execution of the <see cref="SearchJobDetailsQuery"/> by fetching detailed job information from the external REST client.
/// </summary>
/// <param name="jobClient">The external service responsible for retrieving job details.</param>
/// <param name="tokenProvider">The provider used to retrieve authentication tokens.</param>
/// <param name="settingsProvider">The provider used to retrieve the current settings.</param>
public sealed class SearchJobDetailsQueryHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider, SettingsProvider settingsProvider)
	: IRequestHandler<SearchJobDetailsQuery, ResponseJobInfoOld>
{
	/// <summary>
	/// Handles a request for job detail information within a specified date range.
	/// </summary>
	/// <param name="request">The query containing the date range for the search.</param>
	/// <param name="cancellationToken">Cancellation token for the asynchronous operation.</param>
	/// <returns>A task representing the result of the job information search.</returns>
	public async Task<ResponseJobInfoOld> Handle(SearchJobDetailsQuery request, CancellationToken cancellationToken)
	{
		var token = await tokenProvider.GetBearerTokenAsync(cancellationToken);

		// A missing or blank token throws instead of calling the service. Unlike the settings
		// handlers, errors here reach the caller as exceptions.
		if (string.IsNullOrWhiteSpace(token))
		{
			throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
		}

		// The customer number comes from the current settings, not from the query.
		var viewState = await settingsProvider.GetCurrentSettingsAsync();

		// Only page 1 with at most 200 jobs is requested, so jobs beyond the first 200 in the
		// range are not returned. The dates are passed through unchecked.
		var requestValue = new RequestJobInfo
		{
			CustomerNumber = viewState.CustomerNumber,
			DateFrom = request.DateFrom,
			DateTo = request.DateTo,
			Paging = new PagingParams
			{
				PageNumber = 1,
				PageSize = 200
			}
		};

		return await jobClient.SearchJobDetailsAsync(token, requestValue, cancellationToken);
	}
}
