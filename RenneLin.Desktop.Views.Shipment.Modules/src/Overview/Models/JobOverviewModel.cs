/*
 * Groups one job's documents with its creation time and state for display. The derived properties
 * below are recomputed from these values each time they are read.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Globalization;
using System.Linq;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;

public partial class JobOverviewModel : ObservableObject
{
    [ObservableProperty]
    private long _id;

    [ObservableProperty]
    private long _dateCreatedUnix;

    [ObservableProperty]
    private string _jobState = string.Empty;

    [ObservableProperty]
    private int _totalDocumentsCount;

    [ObservableProperty]
    private bool _isExpanded;

    [ObservableProperty]
    private ObservableCollection<DocumentOverviewModel> _documents = new();

    /// <summary>
    /// DateCreatedUnix holds milliseconds since the Unix epoch and is shown in the machine's local
    /// time zone.
    /// </summary>
    public DateTime DateCreated => DateTimeOffset.FromUnixTimeMilliseconds(DateCreatedUnix).LocalDateTime;

    /// <summary>
    /// "g" is the current culture's short date plus short time pattern.
    /// </summary>
    public string FormattedDate => DateCreated.ToString("g", CultureInfo.CurrentCulture);

    /// <summary>
    /// Scans every document on each read, and an empty collection gives false.
    /// </summary>
    public bool HasSentBackDocument => Documents.Any(doc => doc.LastEvent == "DOCUMENT_SENT_BACK" || doc.LastEvent == "DOCUMENT_SENT_NOT_DELIVERED_NOTIFICATION");
}
