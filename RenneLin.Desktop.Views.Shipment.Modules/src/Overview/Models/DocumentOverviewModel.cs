/*
 * Holds the display state of one shipped document. The [ObservableProperty] fields become
 * change-notifying properties through the MVVM Toolkit source generator. The read-only properties
 * below build German display text and visibility flags from those values. Event and job state
 * codes are matched as exact strings, so casing must match.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;

public partial class DocumentOverviewModel : ObservableObject
{
    [ObservableProperty]
    private long _id;

    [ObservableProperty]
    private string _documentFileName = string.Empty;

    [ObservableProperty]
    private string _documentState = string.Empty;

    [ObservableProperty]
    private string _lastEvent = string.Empty;

    [ObservableProperty]
    private string _shipmentNumber = string.Empty;

    [ObservableProperty]
    private int _numberPagesPhysical;

    [ObservableProperty]
    private bool _isDuplex;

    [ObservableProperty]
    private bool _isColor;

    [ObservableProperty]
    private string _addressText = string.Empty;

    [ObservableProperty]
    private string _documentErrorCode = string.Empty;

    [ObservableProperty]
    private long _timeStampLastEvent;

    [ObservableProperty]
    private bool _isTracking;

    [ObservableProperty]
    private string _trackingUrl = string.Empty;

    [ObservableProperty]
    private string _jobState = string.Empty;

    /// <summary>
    /// Only exactly 1 takes the singular, so 1 gives "1 Seite", while 0 gives "0 Seiten" and 3
    /// gives "3 Seiten".
    /// </summary>
    public string PagesText => $"{NumberPagesPhysical} {(NumberPagesPhysical == 1 ? "Seite" : "Seiten")}";

    public string ColorDuplexTrackingText
    {
        get
        {
            // The result always has three comma-separated parts, e.g. colour, duplex and tracking
            // give "Farbig, Beidseitig, Einschreiben".
            string colorText = IsColor ? "Farbig" : "Schwarz-Weiß";
            string sideText = IsDuplex ? "Beidseitig" : "Einseitig";
            string trackingText = IsTracking ? "Einschreiben" : "Standardsendung";
            return $"{colorText}, {sideText}, {trackingText}";
        }
    }

    public bool HasError => !string.IsNullOrEmpty(DocumentErrorCode);
    public bool HasAddress => !string.IsNullOrEmpty(AddressText);

    /// <summary>
    /// JobOverviewModel.HasSentBackDocument checks the same two event codes.
    /// </summary>
    public bool IsSentBack => LastEvent == "DOCUMENT_SENT_BACK" || LastEvent == "DOCUMENT_SENT_NOT_DELIVERED_NOTIFICATION";

    public bool HasTrackingUrl => IsTracking && !string.IsNullOrEmpty(TrackingUrl);
    public bool HasNoTrackingUrl => !HasTrackingUrl;

    /// <summary>
    /// Any state other than exactly "ARCHIVED", including an empty one, counts as available.
    /// </summary>
    public bool IsDocumentAvailable => JobState != "ARCHIVED";
    public bool IsDocumentNotAvailable => !IsDocumentAvailable;

    /// <summary>
    /// This is null when tracking is off, the URL is empty, or it is not absolute, so a relative
    /// "track/1" gives null.
    /// </summary>
    public Uri? TrackingUri => HasTrackingUrl && Uri.TryCreate(TrackingUrl, UriKind.Absolute, out var uri) ? uri : null;
}
