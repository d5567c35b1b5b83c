/*
 * Keeps the shipment page's bindings in step with its ViewStateModel and carries user edits from
 * input controls back the other way. UpdateChildListeners_ViewModel_ViewState attaches
 * PropertyChanged_ViewModel_ViewState to the current model and remembers that model in
 * cache_ViewModel_ViewState. Each notification is then sent, by property name, to the matching
 * Update_ViewModel_ViewState_ method on the bindings object returned by TryGetBindingObject. The
 * SelectedFiles and Documents collections get their own cached subscriptions to both change
 * events. The RegisterTwoWayListener methods hook dependency-property callbacks on check boxes,
 * radio buttons, text boxes and a number box, and forward each change to the UpdateTwoWay method
 * with the same number.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading.Tasks;
using WinRT;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using RenneLin.Desktop.UI.Views.Shipment.Pages;



namespace RenneLin.Desktop.UI.Views.Shipment.Pages
{
    public sealed partial class ShipmentPage
    {
        private partial class ShipmentPage_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IShipmentPage_Bindings
        {
            private partial class ShipmentPage_obj1_BindingsTracking
            {
                /// <summary>
                /// Handles PropertyChanged from the tracked view-state model. Only the property
                /// name is taken from the event arguments. Each value is read from the sender while
                /// the event is handled, so the binding gets whatever the model's property returns
                /// at that moment.
                /// </summary>
                public void PropertyChanged_ViewModel_ViewState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // If TryGetBindingObject returns null, the whole event does nothing, so a
                    // model that outlives its bindings cannot push values through this handler.
                    ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string property = e.PropertyName;
                        // The as cast gives null for a sender that is not a ViewStateModel, and
                        // for a null sender. Every branch below then skips its update, so such
                        // events are ignored rather than throwing.
                        RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.ViewStateModel viewState = sender as RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.ViewStateModel;
                        // By INotifyPropertyChanged convention, a null or empty PropertyName means
                        // any property may have changed. The model can therefore raise one such
                        // event to refresh every bound value at once.
                        if (string.IsNullOrEmpty(property))
                        {
                            // If the source has a null/empty property name, update everything.
                            if (viewState != null)
                            {
                                // This refresh list has one call for each property the switch
                                // below handles, 41 in each and in the same order. A newly bound
                                // property has to be added in both places, or it will refresh on
                                // only one of the two paths.
                                bindings.Update_ViewModel_ViewState_IsProcessing(viewState.IsProcessing, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_ProcessingOverlayOpacity(viewState.ProcessingOverlayOpacity, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_ProcessingStatusText(viewState.ProcessingStatusText, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanUploadDocument(viewState.CanUploadDocument, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsUploading(viewState.IsUploading, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanEditQuickSettings(viewState.CanEditQuickSettings, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsTracking(viewState.IsTracking, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsC4Envelope(viewState.IsC4Envelope, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanEditLetterType(viewState.CanEditLetterType, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SingleLetter(viewState.SingleLetter, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SerialLetterWithWords(viewState.SerialLetterWithWords, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SerialLetterWords(viewState.SerialLetterWords, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SerialLetterWithPages(viewState.SerialLetterWithPages, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SerialLetterPages(viewState.SerialLetterPages, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_DocumentPath(viewState.DocumentPath, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_HasActiveJob(viewState.HasActiveJob, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsWorkflowHintVisible(viewState.IsWorkflowHintVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_WorkflowHintSeverity(viewState.WorkflowHintSeverity, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_WorkflowHintMessage(viewState.WorkflowHintMessage, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_HasDocuments(viewState.HasDocuments, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsEmptyStateVisible(viewState.IsEmptyStateVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsSelectedFilesVisible(viewState.IsSelectedFilesVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SelectedFilesHeaderText(viewState.SelectedFilesHeaderText, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_SelectedFiles(viewState.SelectedFiles, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanGoToPreviousPage(viewState.CanGoToPreviousPage, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_PageDisplayText(viewState.PageDisplayText, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanGoToNextPage(viewState.CanGoToNextPage, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_HasDocumentsRequiringAction(viewState.HasDocumentsRequiringAction, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_Documents(viewState.Documents, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_HasAnyErrors(viewState.HasAnyErrors, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_DocumentsRequiringActionText(viewState.DocumentsRequiringActionText, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_PrintMode(viewState.PrintMode, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_ColorMode(viewState.ColorMode, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_TotalDocuments(viewState.TotalDocuments, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_IsRefreshing(viewState.IsRefreshing, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CurrentJobState(viewState.CurrentJobState, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CurrentJobId(viewState.CurrentJobId, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanReleaseJob(viewState.CanReleaseJob, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CanDeleteJob(viewState.CanDeleteJob, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_ReleaseButtonText(viewState.ReleaseButtonText, DATA_CHANGED);
                                bindings.Update_ViewModel_ViewState_CurrentWorkflowStep(viewState.CurrentWorkflowStep, DATA_CHANGED);
                            }
                            // Returning here keeps the full refresh from also entering the switch,
                            // where a null or empty name would only reach the default branch.
                            return ;
                        }

                        // Names are compared with exact, case-sensitive string matching. The name
                        // the model raises must be spelled exactly like the case label, as nameof
                        // on the property would produce it.
                        switch (property)
                        {
                            
                            // Example: when the model raises PropertyChanged with "IsProcessing",
                            // only this case runs. It passes viewState.IsProcessing to
                            // Update_ViewModel_ViewState_IsProcessing and leaves the other 40
                            // bound values untouched.
                            case "IsProcessing":
                            {
                                // Even for a recognised name, a sender that is not a
                                // ViewStateModel produces no update. Each case repeats this guard.
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsProcessing(viewState.IsProcessing, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "ProcessingOverlayOpacity":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_ProcessingOverlayOpacity(viewState.ProcessingOverlayOpacity, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "ProcessingStatusText":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_ProcessingStatusText(viewState.ProcessingStatusText, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CanUploadDocument":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanUploadDocument(viewState.CanUploadDocument, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "IsUploading":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsUploading(viewState.IsUploading, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CanEditQuickSettings":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanEditQuickSettings(viewState.CanEditQuickSettings, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "IsTracking":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsTracking(viewState.IsTracking, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "IsC4Envelope":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsC4Envelope(viewState.IsC4Envelope, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CanEditLetterType":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanEditLetterType(viewState.CanEditLetterType, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // SingleLetter and the four serial-letter values are separate
                            // properties with separate cases. When the model changes the letter
                            // type, it must raise a notification for each value it changes;
                            // notifying only SingleLetter would leave the serial-letter values
                            // shown unchanged.
                            case "SingleLetter":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SingleLetter(viewState.SingleLetter, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "SerialLetterWithWords":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SerialLetterWithWords(viewState.SerialLetterWithWords, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "SerialLetterWords":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SerialLetterWords(viewState.SerialLetterWords, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "SerialLetterWithPages":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SerialLetterWithPages(viewState.SerialLetterWithPages, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "SerialLetterPages":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SerialLetterPages(viewState.SerialLetterPages, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "DocumentPath":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_DocumentPath(viewState.DocumentPath, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "HasActiveJob":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_HasActiveJob(viewState.HasActiveJob, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // Visibility, severity and message of the workflow hint each arrive
                            // under their own name. Raising one of them does not refresh the other
                            // two.
                            case "IsWorkflowHintVisible":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsWorkflowHintVisible(viewState.IsWorkflowHintVisible, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "WorkflowHintSeverity":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_WorkflowHintSeverity(viewState.WorkflowHintSeverity, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "WorkflowHintMessage":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_WorkflowHintMessage(viewState.WorkflowHintMessage, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "HasDocuments":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_HasDocuments(viewState.HasDocuments, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "IsEmptyStateVisible":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsEmptyStateVisible(viewState.IsEmptyStateVisible, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "IsSelectedFilesVisible":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsSelectedFilesVisible(viewState.IsSelectedFilesVisible, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "SelectedFilesHeaderText":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SelectedFilesHeaderText(viewState.SelectedFilesHeaderText, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // This case runs only when the SelectedFiles property itself is
                            // raised, for example when the whole collection is replaced. Adds and
                            // removes inside the collection do not come through here. They arrive
                            // at CollectionChanged_ViewModel_ViewState_SelectedFiles, once that
                            // collection has been registered through
                            // UpdateChildListeners_ViewModel_ViewState_SelectedFiles.
                            case "SelectedFiles":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_SelectedFiles(viewState.SelectedFiles, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // The paging values CanGoToPreviousPage, PageDisplayText and
                            // CanGoToNextPage are refreshed separately. After a page change, the
                            // model has to raise all three names for the controls to agree.
                            case "CanGoToPreviousPage":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanGoToPreviousPage(viewState.CanGoToPreviousPage, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "PageDisplayText":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_PageDisplayText(viewState.PageDisplayText, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CanGoToNextPage":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanGoToNextPage(viewState.CanGoToNextPage, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "HasDocumentsRequiringAction":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_HasDocumentsRequiringAction(viewState.HasDocumentsRequiringAction, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // As with SelectedFiles, this case covers a change of the Documents
                            // property itself, not changes to the items inside the collection.
                            case "Documents":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_Documents(viewState.Documents, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "HasAnyErrors":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_HasAnyErrors(viewState.HasAnyErrors, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "DocumentsRequiringActionText":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_DocumentsRequiringActionText(viewState.DocumentsRequiringActionText, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "PrintMode":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_PrintMode(viewState.PrintMode, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "ColorMode":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_ColorMode(viewState.ColorMode, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "TotalDocuments":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_TotalDocuments(viewState.TotalDocuments, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "IsRefreshing":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_IsRefreshing(viewState.IsRefreshing, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // CurrentJobState and CurrentJobId are independent cases, so a new job
                            // id with an unchanged state refreshes only the id.
                            case "CurrentJobState":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CurrentJobState(viewState.CurrentJobState, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CurrentJobId":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CurrentJobId(viewState.CurrentJobId, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            // CanReleaseJob, CanDeleteJob and ReleaseButtonText are also refreshed
                            // one name at a time. Each one the model changes needs its own
                            // notification.
                            case "CanReleaseJob":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanReleaseJob(viewState.CanReleaseJob, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CanDeleteJob":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CanDeleteJob(viewState.CanDeleteJob, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "ReleaseButtonText":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_ReleaseButtonText(viewState.ReleaseButtonText, DATA_CHANGED);
                                }
                                break;
                            }
                            
                            case "CurrentWorkflowStep":
                            {
                                if (viewState != null)
                                {
                                    bindings.Update_ViewModel_ViewState_CurrentWorkflowStep(viewState.CurrentWorkflowStep, DATA_CHANGED);
                                }
                                break;
                            }
                            // Any name without a case lands here silently, including a differently
                            // cased name such as "isProcessing".
                            default:
                            {
                                //no properties to update on "ViewModel_ViewState" listener
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the previously tracked model to obj.
                /// Passing the cached instance again returns without touching subscriptions, so the
                /// handler is not attached twice and does not fire twice per change. Passing null
                /// only detaches the old model.
                /// </summary>
                public void UpdateChildListeners_ViewModel_ViewState(RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.ViewStateModel obj)
                {
                    if (obj != cache_ViewModel_ViewState)
                    {
                        // The old model is unhooked first so it can no longer drive the bindings
                        // once replaced. Without this step, both the old and the new model would
                        // feed the same bindings.
                        if (cache_ViewModel_ViewState != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ViewState).PropertyChanged -= PropertyChanged_ViewModel_ViewState;
                            // The cache is cleared before the null check below, so a null obj
                            // leaves no model tracked.
                            cache_ViewModel_ViewState = null;
                        }

                        if (obj != null)
                        {
                            // The cache is set before subscribing, so the next call can compare
                            // against this instance and unhook it. The explicit cast requires the
                            // model to implement INotifyPropertyChanged; if it did not, the cast
                            // would throw InvalidCastException at run time.
                            cache_ViewModel_ViewState = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_ViewState;
                        }
                    }
                }
                /// <summary>
                /// ObservableCollection raises PropertyChanged, for Count and the indexer, on adds,
                /// removes and replacements. This handler makes the lookup, discards its result and
                /// updates no binding.
                /// </summary>
                public void PropertyChanged_ViewModel_ViewState_SelectedFiles(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    this.TryGetBindingObject();
                    // no properties to update on ObservableCollection "SelectedFiles"
                }
                /// <summary>
                /// CollectionChanged for SelectedFiles is handled the same way. In-place changes to
                /// that collection refresh no value through this class.
                /// </summary>
                public void CollectionChanged_ViewModel_ViewState_SelectedFiles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    this.TryGetBindingObject();
                    // no properties to update on ObservableCollection "SelectedFiles"
                }
                /// <summary>
                /// Uses the same swap pattern as UpdateChildListeners_ViewModel_ViewState, but for
                /// a collection that raises two events. Both subscriptions are moved together, so
                /// neither the old nor the new collection is left with only one handler attached.
                /// </summary>
                public void UpdateChildListeners_ViewModel_ViewState_SelectedFiles(ObservableCollection<RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.SelectedFileModel> obj)
                {
                    // ObservableCollection does not overload !=, so this compares references. A
                    // different collection holding identical items still causes a resubscribe.
                    if (obj != cache_ViewModel_ViewState_SelectedFiles)
                    {
                        if (cache_ViewModel_ViewState_SelectedFiles != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ViewState_SelectedFiles).PropertyChanged -= PropertyChanged_ViewModel_ViewState_SelectedFiles;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_ViewState_SelectedFiles).CollectionChanged -= CollectionChanged_ViewModel_ViewState_SelectedFiles;
                            // Clearing the cache here keeps a later null obj from leaving a stale
                            // reference behind.
                            cache_ViewModel_ViewState_SelectedFiles = null;
                        }

                        // A null SelectedFiles leaves no collection tracked. ObservableCollection
                        // implements both INotifyPropertyChanged and INotifyCollectionChanged, so
                        // both casts succeed for any non-null obj.
                        if (obj != null)
                        {
                            cache_ViewModel_ViewState_SelectedFiles = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_ViewState_SelectedFiles;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_ViewState_SelectedFiles;
                        }
                    }
                }
                /// <summary>
                /// Documents mirrors SelectedFiles: this handler and the CollectionChanged one
                /// below also perform only the lookup and leave every binding as it is.
                /// </summary>
                public void PropertyChanged_ViewModel_ViewState_Documents(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    this.TryGetBindingObject();
                    // no properties to update on ObservableCollection "Documents"
                }
                public void CollectionChanged_ViewModel_ViewState_Documents(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    this.TryGetBindingObject();
                    // no properties to update on ObservableCollection "Documents"
                }
                /// <summary>
                /// Moves both Documents subscriptions. cache_ViewModel_ViewState_Documents is what
                /// the next call compares against and unhooks. If that field were changed
                /// elsewhere, the collection it pointed to would keep its handlers with no way to
                /// remove them here.
                /// </summary>
                public void UpdateChildListeners_ViewModel_ViewState_Documents(ObservableCollection<RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.DocumentModel> obj)
                {
                    if (obj != cache_ViewModel_ViewState_Documents)
                    {
                        if (cache_ViewModel_ViewState_Documents != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ViewState_Documents).PropertyChanged -= PropertyChanged_ViewModel_ViewState_Documents;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_ViewState_Documents).CollectionChanged -= CollectionChanged_ViewModel_ViewState_Documents;
                            cache_ViewModel_ViewState_Documents = null;
                        }

                        if (obj != null)
                        {
                            cache_ViewModel_ViewState_Documents = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_ViewState_Documents;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_ViewState_Documents;
                        }
                    }
                }
                /// <summary>
                /// Watches IsChecked on a CheckBox and forwards each change, whether from user
                /// input or from code, to UpdateTwoWay_17_IsChecked. The token returned by
                /// RegisterPropertyChangedCallback is not stored, so this class never removes the
                /// callback. The as cast succeeds for any CheckBox; a null sourceObject would throw
                /// NullReferenceException.
                /// </summary>
                public void RegisterTwoWayListener_17(global::Microsoft.UI.Xaml.Controls.CheckBox sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) => 
                    {
                        // The bindings object is looked up on every change rather than captured
                        // once. A callback that fires after the bindings object is gone therefore
                        // does nothing.
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_17_IsChecked();
                        }
                    });
                }

                /// <summary>
                /// Applies the same pattern to a second CheckBox, paired with
                /// UpdateTwoWay_18_IsChecked. The number is what ties each registration to its
                /// UpdateTwoWay method.
                /// </summary>
                public void RegisterTwoWayListener_18(global::Microsoft.UI.Xaml.Controls.CheckBox sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_18_IsChecked();
                        }
                    });
                }

                /// <summary>
                /// RadioButton derives from ToggleButton, so it is watched through
                /// ToggleButton.IsCheckedProperty just like the check boxes.
                /// </summary>
                public void RegisterTwoWayListener_27(global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_27_IsChecked();
                        }
                    });
                }

                /// <summary>
                /// This radio button is forwarded to UpdateTwoWay_28_IsChecked. A radio button that
                /// is unchecked because another in its group was checked also changes IsChecked and
                /// fires this callback.
                /// </summary>
                public void RegisterTwoWayListener_28(global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_28_IsChecked();
                        }
                    });
                }

                /// <summary>
                /// For a TextBox the watched property is TextProperty. The callback runs on each
                /// change to Text and leaves reading the new text to UpdateTwoWay_29_Text.
                /// </summary>
                public void RegisterTwoWayListener_29(global::Microsoft.UI.Xaml.Controls.TextBox sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_29_Text();
                        }
                    });
                }

                /// <summary>
                /// This RadioButton's IsChecked changes are forwarded to UpdateTwoWay_30_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_30(global::Microsoft.UI.Xaml.Controls.RadioButton sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_30_IsChecked();
                        }
                    });
                }

                /// <summary>
                /// NumberBox exposes its number through ValueProperty, a double. The callback fires
                /// whenever Value changes and leaves reading it to UpdateTwoWay_31_Value.
                /// </summary>
                public void RegisterTwoWayListener_31(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_31_Value();
                        }
                    });
                }

                /// <summary>
                /// A second TextBox, forwarded to UpdateTwoWay_33_Text in the same way as the
                /// first.
                /// </summary>
                public void RegisterTwoWayListener_33(global::Microsoft.UI.Xaml.Controls.TextBox sourceObject)
                {
                    (sourceObject as global::Microsoft.UI.Xaml.DependencyObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, (sender, prop) => 
                    {
                        ShipmentPage_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_33_Text();
                        }
                    });
                }

            }
        }

        /// <summary>
        /// Asks the user to confirm that a new job is required and returns true only for the
        /// primary button. The close button, Escape, or any other dismissal gives
        /// ContentDialogResult.None, so the result is false.
        /// </summary>
        private async Task<bool> ConfirmNewJobRequiredAsync()
        {
            // A new dialog is built on each call, so nothing carries over between confirmations.
            Microsoft.UI.Xaml.Controls.ContentDialog contentDialog = new Microsoft.UI.Xaml.Controls.ContentDialog();
            // Title, body and primary label come from the localized dialog strings; the cancel
            // label comes from the shared word list.
            contentDialog.Title = global::RenneLin.Desktop.I18n.Messages.Dialogs.Dialogs.NewJobRequiredTitle;
            contentDialog.Content = global::RenneLin.Desktop.I18n.Messages.Dialogs.Dialogs.NewJobRequiredContent;
            contentDialog.PrimaryButtonText = global::RenneLin.Desktop.I18n.Messages.Dialogs.Dialogs.NewJobRequiredButton;
            contentDialog.CloseButtonText = global::RenneLin.Desktop.I18n.Words.Words.Cancel;
            // Making the primary button the default lets Enter confirm.
            contentDialog.DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary;
            // In a WinUI 3 desktop app a ContentDialog must be given the XamlRoot of content
            // already in a window, or ShowAsync fails. The page therefore has to be loaded before
            // this method is called, since its XamlRoot is null until then.
            contentDialog.XamlRoot = this.XamlRoot;
            // Only one ContentDialog can be open at a time on a thread. If another is already
            // showing, ShowAsync throws instead of waiting, so callers should not start
            // overlapping confirmations.
            Microsoft.UI.Xaml.Controls.ContentDialogResult result = await contentDialog.ShowAsync();
            // Example: clicking the NewJobRequiredButton label gives Primary and returns true;
            // clicking the Cancel label gives None and returns false.
            return result == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary;
        }
    }
}
