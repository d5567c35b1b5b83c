using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using RenneLin.Desktop.UI.Converters;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;

using I18nStates = RenneLin.Desktop.I18n.States;
using I18nMessages = RenneLin.Desktop.I18n.Messages;
using I18nLabels = RenneLin.Desktop.I18n.Labels;


namespace RenneLin.Desktop.UI.Views.Shipment.Pages;

public sealed partial class DocumentReviewDialog : ContentDialog
{
    private readonly List<DocumentModel>      _documents;
    private readonly ShipmentViewModel _viewModel;
    private          int               _currentIndex;
    private          int               _confirmedCount;

    /// <summary>
    /// Apply-to-all counts only while the checkbox is visible, so a box left checked after it
    /// collapses on the last document is ignored.
    /// </summary>
    private bool IsApplyToAllActive =>
        ConfirmRemainingCheckbox.Visibility == Visibility.Visible && (ConfirmRemainingCheckbox.IsChecked ?? false);

    public DocumentReviewDialog(List<DocumentModel> documents, ShipmentViewModel viewModel)
    {
        InitializeComponent();
        _documents      = documents;
        _viewModel      = viewModel;
        _currentIndex   = 0;
        _confirmedCount = 0;
        UpdateUI();
    }

    private void UpdateUI()
    {
        // Past the last document the dialog closes. An empty list reaches this from the
        // constructor.
        if (_currentIndex >= _documents.Count)
        {
            Hide();
            return;
        }

        var doc       = _documents[_currentIndex];
        var total     = _documents.Count;
        var remaining = total - _currentIndex;

        // Update progress bar and text
        ReviewProgressBar.Maximum = total;
        // The position is 1-based: index 0 of 4 shows 1 of 4.
        ReviewProgressBar.Value   = _currentIndex + 1;
        ReviewProgressText.Text   = string.Format(I18nLabels.Labels.ReviewProgress, _currentIndex + 1, total);

        // --- Update all dynamic content fields ---
        DocumentNameText.Text = doc.Name;
        ToolTipService.SetToolTip(DocumentNameText, doc.Name);

        DocumentAddressText.Text = string.IsNullOrEmpty(doc.ReceiverAddress) ? "—" : doc.ReceiverAddress;
        DocumentPagesRun.Text    = doc.Pages.ToString();

        // Document Error
        var errorText = DocumentErrorCodeToDisplayConverter.Translate(doc.ErrorState);
        DocumentErrorText.Text = string.IsNullOrEmpty(errorText) ? I18nStates.DocumentStates.WarningUserInteractionRequired : errorText;
        ToolTipService.SetToolTip(DocumentErrorText, DocumentErrorText.Text);

        // Action Buttons Enabled States
        ViewDocumentButton.IsEnabled = doc.Id > 0;
        ViewPostageButton.IsEnabled  = doc.Id > 0;

        // Apply to All Remaining Visibility (only shown if there are unreviewed documents left)
        ConfirmRemainingCheckbox.Visibility = remaining > 1 ? Visibility.Visible : Visibility.Collapsed;

        UpdateApplyToAllLabel();
    }

    private void UpdateApplyToAllLabel()
    {
        // This count excludes the current document: 5 documents at index 1 give 3. The checkbox
        // shows only when this is at least 1.
        var remaining = System.Math.Max(0, _documents.Count - _currentIndex - 1);
        // Split template to set count in a focusable run to prevent screen-reader unlabeled list item announcement
        var parts = I18nLabels.Labels.ApplyToAllRemaining.Split("{0}");
        // Only a template with exactly one "{0}" splits into two parts. Otherwise the whole
        // formatted text goes into the prefix run.
        if (parts.Length == 2)
        {
            ApplyToAllPrefixRun.Text = parts[0];
            ApplyToAllCountRun.Text  = remaining.ToString();
            ApplyToAllSuffixRun.Text = parts[1];
        }
        else
        {
            ApplyToAllPrefixRun.Text = string.Format(I18nLabels.Labels.ApplyToAllRemaining, remaining);
            ApplyToAllCountRun.Text  = string.Empty;
            ApplyToAllSuffixRun.Text = string.Empty;
        }

        var fullText = string.Format(I18nLabels.Labels.ApplyToAllRemaining, remaining);
        ToolTipService.SetToolTip(ConfirmRemainingCheckbox, fullText);
        AutomationProperties.SetName(ConfirmRemainingCheckbox, fullText);
    }

    private void SetActionsEnabled(bool isEnabled)
    {
        DeleteDocumentButton.IsEnabled         = isEnabled;
        SkipDocumentButton.IsEnabled           = isEnabled;
        ConfirmDocumentButton.IsEnabled        = isEnabled;
        ConfirmRemainingCheckbox.IsEnabled     = isEnabled;
    }

    private void OnContentRootSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The title grid is held to the content width so the star column pushes the close button
        // to the right edge.
        TitleRow.Width = e.NewSize.Width;
    }

    private async void OnConfirmDocument(object sender, RoutedEventArgs e)
    {
        var doc = _documents[_currentIndex];
        // Disabling the actions keeps a second click from acting while the call is pending. The
        // finally re-enables them even when the call throws.
        SetActionsEnabled(false);
        try
        {
            if (IsApplyToAllActive)
            {
                // Skip starts at the current index, so the current document is included: with 5
                // documents at index 2, documents 2, 3 and 4 are confirmed. Ids of 0 or less are
                // left out.
                var remainingIds = _documents.Skip(_currentIndex).Select(d => d.Id).Where(id => id > 0).ToList();
                if (remainingIds.Count > 0)
                {
                    // The count grows only after the batch call returns.
                    await _viewModel.ConfirmDocumentsBatch(remainingIds);
                    _confirmedCount += remainingIds.Count;
                }
                Hide();
                return;
            }

            if (doc.Id > 0)
            {
                await _viewModel.ConfirmDocumentCommand.ExecuteAsync(doc.Id);
                _confirmedCount++;
            }

            _currentIndex++;
            UpdateUI();
        }
        finally
        {
            SetActionsEnabled(true);
        }
    }

    private void OnSkipDocument(object sender, RoutedEventArgs e)
    {
        if (IsApplyToAllActive)
        {
            Hide();
            return;
        }

        _currentIndex++;
        UpdateUI();
    }

    private async void OnDeleteDocument(object sender, RoutedEventArgs e)
    {
        if (IsApplyToAllActive)
        {
            // Unlike the checkbox label, this count includes the current document.
            DeleteBatchText.Text = string.Format(I18nMessages.Dialogs.Dialogs.DeleteDocumentsBatchContent, _documents.Count - _currentIndex);
            FlyoutBase.ShowAttachedFlyout(DeleteDocumentButton);
            return;
        }

        var doc = _documents[_currentIndex];
        SetActionsEnabled(false);
        try
        {
            // Deletion goes by DisplayId rather than Id. Without a positive DisplayId the document
            // is only dropped from this list.
            if (doc.DisplayId > 0)
            {
                await _viewModel.DeleteDocumentCommand.ExecuteAsync(doc.DisplayId);
            }

            // Removing instead of advancing keeps the index, so the next document moves into the
            // current slot. Removing the last one ends the dialog.
            _documents.RemoveAt(_currentIndex);
            if (_currentIndex >= _documents.Count)
            {
                Hide();
                return;
            }
            UpdateUI();
        }
        finally
        {
            SetActionsEnabled(true);
        }
    }

    private void OnCancelBatchDelete(object sender, RoutedEventArgs e)
    {
        DeleteBatchFlyout.Hide();
    }

    private async void OnConfirmBatchDelete(object sender, RoutedEventArgs e)
    {
        DeleteBatchFlyout.Hide();

        // Ids are collected before any await, and deletion runs one at a time. If a delete throws,
        // later ids are not deleted and the dialog stays open.
        var idsToDelete = _documents.Skip(_currentIndex).Select(d => d.DisplayId).Where(id => id > 0).ToList();
        SetActionsEnabled(false);
        try
        {
            foreach (var id in idsToDelete)
            {
                await _viewModel.DeleteDocumentCommand.ExecuteAsync(id);
            }
        }
        finally
        {
            SetActionsEnabled(true);
        }

        Hide();
    }

    // Keyboard accelerators & Buttons
    private void OnCloseDialog(object sender, RoutedEventArgs e) => Hide();

    private void OnCloseAccelerator(Microsoft.UI.Xaml.Input.KeyboardAccelerator sender, Microsoft.UI.Xaml.Input.KeyboardAcceleratorInvokedEventArgs args)
    {
        args.Handled = true;
        Hide();
    }

    private void OnConfirmAccelerator(Microsoft.UI.Xaml.Input.KeyboardAccelerator sender, Microsoft.UI.Xaml.Input.KeyboardAcceleratorInvokedEventArgs args)
    {
        args.Handled = true;
        // Checking IsEnabled keeps Enter from starting a second confirm while one is pending.
        if (ConfirmDocumentButton.IsEnabled)
            OnConfirmDocument(ConfirmDocumentButton, new RoutedEventArgs());
    }

    private async void OnViewDocument(object sender, RoutedEventArgs e)
    {
        var doc = _documents[_currentIndex];
        if (doc.Id > 0)
        {
            await _viewModel.ShowDocumentCommand.ExecuteAsync(doc.Id);
        }
    }

    private async void OnViewPostage(object sender, RoutedEventArgs e)
    {
        var doc = _documents[_currentIndex];
        if (doc.Id > 0)
        {
            await _viewModel.ShowDocumentPostageCommand.ExecuteAsync(doc.Id);
        }
    }
}
