/*
 * Observable user settings for binding; SettingsProvider builds a copy of this from the settings
 * store and fills in the password from the secret store.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;
using System.Text.Json.Serialization;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Models;

public partial class ViewStateModel : ObservableObject
{
    [ObservableProperty]
    private string _customerNumber = string.Empty;

    /// <summary>
    /// Skipped by System.Text.Json; SettingsProvider.LoadAsync sets it from the secret store
    /// instead.
    /// </summary>
    [ObservableProperty]
    [property: JsonIgnore]
    private string _password = string.Empty;

    [ObservableProperty]
    private string _email = string.Empty;

    [ObservableProperty]
    private ColorMode _colorMode;

    [ObservableProperty]
    private PrintMode _printMode;

    [ObservableProperty]
    private bool _isAutoRefreshEnabled = true;

    [ObservableProperty]
    private int _autoRefreshInterval = 10;
}
