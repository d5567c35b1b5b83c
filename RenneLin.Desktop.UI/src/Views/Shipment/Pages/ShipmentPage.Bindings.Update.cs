/*
 * Copies values from a ShipmentPage, its ShipmentViewModel, the ViewState object under that view
 * model, and a set of static localized strings onto numbered UI elements held in fields such as
 * obj4, obj8 or obj36. Update_ is the entry point, and it works down the tree from page to
 * ViewModel to ViewState, passing the same phase mask to each level. Each leaf method writes one
 * value to one or more elements through the XamlBindingSetters helpers, sometimes after running it
 * through a converter looked up by key. Every step tests phase against NOT_PHASED, DATA_CHANGED
 * and bit 0. Values that can change at run time also pass on DATA_CHANGED, while labels, commands
 * and element references pass only on NOT_PHASED or bit 0. Before either object is read,
 * bindingsTracking is given the view model or ViewState, even when it is null.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages;
partial class ShipmentPage : global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class ShipmentPage_obj1_Bindings : 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        IShipmentPage_Bindings
    {
        /// <summary>
        /// Entry point for refreshing the whole page. obj is the page, and its ViewModel and three
        /// label TextBlocks are read from it. For phase 1 (only bit 0), every guarded block here
        /// and below runs. For phase 0, no block runs and ViewModel is never read, but each label
        /// updater is still called and returns without writing anything.
        /// </summary>
        private void Update_(global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage obj, int phase)
        {
            // Only the sources owned by the page are behind this null test. The localized strings
            // after it are static properties, so they are read and handed to their updaters even
            // when obj is null.
            if (obj != null)
            {
                // This is the wider mask. Because DATA_CHANGED is included, a data-change pass
                // re-reads ViewModel and refreshes everything under it. A narrower pass is then
                // needed for the labels and commands.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // phase is passed on unchanged, so one mask decides every nested guard down to
                    // the individual setter calls.
                    this.Update_ViewModel( obj.ViewModel, phase);
                }
                // The three label TextBlocks are fixed elements of the page, so they are bound
                // under the narrower mask. A call whose phase has DATA_CHANGED but no NOT_PHASED
                // bit and no bit 0 skips this block.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // DruckmodusLabel becomes the LabeledBy target of obj20, FarbmodusLabel that
                    // of obj23, and DokumentLabel that of obj33. Each value is passed to its
                    // updater without a null check.
                    this.Update_DruckmodusLabel(obj.DruckmodusLabel, phase);
                    this.Update_FarbmodusLabel(obj.FarbmodusLabel, phase);
                    this.Update_DokumentLabel(obj.DokumentLabel, phase);
                }
            }
            // RenneLin.Desktop.I18n.Labels.Labels.DropFileHere
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_DropFileHere(global::RenneLin.Desktop.I18n.Labels.Labels.DropFileHere, phase);
            // RenneLin.Desktop.I18n.Words.Words.Upload
            this.Update_RenneLin_Desktop_I18n_Words_Words_Upload(global::RenneLin.Desktop.I18n.Words.Words.Upload, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.Uploading
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_Uploading(global::RenneLin.Desktop.I18n.Labels.Labels.Uploading, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.PrintAndShipSettings
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_PrintAndShipSettings(global::RenneLin.Desktop.I18n.Labels.Labels.PrintAndShipSettings, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.SendAsRegistered
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_SendAsRegistered(global::RenneLin.Desktop.I18n.Labels.Labels.SendAsRegistered, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.SendAsC4
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_SendAsC4(global::RenneLin.Desktop.I18n.Labels.Labels.SendAsC4, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.PrintMode
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_PrintMode(global::RenneLin.Desktop.I18n.Labels.Labels.PrintMode, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ColorMode
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ColorMode(global::RenneLin.Desktop.I18n.Labels.Labels.ColorMode, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.LetterType
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_LetterType(global::RenneLin.Desktop.I18n.Labels.Labels.LetterType, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.SingleLetter
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_SingleLetter(global::RenneLin.Desktop.I18n.Labels.Labels.SingleLetter, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.SerialLetterWordMark
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_SerialLetterWordMark(global::RenneLin.Desktop.I18n.Labels.Labels.SerialLetterWordMark, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.WordMarkPlaceholder
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_WordMarkPlaceholder(global::RenneLin.Desktop.I18n.Labels.Labels.WordMarkPlaceholder, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.SerialLetterPages
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_SerialLetterPages(global::RenneLin.Desktop.I18n.Labels.Labels.SerialLetterPages, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.PageCount
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_PageCount(global::RenneLin.Desktop.I18n.Labels.Labels.PageCount, phase);
            // RenneLin.Desktop.I18n.Words.Words.Document
            this.Update_RenneLin_Desktop_I18n_Words_Words_Document(global::RenneLin.Desktop.I18n.Words.Words.Document, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.DocumentPath
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_DocumentPath(global::RenneLin.Desktop.I18n.Labels.Labels.DocumentPath, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.SelectFiles
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_SelectFiles(global::RenneLin.Desktop.I18n.Labels.Labels.SelectFiles, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.DropMoreFilesHint
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_DropMoreFilesHint(global::RenneLin.Desktop.I18n.Labels.Labels.DropMoreFilesHint, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.EmptyDocumentsTitle
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_EmptyDocumentsTitle(global::RenneLin.Desktop.I18n.Labels.Labels.EmptyDocumentsTitle, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.EmptyDocumentsDescription
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_EmptyDocumentsDescription(global::RenneLin.Desktop.I18n.Labels.Labels.EmptyDocumentsDescription, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ItemsPerPage
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ItemsPerPage(global::RenneLin.Desktop.I18n.Labels.Labels.ItemsPerPage, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.FilenameColumn
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_FilenameColumn(global::RenneLin.Desktop.I18n.Labels.Labels.FilenameColumn, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ExtractedAddress
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ExtractedAddress(global::RenneLin.Desktop.I18n.Labels.Labels.ExtractedAddress, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.StatusColumn
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_StatusColumn(global::RenneLin.Desktop.I18n.Labels.Labels.StatusColumn, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ErrorColumn
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ErrorColumn(global::RenneLin.Desktop.I18n.Labels.Labels.ErrorColumn, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.PagesColumn
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_PagesColumn(global::RenneLin.Desktop.I18n.Labels.Labels.PagesColumn, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.AttachmentColumn
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_AttachmentColumn(global::RenneLin.Desktop.I18n.Labels.Labels.AttachmentColumn, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.OptionsColumn
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_OptionsColumn(global::RenneLin.Desktop.I18n.Labels.Labels.OptionsColumn, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ConfirmAll
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ConfirmAll(global::RenneLin.Desktop.I18n.Labels.Labels.ConfirmAll, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ReviewDocuments
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ReviewDocuments(global::RenneLin.Desktop.I18n.Labels.Labels.ReviewDocuments, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.Tags
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_Tags(global::RenneLin.Desktop.I18n.Labels.Labels.Tags, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ChipTrackingTooltip
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ChipTrackingTooltip(global::RenneLin.Desktop.I18n.Labels.Labels.ChipTrackingTooltip, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ChipC4Tooltip
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ChipC4Tooltip(global::RenneLin.Desktop.I18n.Labels.Labels.ChipC4Tooltip, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ChipC4
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ChipC4(global::RenneLin.Desktop.I18n.Labels.Labels.ChipC4, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.ChipTracking
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_ChipTracking(global::RenneLin.Desktop.I18n.Labels.Labels.ChipTracking, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.StatsDocuments
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_StatsDocuments(global::RenneLin.Desktop.I18n.Labels.Labels.StatsDocuments, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.JobStatus
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_JobStatus(global::RenneLin.Desktop.I18n.Labels.Labels.JobStatus, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.RefreshStatus
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_RefreshStatus(global::RenneLin.Desktop.I18n.Labels.Labels.RefreshStatus, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.JobId
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_JobId(global::RenneLin.Desktop.I18n.Labels.Labels.JobId, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.CopyJobId
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_CopyJobId(global::RenneLin.Desktop.I18n.Labels.Labels.CopyJobId, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.DeleteJob
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_DeleteJob(global::RenneLin.Desktop.I18n.Labels.Labels.DeleteJob, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.JobInfo
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_JobInfo(global::RenneLin.Desktop.I18n.Labels.Labels.JobInfo, phase);
            // RenneLin.Desktop.I18n.Labels.Labels.JobDetails
            this.Update_RenneLin_Desktop_I18n_Labels_Labels_JobDetails(global::RenneLin.Desktop.I18n.Labels.Labels.JobDetails, phase);
        }
        /// <summary>
        /// Handles one ShipmentViewModel. It first refreshes its ViewState, whose values change
        /// often, then the five commands bound to buttons. Null and non-null instances both reach
        /// bindingsTracking, but only a non-null one is read.
        /// </summary>
        private void Update_ViewModel(global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels.ShipmentViewModel obj, int phase)
        {
            // This runs before the null test, so the tracker is given every view model this method
            // receives, including null, not only the ones that are read.
            this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
            // With a null view model, nothing below is written. The dependent elements keep
            // whatever values they last received.
            if (obj != null)
            {
                // ViewState is an object that can be swapped, so it is re-read on DATA_CHANGED as
                // well, and its whole subtree is refreshed from the current instance.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The same phase reaches the ViewState level, so on a data-change pass every
                    // run-time value there is re-read, not only the one that changed.
                    this.Update_ViewModel_ViewState( obj.ViewState, phase);
                }
                // Commands are bound under the narrower mask. A pass that carries DATA_CHANGED but
                // no NOT_PHASED bit and no bit 0 leaves the current command bindings as they are.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // UploadDocumentCommand goes to obj8 as its ButtonBase.Command. obj8's
                    // IsEnabled is written separately from CanUploadDocument, so both the command
                    // and the view state affect that control.
                    this.Update_ViewModel_UploadDocumentCommand( obj.UploadDocumentCommand, phase);
                    this.Update_ViewModel_GoToPreviousPageCommand( obj.GoToPreviousPageCommand, phase);
                    this.Update_ViewModel_GoToNextPageCommand( obj.GoToNextPageCommand, phase);
                    this.Update_ViewModel_ConfirmAllDocumentsCommand( obj.ConfirmAllDocumentsCommand, phase);
                    this.Update_ViewModel_RefreshJobStateCommand( obj.RefreshJobStateCommand, phase);
                }
            }
        }
        /// <summary>
        /// Reads a ViewStateModel and passes each of its properties to a leaf updater. The guards
        /// form three blocks that run top to bottom, so setter calls happen in listed order. The
        /// first and last blocks accept DATA_CHANGED, and the narrower block sits between them.
        /// </summary>
        private void Update_ViewModel_ViewState(global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.ViewStateModel obj, int phase)
        {
            // Same pattern as for the view model: the tracker is given the ViewState, including
            // null, before anything is read from it.
            this.bindingsTracking.UpdateChildListeners_ViewModel_ViewState(obj);
            // A null ViewState writes nothing, so elements such as the overlay obj4 or the InfoBar
            // obj36 stay as they were.
            if (obj != null)
            {
                // Every getter in this block is read on each qualifying pass. The leaf methods
                // write without comparing against the previous value, so an unchanged value is
                // still set again.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // IsProcessing is handled before ProcessingOverlayOpacity, so within one pass
                    // obj4's hit testing is updated before its opacity.
                    this.Update_ViewModel_ViewState_IsProcessing( obj.IsProcessing, phase);
                    this.Update_ViewModel_ViewState_ProcessingOverlayOpacity( obj.ProcessingOverlayOpacity, phase);
                    this.Update_ViewModel_ViewState_ProcessingStatusText( obj.ProcessingStatusText, phase);
                    // CanUploadDocument and IsUploading are set next to each other. One enables
                    // the upload button obj8, and the other switches which of obj9 and obj10 is
                    // shown.
                    this.Update_ViewModel_ViewState_CanUploadDocument( obj.CanUploadDocument, phase);
                    this.Update_ViewModel_ViewState_IsUploading( obj.IsUploading, phase);
                    this.Update_ViewModel_ViewState_CanEditQuickSettings( obj.CanEditQuickSettings, phase);
                    this.Update_ViewModel_ViewState_IsTracking( obj.IsTracking, phase);
                    this.Update_ViewModel_ViewState_IsC4Envelope( obj.IsC4Envelope, phase);
                    // CanEditLetterType enables obj25 as a whole. The three letter-type flags
                    // after it each set their own toggle, and the two serial-letter flags also
                    // enable their input boxes obj29 and obj31.
                    this.Update_ViewModel_ViewState_CanEditLetterType( obj.CanEditLetterType, phase);
                    this.Update_ViewModel_ViewState_SingleLetter( obj.SingleLetter, phase);
                    this.Update_ViewModel_ViewState_SerialLetterWithWords( obj.SerialLetterWithWords, phase);
                    this.Update_ViewModel_ViewState_SerialLetterWords( obj.SerialLetterWords, phase);
                    this.Update_ViewModel_ViewState_SerialLetterWithPages( obj.SerialLetterWithPages, phase);
                    this.Update_ViewModel_ViewState_SerialLetterPages( obj.SerialLetterPages, phase);
                    this.Update_ViewModel_ViewState_DocumentPath( obj.DocumentPath, phase);
                    // The job and hint values that follow drive obj35 and the InfoBar obj36. Their
                    // order here fixes the order in which the InfoBar's open state, severity and
                    // message are written.
                    this.Update_ViewModel_ViewState_HasActiveJob( obj.HasActiveJob, phase);
                    this.Update_ViewModel_ViewState_IsWorkflowHintVisible( obj.IsWorkflowHintVisible, phase);
                    this.Update_ViewModel_ViewState_WorkflowHintSeverity( obj.WorkflowHintSeverity, phase);
                    this.Update_ViewModel_ViewState_WorkflowHintMessage( obj.WorkflowHintMessage, phase);
                    this.Update_ViewModel_ViewState_HasDocuments( obj.HasDocuments, phase);
                    this.Update_ViewModel_ViewState_IsEmptyStateVisible( obj.IsEmptyStateVisible, phase);
                    this.Update_ViewModel_ViewState_IsSelectedFilesVisible( obj.IsSelectedFilesVisible, phase);
                    this.Update_ViewModel_ViewState_SelectedFilesHeaderText( obj.SelectedFilesHeaderText, phase);
                }
                // SupportedFilesHint is the only value under the narrower mask at this level. It
                // is read on NOT_PHASED or bit 0, but unlike its neighbours it is not read on a
                // pass that has DATA_CHANGED without either of those.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.Update_ViewModel_ViewState_SupportedFilesHint( obj.SupportedFilesHint, phase);
                }
                // Uses the same mask as the first block. It is a separate block because the
                // SupportedFilesHint block sits between them, so these reads happen after that
                // one.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The selected files, paging, document list, print and color modes, and job
                    // state are all re-read on each data-change pass, just like the first block's
                    // values.
                    this.Update_ViewModel_ViewState_SelectedFiles( obj.SelectedFiles, phase);
                    this.Update_ViewModel_ViewState_CanGoToPreviousPage( obj.CanGoToPreviousPage, phase);
                    this.Update_ViewModel_ViewState_PageDisplayText( obj.PageDisplayText, phase);
                    this.Update_ViewModel_ViewState_CanGoToNextPage( obj.CanGoToNextPage, phase);
                    this.Update_ViewModel_ViewState_HasDocumentsRequiringAction( obj.HasDocumentsRequiringAction, phase);
                    this.Update_ViewModel_ViewState_Documents( obj.Documents, phase);
                    this.Update_ViewModel_ViewState_HasAnyErrors( obj.HasAnyErrors, phase);
                    this.Update_ViewModel_ViewState_DocumentsRequiringActionText( obj.DocumentsRequiringActionText, phase);
                    // PrintMode and ColorMode are view-state values. They are distinct from the
                    // PrintMode and ColorMode label strings, which only set heading text and
                    // tooltips.
                    this.Update_ViewModel_ViewState_PrintMode( obj.PrintMode, phase);
                    this.Update_ViewModel_ViewState_ColorMode( obj.ColorMode, phase);
                    this.Update_ViewModel_ViewState_TotalDocuments( obj.TotalDocuments, phase);
                    this.Update_ViewModel_ViewState_IsRefreshing( obj.IsRefreshing, phase);
                    this.Update_ViewModel_ViewState_CurrentJobState( obj.CurrentJobState, phase);
                    this.Update_ViewModel_ViewState_CurrentJobId( obj.CurrentJobId, phase);
                    this.Update_ViewModel_ViewState_CanReleaseJob( obj.CanReleaseJob, phase);
                    this.Update_ViewModel_ViewState_CanDeleteJob( obj.CanDeleteJob, phase);
                    this.Update_ViewModel_ViewState_ReleaseButtonText( obj.ReleaseButtonText, phase);
                    // CurrentWorkflowStep is the last read in this method, so it is written after
                    // every other ViewState value in a pass.
                    this.Update_ViewModel_ViewState_CurrentWorkflowStep( obj.CurrentWorkflowStep, phase);
                }
            }
        }
        /// <summary>
        /// IsProcessing drives two elements at once: obj4's IsHitTestVisible and the IsActive state
        /// of the ProgressRing obj5. With false, obj4 is excluded from hit testing and the ring is
        /// inactive.
        /// </summary>
        private void Update_ViewModel_ViewState_IsProcessing(global::System.Boolean obj, int phase)
        {
            // Each leaf repeats its parent's mask test, so calling a leaf directly with a phase
            // outside the mask writes nothing.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_IsHitTestVisible(this.obj4, obj);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj5, obj);
            }
        }
        /// <summary>
        /// ProcessingOverlayOpacity is an Int32, and UIElement.Opacity is a double, so C# widens it
        /// implicitly: 0 gives 0.0 and 1 gives 1.0. Fractional opacities cannot come from this
        /// integer source.
        /// </summary>
        private void Update_ViewModel_ViewState_ProcessingOverlayOpacity(global::System.Int32 obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(this.obj4, obj);
            }
        }
        /// <summary>
        /// ProcessingStatusText fills the TextBlock obj6. A null string is passed to the setter as
        /// is, with no default applied here.
        /// </summary>
        private void Update_ViewModel_ViewState_ProcessingStatusText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj6, obj, null);
            }
        }
        /// <summary>
        /// Localized labels such as this one are read on every Update_ call. This guard lets them
        /// through only when phase has a NOT_PHASED bit or bit 0.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_DropFileHere(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // The DropFileHere label is the text of obj7. It has no run-time source, so it
                // never changes on a data-change pass.
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj7, obj, null);
            }
        }
        /// <summary>
        /// The command has type IAsyncRelayCommand from CommunityToolkit.Mvvm and is assigned to
        /// ButtonBase.Command of obj8 without conversion.
        /// </summary>
        private void Update_ViewModel_UploadDocumentCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj8, obj, null);
            }
        }
        /// <summary>
        /// CanUploadDocument is written directly to obj8.IsEnabled. With false, the button that
        /// carries UploadDocumentCommand is disabled regardless of the command's own state.
        /// </summary>
        private void Update_ViewModel_ViewState_CanUploadDocument(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj8, obj);
            }
        }
        /// <summary>
        /// The Upload word fills obj9, the same element whose visibility IsUploading controls.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Words_Words_Upload(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj9, obj, null);
            }
        }
        /// <summary>
        /// One bool feeds two converters looked up by key. obj9, which holds the Upload text, goes
        /// through InvertedBoolToVisibilityConverter, and obj10 goes through
        /// BoolToVisibilityConverter.
        /// </summary>
        private void Update_ViewModel_ViewState_IsUploading(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Convert receives the boxed bool, and its result is unboxed to Visibility. The
                // converter must therefore return a Visibility; any other object or null makes the
                // cast throw.
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj9, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("InvertedBoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                // The lookup runs on each call rather than being cached in this method, so the key
                // must resolve every time IsUploading is written.
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj10, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
        }
        /// <summary>
        /// The Uploading label goes to obj11. This method does not tie obj11's visibility to
        /// IsUploading.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_Uploading(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj11, obj, null);
            }
        }
        /// <summary>
        /// CanEditQuickSettings sets IsEnabled on obj15 as a whole, not on the individual
        /// quick-setting toggles.
        /// </summary>
        private void Update_ViewModel_ViewState_CanEditQuickSettings(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj15, obj);
            }
        }
        /// <summary>
        /// The PrintAndShipSettings label is the heading text of obj16.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_PrintAndShipSettings(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj16, obj, null);
            }
        }
        /// <summary>
        /// The label becomes the Content of obj17, the toggle whose checked state comes from
        /// IsTracking. That control's caption and state come from separate sources and from
        /// different masks.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_SendAsRegistered(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj17, obj, null);
            }
        }
        /// <summary>
        /// IsTracking checks obj17 and shows obj94 through BoolToVisibilityConverter. The IsChecked
        /// setter takes a third null argument because ToggleButton.IsChecked is a nullable bool.
        /// </summary>
        private void Update_ViewModel_ViewState_IsTracking(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj17, obj, null);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj94, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
        }
        /// <summary>
        /// The SendAsC4 label is the Content of obj18, the toggle checked from IsC4Envelope.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_SendAsC4(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj18, obj, null);
            }
        }
        /// <summary>
        /// Same pairing as IsTracking: IsC4Envelope checks obj18 and shows obj95 through the same
        /// converter key.
        /// </summary>
        private void Update_ViewModel_ViewState_IsC4Envelope(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj18, obj, null);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj95, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
        }
        /// <summary>
        /// One string is used twice, as the text of obj19 and as the tooltip of obj93, so after a
        /// pass both show the same label.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_PrintMode(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj19, obj, null);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj93, obj, null);
            }
        }
        /// <summary>
        /// Points obj20's LabeledBy at the page's DruckmodusLabel, so UI Automation takes obj20's
        /// name from that TextBlock's text.
        /// </summary>
        private void Update_DruckmodusLabel(global::Microsoft.UI.Xaml.Controls.TextBlock obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(this.obj20, obj, null);
            }
        }
        /// <summary>
        /// Mirrors PrintMode: the text goes to obj22 and the tooltip to obj92.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_ColorMode(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj22, obj, null);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj92, obj, null);
            }
        }
        /// <summary>
        /// obj23 is labelled by FarbmodusLabel, just as obj20 is labelled by DruckmodusLabel.
        /// </summary>
        private void Update_FarbmodusLabel(global::Microsoft.UI.Xaml.Controls.TextBlock obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(this.obj23, obj, null);
            }
        }
        /// <summary>
        /// CanEditLetterType controls IsEnabled of obj25. The checked state of each letter-type
        /// toggle comes from its own ViewState flag.
        /// </summary>
        private void Update_ViewModel_ViewState_CanEditLetterType(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj25, obj);
            }
        }
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_LetterType(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj26, obj, null);
            }
        }
        /// <summary>
        /// The SingleLetter label is the Content of obj27, the toggle checked from the SingleLetter
        /// flag.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_SingleLetter(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj27, obj, null);
            }
        }
        /// <summary>
        /// SingleLetter, SerialLetterWithWords and SerialLetterWithPages are each written to their
        /// own toggle. Any exclusivity between the three has to come from the ViewState.
        /// </summary>
        private void Update_ViewModel_ViewState_SingleLetter(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj27, obj, null);
            }
        }
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_SerialLetterWordMark(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj28, obj, null);
            }
        }
        /// <summary>
        /// SerialLetterWithWords both checks obj28 and enables obj29, the word-mark TextBox. True
        /// enables that box and false disables it.
        /// </summary>
        private void Update_ViewModel_ViewState_SerialLetterWithWords(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj28, obj, null);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj29, obj);
            }
        }
        /// <summary>
        /// obj29 takes its text from SerialLetterWords and its placeholder from
        /// WordMarkPlaceholder. The text is refreshed on data changes, but the placeholder only on
        /// NOT_PHASED or bit 0.
        /// </summary>
        private void Update_ViewModel_ViewState_SerialLetterWords(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(this.obj29, obj, null);
            }
        }
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_WordMarkPlaceholder(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_PlaceholderText(this.obj29, obj, null);
            }
        }
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_SerialLetterPages(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj30, obj, null);
            }
        }
        /// <summary>
        /// Same shape for the page-based serial letter: obj30 is the toggle, and obj31 is the
        /// NumberBox it enables.
        /// </summary>
        private void Update_ViewModel_ViewState_SerialLetterWithPages(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj30, obj, null);
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj31, obj);
            }
        }
        /// <summary>
        /// SerialLetterPages is an Int32 widened to the NumberBox's double Value, so 3 becomes 3.0.
        /// </summary>
        private void Update_ViewModel_ViewState_SerialLetterPages(global::System.Int32 obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj31, obj);
            }
        }
        /// <summary>
        /// PageCount sets the placeholder of the same NumberBox obj31, so obj31 is written by three
        /// methods under two masks.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_PageCount(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_PlaceholderText(this.obj31, obj, null);
            }
        }
        private void Update_RenneLin_Desktop_I18n_Words_Words_Document(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj32, obj, null);
            }
        }
        /// <summary>
        /// DocumentPath fills the TextBox obj33. That TextBox also gets its placeholder from the
        /// DocumentPath label and its automation label from DokumentLabel.
        /// </summary>
        private void Update_ViewModel_ViewState_DocumentPath(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(this.obj33, obj, null);
            }
        }
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_DocumentPath(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_PlaceholderText(this.obj33, obj, null);
            }
        }
        /// <summary>
        /// Called from Update_ rather than from the ViewState, since the label element belongs to
        /// the page itself.
        /// </summary>
        private void Update_DokumentLabel(global::Microsoft.UI.Xaml.Controls.TextBlock obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(this.obj33, obj, null);
            }
        }
        /// <summary>
        /// The SelectFiles label is the Content of obj34.
        /// </summary>
        private void Update_RenneLin_Desktop_I18n_Labels_Labels_SelectFiles(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj34, obj, null);
            }
        }
        /// <summary>
        /// HasActiveJob shows or hides obj35 through BoolToVisibilityConverter. The converted value
        /// must unbox to Visibility.
        /// </summary>
        private void Update_ViewModel_ViewState_HasActiveJob(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj35, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
        }
        /// <summary>
        /// IsWorkflowHintVisible opens or closes the InfoBar obj36. Its severity and message come
        /// from the next two methods, which are written in the same block right after it.
        /// </summary>
        private void Update_ViewModel_ViewState_IsWorkflowHintVisible(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj36, obj);
            }
        }
        /// <summary>
        /// The app's WorkflowHintSeverity enum is mapped to InfoBarSeverity by the converter keyed
        /// WorkflowHintSeverityToInfoBarSeverityConverter. The enum is boxed into Convert and the
        /// result unboxed, so the converter must return an InfoBarSeverity.
        /// </summary>
        private void Update_ViewModel_ViewState_WorkflowHintSeverity(global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.WorkflowHintSeverity obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(this.obj36, (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity) this.LookupConverter("WorkflowHintSeverityToInfoBarSeverityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity), null, null));
            }
        }
        /// <summary>
        /// WorkflowHintMessage is set as the InfoBar's Message, independent of whether it is open.
        /// </summary>
        private void Update_ViewModel_ViewState_WorkflowHintMessage(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(this.obj36, obj, null);
            }
        }
        /// <summary>
        /// HasDocuments drives obj37 and obj38. Both get the result of the same converter key for
        /// the same value.
        /// </summary>
        private void Update_ViewModel_ViewState_HasDocuments(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj37, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj38, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
        }
        /// <summary>
        /// IsEmptyStateVisible is its own flag and is not derived from HasDocuments here, so how
        /// the two relate is decided by the ViewState.
        /// </summary>
        private void Update_ViewModel_ViewState_IsEmptyStateVisible(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj39, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibilityConverter").Convert( obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
        }
    }
}
