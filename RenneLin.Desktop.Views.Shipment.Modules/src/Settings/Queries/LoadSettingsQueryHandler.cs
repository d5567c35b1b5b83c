namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Queries;

using MediatR;
using Models;
using Provider;

/// <summary>
/// Answers with the current settings of the settings provider, password included.
/// </summary>
public sealed class LoadSettingsQueryHandler(SettingsProvider settingsProvider) : IRequestHandler<LoadSettingsQuery, ViewStateModel>
{
    public Task<ViewStateModel> Handle(LoadSettingsQuery request, CancellationToken cancellationToken)
        => settingsProvider.GetCurrentSettingsAsync(cancellationToken);
}
