/*
 * Builds and submits a new job for the shipment view. It fetches a bearer token first, then reads
 * the current settings. Both feed a single CreateProcessAsync call, whose answer is returned as
 * is. The print, colour, tracking and envelope attributes come from the request's view state,
 * while the optional notification address comes from the stored settings model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;

using MediatR;

using Microsoft.Extensions.Logging;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

public class CreateJobCommandHandler : IRequestHandler<CreateJobCommand, ResponseJobInfo>
{
    private readonly IJobProcessingService _jobClient;
    private readonly BearerTokenProvider _tokenProvider;
    private readonly SettingsProvider _settingsProvider;
    private readonly ILogger<CreateJobCommandHandler> _logger;

    public CreateJobCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider, SettingsProvider settingsProvider, ILogger<CreateJobCommandHandler> logger)
    {
        _jobClient = jobClient;
        _tokenProvider = tokenProvider;
        _settingsProvider = settingsProvider;
        _logger = logger;
    }

    public async Task<ResponseJobInfo> Handle(CreateJobCommand request, CancellationToken cancellationToken)
    {
        // The token is requested before anything else. A null, empty or whitespace token throws
        // InvalidOperationException, so neither the settings provider nor the job service is
        // called.
        string token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);

        if (string.IsNullOrWhiteSpace(token))
        {
            throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
        }

        Settings.Models.ViewStateModel settings = await _settingsProvider.GetCurrentSettingsAsync(cancellationToken);

        // Booleans are sent as lowercase text. For example, PrintMode.Duplex gives true.ToString()
        // = "True", lowered to "true", and any other mode gives "false".
        Dictionary<string, string> attributes = new()
        {
            { "IsDuplex", (request.ViewState.PrintMode == Settings.Enums.PrintMode.Duplex).ToString().ToLower() },
            { "IsColor", (request.ViewState.ColorMode == Settings.Enums.ColorMode.Colored).ToString().ToLower() },
            { "IsTracking", request.ViewState.IsTracking.ToString().ToLower() },
        };

        // NotificationMail is added only when the stored settings hold a non-blank address, so the
        // dictionary ends with four or five entries.
        if(!string.IsNullOrWhiteSpace(settings.Email))
        {
            attributes.Add("NotificationMail", settings.Email);
        }

        if (request.ViewState.IsC4Envelope)
        {
            attributes.Add("EnvelopeFormat", "C4");
        } else
        {
            attributes.Add("EnvelopeFormat", "DL");
        }

        // The indexer reads must stay after the envelope branch, because a key that has not been
        // added yet would throw KeyNotFoundException. Both branches add EnvelopeFormat.
        // NotificationMail is not logged.
        _logger.LogInformation("CreateProcess Attribute: IsDuplex={IsDuplex}, IsColor={IsColor}, IsTracking={IsTracking}, EnvelopeFormat={EnvelopeFormat}", attributes["IsDuplex"], attributes["IsColor"], attributes["IsTracking"], attributes["EnvelopeFormat"]);

        return await _jobClient.CreateProcessAsync(token, new RequestProcessInfo() { Attributes = attributes }, cancellationToken);
    }
}
