/*
 * Keeps the shipment page's bound UI in step with its view model, in both directions. A tracking
 * object listens to the view model's PropertyChanged and, when ViewState changes, has the bindings
 * object refresh the view state branch. Each Update_ method then pushes one bound value into one
 * or more element properties through the shared XamlBindingSetters helpers, gated by a phase bit
 * mask, with display conversion done by converters looked up by resource key on each call. The
 * tracking object holds the bindings object only through a weak reference and releases its
 * listeners once that target is gone. The UpdateTwoWay_ methods copy control values back into the
 * view state after initialization, when the view model and view state exist.
 */
using System;
using RenneLin.Desktop.I18n;

using RenneLin.Desktop;
using RenneLin.Desktop.UI.Controls;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Collections.ObjectModel;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Streams;
using Windows.UI.Core;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages
{
    public sealed partial class ShipmentPage : Page
    {
        private partial class ShipmentPage_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ShipmentPage.IShipmentPage_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class ShipmentPage_obj1_BindingsTracking
            {
                // Fields for each cache node
                global::System.WeakReference<global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.ShipmentPage_obj1_Bindings> weakRefToBindingObj;
                /// <summary>
                /// Last view model this tracker subscribed to; UpdateChildListeners_ViewModel
                /// compares against it so one instance is never subscribed twice and the old one
                /// can be unsubscribed.
                /// </summary>
                global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels.ShipmentViewModel cache_ViewModel;
                /// <summary>
                /// Cached view state instance, kept next to the view model cache so the listener
                /// methods can tell when the watched object has been replaced.
                /// </summary>
                global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.ViewStateModel cache_ViewModel_ViewState;
                /// <summary>
                /// Cached selected-files collection, swapped through
                /// UpdateChildListeners_ViewModel_ViewState_SelectedFiles whenever
                /// Update_ViewModel_ViewState_SelectedFiles runs.
                /// </summary>
                global::System.Collections.ObjectModel.ObservableCollection<global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.SelectedFileModel> cache_ViewModel_ViewState_SelectedFiles;
                /// <summary>
                /// Cached documents collection, swapped through
                /// UpdateChildListeners_ViewModel_ViewState_Documents whenever
                /// Update_ViewModel_ViewState_Documents runs.
                /// </summary>
                global::System.Collections.ObjectModel.ObservableCollection<global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.DocumentModel> cache_ViewModel_ViewState_Documents;

                /// <summary>
                /// The tracker is subscribed to view model events, so it holds the bindings object
                /// weakly. Those event subscriptions then do not keep the bindings, and the page
                /// elements they reference, alive.
                /// </summary>
                public ShipmentPage_obj1_BindingsTracking(global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.ShipmentPage_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.ShipmentPage_obj1_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings object, or null once it has been collected. Every
                /// event handler calls this first and does nothing on null.
                /// </summary>
                public ShipmentPage.ShipmentPage_obj1_Bindings TryGetBindingObject()
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.ShipmentPage_obj1_Bindings bindingObject = null;
                    // A null weak reference means the target was already found gone on an earlier
                    // call, so the method returns null straight away.
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        // A failed TryGetTarget means the bindings object was collected; from then
                        // on the tracker cleans itself up instead of forwarding changes.
                        if(bindingObject == null)
                        {
                            // Clearing the reference first makes later calls take the early null
                            // path, so the listener release below runs only once.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Detaches the tracker from everything it watches by passing null to each
                /// listener-update method. Each method then unsubscribes from its cached object and
                /// leaves its cache empty.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // Passing null removes the PropertyChanged handler from the cached view model
                    // and clears cache_ViewModel, as UpdateChildListeners_ViewModel shows.
                    this.UpdateChildListeners_ViewModel(null);
                    this.UpdateChildListeners_ViewModel_ViewState(null);
                    this.UpdateChildListeners_ViewModel_ViewState_SelectedFiles(null);
                    this.UpdateChildListeners_ViewModel_ViewState_Documents(null);
                }

                /// <summary>
                /// Handler for the cached view model's PropertyChanged. Only a change to ViewState,
                /// or a change notification with no property name, is forwarded; other names are
                /// ignored here.
                /// </summary>
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // If the bindings object has been collected, this call also releases all
                    // listeners, and the event is dropped.
                    ShipmentPage.ShipmentPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a ShipmentViewModel becomes null, and both branches
                        // below then skip the update.
                        global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels.ShipmentViewModel obj = sender as global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels.ShipmentViewModel;

                        // By INotifyPropertyChanged convention a null or empty name means every
                        // property may have changed, so ViewState is re-read just as if it had
                        // been named.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(obj != null)
                            {
                                bindings.Update_ViewModel_ViewState(obj.ViewState, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Matched by exact string; a renamed ViewState property would no
                            // longer be picked up here.
                            if (propName == "ViewState")
                            {
                                if(obj != null)
                                {
                                    bindings.Update_ViewModel_ViewState(obj.ViewState, DATA_CHANGED);
                            }
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the cached view model to obj.
                /// Passing null only unsubscribes, and passing the already cached instance changes
                /// nothing.
                /// </summary>
                public void UpdateChildListeners_ViewModel(global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels.ShipmentViewModel obj)
                {
                    // Skipping the same instance avoids adding a second handler, which would make
                    // each change notification run the update twice.
                    if (obj != cache_ViewModel)
                    {
                        // Unsubscribing the old view model before subscribing the new one means a
                        // replaced view model can no longer push updates into the page.
                        if (cache_ViewModel != null)
                        {
                            // Remove binding to this object's PropertyChanged event
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            // Clearing the cache here leaves it null when obj is null, so a later
                            // non-null call always subscribes again.
                            cache_ViewModel = null;
                        }
                        // Null leaves the tracker with no view model subscription until a non-null
                        // instance is passed.
                        if (obj != null)
                        {
                            // The cache is set before subscribing, so it matches the subscribed
                            // instance as soon as the handler is attached.
                            cache_ViewModel = obj;
                            // Add binding to this object's PropertyChanged event
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
            }

            /// <summary>
            /// Shows the panel only while the flag is true, via the "BoolToVisibilityConverter"
            /// resource looked up by key on each call. Every setter runs only when the phase has
            /// bit 0, DATA_CHANGED or NOT_PHASED set; other phases leave the target untouched.
            /// </summary>
            private void Update_ViewModel_ViewState_IsSelectedFilesVisible(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj40, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }

            /// <summary>
            /// Header text for the selected-files area. It goes straight into obj41's Text with no
            /// conversion, so null or empty text is shown as given.
            /// </summary>
            private void Update_ViewModel_ViewState_SelectedFilesHeaderText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj41, obj, null);
                }
            }

            /// <summary>
            /// Label texts skip phases that carry only DATA_CHANGED, unlike the view state setters;
            /// they are refreshed on bit 0 and NOT_PHASED only.
            /// </summary>
            private void Update_RenneLin_Desktop_I18n_Labels_Labels_DropMoreFilesHint(string obj, int phase)
            {
                // A phase is accepted when it has the NOT_PHASED bit or bit 0. Every Labels_
                // setter in this class uses this narrower mask, and so do the command setters.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj42, obj, null);
                }
            }

            private void Update_ViewModel_ViewState_SupportedFilesHint(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj43, obj, null);
                }
            }

            /// <summary>
            /// Updates both the collection tracking and the ItemsRepeater source for the selected
            /// files list.
            /// </summary>
            private void Update_ViewModel_ViewState_SelectedFiles(global::System.Collections.ObjectModel.ObservableCollection<global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.SelectedFileModel> obj, int phase)
            {
                // Runs before the phase check, so the tracker follows the current collection even
                // in phases where ItemsSource is not reassigned.
                this.bindingsTracking.UpdateChildListeners_ViewModel_ViewState_SelectedFiles(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj44, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_EmptyDocumentsTitle(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj51, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_EmptyDocumentsDescription(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj52, obj, null);
                }
            }

            /// <summary>
            /// Binds the previous-page command to obj53. The same element also gets IsEnabled from
            /// CanGoToPreviousPage, so two bindings write to one button.
            /// </summary>
            private void Update_ViewModel_GoToPreviousPageCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj53, obj, null);
                }
            }

            /// <summary>
            /// Writes the flag straight into obj53's IsEnabled, the button that also holds
            /// GoToPreviousPageCommand; false disables it.
            /// </summary>
            private void Update_ViewModel_ViewState_CanGoToPreviousPage(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj53, obj);
                }
            }

            private void Update_ViewModel_ViewState_PageDisplayText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj54, obj, null);
                }
            }

            private void Update_ViewModel_GoToNextPageCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj55, obj, null);
                }
            }

            private void Update_ViewModel_ViewState_CanGoToNextPage(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj55, obj);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ItemsPerPage(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj57, obj, null);
                }
            }

            /// <summary>
            /// Shows or hides obj58 through BoolToVisibilityConverter. The converter result is
            /// unboxed with an explicit cast, so a converter that returns anything other than a
            /// Visibility would throw InvalidCastException here.
            /// </summary>
            private void Update_ViewModel_ViewState_HasDocumentsRequiringAction(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj58, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }

            /// <summary>
            /// Feeds the documents collection to the DataGrid in obj59 and keeps the tracker's
            /// cached collection in step with it.
            /// </summary>
            private void Update_ViewModel_ViewState_Documents(global::System.Collections.ObjectModel.ObservableCollection<global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.DocumentModel> obj, int phase)
            {
                // Like the selected-files case, the listener swap is done for every phase, ahead
                // of the mask check that guards the ItemsSource write.
                this.bindingsTracking.UpdateChildListeners_ViewModel_ViewState_Documents(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGrid_ItemsSource(this.obj59, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_FilenameColumn(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj60, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ExtractedAddress(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj61, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_StatusColumn(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj62, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ErrorColumn(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj63, obj, null);
                }
            }

            /// <summary>
            /// Controls the visibility of the DataGridColumn obj63, the column whose header comes
            /// from Labels_ErrorColumn. The error column is therefore shown or hidden as a whole
            /// from HasAnyErrors, not per row.
            /// </summary>
            private void Update_ViewModel_ViewState_HasAnyErrors(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Visibility(this.obj63, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_PagesColumn(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj64, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_AttachmentColumn(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj65, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_OptionsColumn(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGridColumn_Header(this.obj66, obj, null);
                }
            }

            /// <summary>
            /// Binds ConfirmAllDocumentsCommand to obj75's Command. The parameter is an
            /// IAsyncRelayCommand, passed on to the setter unchanged.
            /// </summary>
            private void Update_ViewModel_ConfirmAllDocumentsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj75, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ConfirmAll(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj76, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ReviewDocuments(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj77, obj, null);
                }
            }

            private void Update_ViewModel_ViewState_DocumentsRequiringActionText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj78, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_Tags(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj91, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ChipTrackingTooltip(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj94, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ChipC4Tooltip(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj95, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ChipC4(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj96, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_ChipTracking(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj97, obj, null);
                }
            }

            /// <summary>
            /// The enum value is turned into display text by the EnumToDescriptionConverter
            /// resource, and the result is cast to string. A null result therefore reaches obj98's
            /// Text as null rather than throwing.
            /// </summary>
            private void Update_ViewModel_ViewState_PrintMode(global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.PrintMode obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj98, (string)LookupConverter("EnumToDescriptionConverter").Convert(obj, typeof(string), null, null), null);
                }
            }

            private void Update_ViewModel_ViewState_ColorMode(global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.ColorMode obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj99, (string)LookupConverter("EnumToDescriptionConverter").Convert(obj, typeof(string), null, null), null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_StatsDocuments(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj100, obj, null);
                }
            }

            /// <summary>
            /// The count is formatted with int.ToString() in the current culture, with no grouping,
            /// so 7 is shown as "7" and 1234 as "1234".
            /// </summary>
            private void Update_ViewModel_ViewState_TotalDocuments(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj101, obj.ToString(), null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_JobStatus(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj102, obj, null);
                }
            }

            private void Update_ViewModel_RefreshJobStateCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj103, obj, null);
                }
            }

            /// <summary>
            /// Writes the same label text to two properties of obj103, its automation name and its
            /// tooltip. obj103 is also the element that receives RefreshJobStateCommand.
            /// </summary>
            private void Update_RenneLin_Desktop_I18n_Labels_Labels_RefreshStatus(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj103, obj, null);
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj103, obj, null);
                }
            }

            /// <summary>
            /// Drives three element properties from one flag: obj104's visibility through the
            /// inverted converter, and obj105's ProgressRing IsActive and visibility through the
            /// plain converter.
            /// </summary>
            private void Update_ViewModel_ViewState_IsRefreshing(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Each converter is looked up by key on every call. If either key is missing
                    // from the resources, the lookup fails here before any of the three setters
                    // has run.
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj104, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("InvertedBoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj105, obj);
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj105, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }

            /// <summary>
            /// The raw job state string is passed to JobStateToDisplayConverter, and its result,
            /// cast to string, becomes obj106's Text.
            /// </summary>
            private void Update_ViewModel_ViewState_CurrentJobState(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj106, (string)LookupConverter("JobStateToDisplayConverter").Convert(obj, typeof(string), null, null), null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_JobId(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj107, obj, null);
                }
            }

            /// <summary>
            /// The job id is nullable. Nullable&lt;long&gt;.ToString() returns an empty string when
            /// there is no value, so both text blocks go blank; a value of 42 shows as "42".
            /// </summary>
            private void Update_ViewModel_ViewState_CurrentJobId(global::System.Nullable<long> obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // obj108 and obj121 always receive the same text from a single conversion, so
                    // they cannot show different job ids.
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj108, obj.ToString(), null);
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj121, obj.ToString(), null);
                }
            }

            /// <summary>
            /// Copies the label into both the automation name and the tooltip of obj109, so screen
            /// readers and hover text stay the same.
            /// </summary>
            private void Update_RenneLin_Desktop_I18n_Labels_Labels_CopyJobId(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj109, obj, null);
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj109, obj, null);
                }
            }

            /// <summary>
            /// Sets obj112's IsEnabled from CanReleaseJob. Its button text comes from
            /// ReleaseButtonText through a separate setter on obj115.
            /// </summary>
            private void Update_ViewModel_ViewState_CanReleaseJob(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj112, obj);
                }
            }

            private void Update_ViewModel_ViewState_CanDeleteJob(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj113, obj);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_DeleteJob(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj114, obj, null);
                }
            }

            /// <summary>
            /// Release button text comes from the view state rather than from Labels, so it is
            /// refreshed on DATA_CHANGED as well as on the narrower mask the Labels_ setters use.
            /// </summary>
            private void Update_ViewModel_ViewState_ReleaseButtonText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj115, obj, null);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_JobInfo(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj116, obj, null);
                }
            }

            /// <summary>
            /// Passes the step number unchanged to the WorkflowStepper control's CurrentStep; any
            /// range check is left to that control.
            /// </summary>
            private void Update_ViewModel_ViewState_CurrentWorkflowStep(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_RenneLin_Desktop_UI_Controls_WorkflowStepper_CurrentStep(this.obj119, obj);
                }
            }

            private void Update_RenneLin_Desktop_I18n_Labels_Labels_JobDetails(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj122, obj, null);
                }
            }
            /// <summary>
            /// Copies obj17's checked state back into ViewState.IsTracking. The guard drops the
            /// write before initialization or when any link in dataRoot.ViewModel.ViewState is
            /// null.
            /// </summary>
            private void UpdateTwoWay_17_IsChecked()
            {
                // Because of the initialized flag, control events raised while the page is still
                // being wired up never overwrite view state values.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    // IsChecked is read through .Value, so a null IsChecked, as from an
                    // indeterminate three-state box, throws InvalidOperationException instead of
                    // writing.
                    this.dataRoot.ViewModel.ViewState.IsTracking = this.obj17.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_18_IsChecked()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    this.dataRoot.ViewModel.ViewState.IsC4Envelope = this.obj18.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_27_IsChecked()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    this.dataRoot.ViewModel.ViewState.SingleLetter = this.obj27.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_28_IsChecked()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    this.dataRoot.ViewModel.ViewState.SerialLetterWithWords = this.obj28.IsChecked.Value;
                }
            }
            /// <summary>
            /// Writes the text box content into SerialLetterWords exactly as typed, with no
            /// trimming, so an empty box stores an empty string.
            /// </summary>
            private void UpdateTwoWay_29_Text()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    this.dataRoot.ViewModel.ViewState.SerialLetterWords = this.obj29.Text;
                }
            }
            private void UpdateTwoWay_30_IsChecked()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    this.dataRoot.ViewModel.ViewState.SerialLetterWithPages = this.obj30.IsChecked.Value;
                }
            }
            /// <summary>
            /// Copies obj31's numeric value into SerialLetterPages, applying the same guard as the
            /// other write-back methods.
            /// </summary>
            private void UpdateTwoWay_31_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    // The explicit int cast truncates toward zero, so a value of 3.9 is stored as
                    // 3 and -2.7 as -2.
                    this.dataRoot.ViewModel.ViewState.SerialLetterPages = (int)this.obj31.Value;
                }
            }
            /// <summary>
            /// Writes obj33's text into DocumentPath as is. No check is made here that the path
            /// exists or is well formed.
            /// </summary>
            private void UpdateTwoWay_33_Text()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ViewState != null)
                {
                    this.dataRoot.ViewModel.ViewState.DocumentPath = this.obj33.Text;
                }
            }
        }
    }
}
