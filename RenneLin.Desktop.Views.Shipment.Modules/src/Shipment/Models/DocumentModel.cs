/*
 * Holds one shipment document's row data as observable properties for a bound view, with read-only
 * properties computed from that data. The State string drives whether the document can be
 * confirmed and whether it needs attention. Changes to the attachment path collection raise
 * notifications for the attachment count, flag and tooltip. An Id of 0 marks an unprocessed
 * placeholder, whose displayed id falls back to JobFileId.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using RenneLin.Desktop.I18n.Labels;
using RenneLin.Desktop.I18n.Words;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;

/// <summary>
/// Represents a document in the shipment module.
/// </summary>
public partial class DocumentModel : ObservableObject
{
    [ObservableProperty]
    private long _id;

    [ObservableProperty]
    private long? _jobFileId;

    [ObservableProperty]
    private int _pages;

    [ObservableProperty]
    private bool _canView;

    [ObservableProperty]
    private int _rowNumber;

    [ObservableProperty]
    private bool _canAddAttachment;

    [ObservableProperty]
    private string _name = string.Empty;

    /// <summary>
    /// Changing State also raises notifications for CanConfirmDocument and RequiresAttention,
    /// because both are computed from it and bound views would otherwise show stale values.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanConfirmDocument))]
    [NotifyPropertyChangedFor(nameof(RequiresAttention))]
    private string _state = string.Empty;

    [ObservableProperty]
    private string _errorState = string.Empty;

    [ObservableProperty]
    private string _receiverAddress = string.Empty;

    [ObservableProperty]
    private string _filePath = string.Empty;

    [ObservableProperty]
    private ObservableCollection<string> _attachmentPaths = [];

    public DocumentModel()
    {
        // The count-based properties have no backing fields, so each add or remove raises their
        // notifications here; the handler is attached to the collection created by the field
        // initializer.
        _attachmentPaths.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(HasAttachment));
            OnPropertyChanged(nameof(AttachmentCount));
            OnPropertyChanged(nameof(AttachmentTooltip));
        };
    }

    /// <summary>
    /// Example: Id 0 with JobFileId 42 gives 42; Id 0 with no JobFileId gives 0; Id 7 gives 7.
    /// </summary>
    public long DisplayId => Id == 0 ? JobFileId ?? 0 : Id;

    public bool IsUnprocessedPlaceholder => Id == 0;

    public bool HasAttachment => AttachmentPaths.Count > 0;

    public int AttachmentCount => AttachmentPaths.Count;

    public bool CanConfirmDocument => State == "WARNING_USER_INTERACTION_REQUIRED";

    /// <summary>
    /// Matches the prefix by ordinal comparison: "WARNING_USER_INTERACTION_REQUIRED" both requires
    /// attention and allows confirmation, while other WARNING_ or ERROR_ states only require
    /// attention.
    /// </summary>
    public bool RequiresAttention => State.StartsWith("WARNING_", StringComparison.Ordinal)
                                     || State.StartsWith("ERROR_", StringComparison.Ordinal);

    /// <summary>
    /// Tooltip for the attachment button.
    /// </summary>
    public string AttachmentTooltip => AttachmentCount switch
    {
        <= 0 => Labels.AddAttachment,
        1 => Labels.AttachmentCountSingular,
        _ => string.Format(Labels.AttachmentCount, AttachmentCount)
    };

    /// <summary>
    /// Tooltip for the view button.
    /// </summary>
    public string ViewTooltip => Words.View;

    /// <summary>
    /// Tooltip for the show postage button.
    /// </summary>
    public string ShowPostageTooltip => Labels.ShowPostage;

    /// <summary>
    /// Button text for confirming a document.
    /// </summary>
    public string ConfirmText => Words.Confirm;

    /// <summary>
    /// Tooltip for the delete button.
    /// </summary>
    public string DeleteTooltip => Words.Delete;
}
