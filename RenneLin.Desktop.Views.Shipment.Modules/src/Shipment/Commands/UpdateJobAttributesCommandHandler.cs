/*
 * Overwrites a job's attributes with those of the view state. After a bearer token is obtained, an
 * attribute dictionary is built inline and sent with the job id to ChangeJobAttributesAsync, whose
 * answer is returned. The keys and value encoding match those in CreateJobCommandHandler, but this
 * dictionary never carries NotificationMail and no settings are read.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

public class UpdateJobAttributesCommandHandler : IRequestHandler<UpdateJobAttributesCommand, JobAttributesResponse>
{
    private readonly IJobProcessingService _jobClient;
    private readonly BearerTokenProvider _tokenProvider;

    public UpdateJobAttributesCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
    {
        _jobClient = jobClient;
        _tokenProvider = tokenProvider;
    }

    public async Task<JobAttributesResponse> Handle(UpdateJobAttributesCommand request, CancellationToken cancellationToken)
    {
        string token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);

        // A null, empty or whitespace token throws InvalidOperationException before the dictionary
        // is built or the service is called.
        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        // EnvelopeFormat is always present: IsC4Envelope true gives "C4" and false gives "DL".
        // Booleans become lowercase text. For example, ColorMode.Colored gives "true" and any
        // other colour mode gives "false".
        return await _jobClient.ChangeJobAttributesAsync(token, request.JobId,
            new RequestProcessInfo() {
                Attributes = new Dictionary<string, string> {
                    { "IsDuplex", (request.ViewState.PrintMode == PrintMode.Duplex).ToString().ToLower() },
                    { "IsColor", (request.ViewState.ColorMode == ColorMode.Colored).ToString().ToLower() },
                    { "IsTracking", request.ViewState.IsTracking.ToString().ToLower() },
                    { "EnvelopeFormat", request.ViewState.IsC4Envelope ? "C4" : "DL" }
                }
            }, cancellationToken);
    }
}
