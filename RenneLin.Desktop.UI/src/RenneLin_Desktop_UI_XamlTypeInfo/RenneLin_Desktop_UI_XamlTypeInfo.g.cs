#pragma warning disable 1591

    namespace RenneLin.Desktop.UI.RenneLin_Desktop_UI_XamlTypeInfo
    {
        internal partial class XamlTypeInfoProvider
        {
            private int LookupTypeIndexByType(global::System.Type type)
            {
                if(_typeTable == null)
                {
                    InitTypeTables();
                }

                for(int i=0; i<_typeTable.Length; i++)
                {
                    if(type == _typeTable[i])
                    {
                        return i;
                    }
                }

                return -1;
            }
            // Activator methods 
            object Activate_0_XamlControlsResources() => new global::Microsoft.UI.Xaml.Controls.XamlControlsResources();
            object Activate_4_WorkflowStepper() => new global::RenneLin.Desktop.UI.Controls.WorkflowStepper();
            object Activate_7_ProgressRing() => new global::Microsoft.UI.Xaml.Controls.ProgressRing();
            object Activate_12_AuthenticationWindow() => new global::RenneLin.Desktop.UI.Windows.AuthenticationWindow();
            object Activate_16_ProgressBar() => new global::Microsoft.UI.Xaml.Controls.ProgressBar();
            object Activate_22_JobStateToDisplayConverter() => new global::RenneLin.Desktop.UI.Converters.JobStateToDisplayConverter();
            object Activate_23_BoolToVisibilityConverter() => new global::RenneLin.Desktop.UI.Converters.BoolToVisibilityConverter();
            object Activate_24_PortalEventToDisplayConverter() => new global::RenneLin.Desktop.UI.Converters.PortalEventToDisplayConverter();
            object Activate_25_PortalEventToBrushConverter() => new global::RenneLin.Desktop.UI.Converters.PortalEventToBrushConverter();
            object Activate_26_PeriodFilterToDisplayConverter() => new global::RenneLin.Desktop.UI.Converters.PeriodFilterToDisplayConverter();
            object Activate_27_StateFilterToDisplayConverter() => new global::RenneLin.Desktop.UI.Converters.StateFilterToDisplayConverter();
            object Activate_28_ItemsRepeater() => new global::Microsoft.UI.Xaml.Controls.ItemsRepeater();
            object Activate_31_ItemCollectionTransitionProvider() => new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider();
            object Activate_34_Expander() => new global::Microsoft.UI.Xaml.Controls.Expander();
            object Activate_41_OverviewPage() => new global::RenneLin.Desktop.UI.Views.Shipment.Pages.OverviewPage();
            object Activate_44_EnumToDescriptionConverter() => new global::RenneLin.Desktop.UI.Converters.EnumToDescriptionConverter();
            object Activate_45_NumberBox() => new global::Microsoft.UI.Xaml.Controls.NumberBox();
            object Activate_53_SettingsPage() => new global::RenneLin.Desktop.UI.Views.Shipment.Pages.SettingsPage();
            object Activate_55_List() => new global::System.Collections.Generic.List<global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.ColorMode>();
            object Activate_57_List() => new global::System.Collections.Generic.List<global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.PrintMode>();
            object Activate_59_BoolToAccentBrushConverter() => new global::RenneLin.Desktop.UI.Converters.BoolToAccentBrushConverter();
            object Activate_60_DocumentStateToDisplayConverter() => new global::RenneLin.Desktop.UI.Converters.DocumentStateToDisplayConverter();
            object Activate_61_DocumentErrorCodeToDisplayConverter() => new global::RenneLin.Desktop.UI.Converters.DocumentErrorCodeToDisplayConverter();
            object Activate_62_InvertedBoolToVisibilityConverter() => new global::RenneLin.Desktop.UI.Converters.InvertedBoolToVisibilityConverter();
            object Activate_63_WorkflowHintSeverityToInfoBarSeverityConverter() => new global::RenneLin.Desktop.UI.Converters.WorkflowHintSeverityToInfoBarSeverityConverter();
            object Activate_64_InfoBar() => new global::Microsoft.UI.Xaml.Controls.InfoBar();
            object Activate_70_InfoBarTemplateSettings() => new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings();
            object Activate_71_StackLayout() => new global::Microsoft.UI.Xaml.Controls.StackLayout();
            object Activate_72_VirtualizingLayout() => new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout();
            object Activate_75_DataGrid() => new global::CommunityToolkit.WinUI.UI.Controls.DataGrid();
            object Activate_80_ObservableCollection() => new global::System.Collections.ObjectModel.ObservableCollection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>();
            object Activate_81_Collection() => new global::System.Collections.ObjectModel.Collection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>();
            object Activate_92_ObservableCollection() => new global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.UI.Xaml.Style>();
            object Activate_93_Collection() => new global::System.Collections.ObjectModel.Collection<global::Microsoft.UI.Xaml.Style>();
            object Activate_95_DataGridTextColumn() => new global::CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn();
            object Activate_100_DataGridTemplateColumn() => new global::CommunityToolkit.WinUI.UI.Controls.DataGridTemplateColumn();
            object Activate_101_JobDetailsChip() => new global::RenneLin.Desktop.UI.Controls.JobDetailsChip();
            object Activate_103_ShipmentPage() => new global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage();
            object Activate_105_MicaBackdrop() => new global::Microsoft.UI.Xaml.Media.MicaBackdrop();
            object Activate_108_TitleBar() => new global::Microsoft.UI.Xaml.Controls.TitleBar();
            object Activate_110_TitleBarTemplateSettings() => new global::Microsoft.UI.Xaml.Controls.TitleBarTemplateSettings();
            object Activate_112_NavigationView() => new global::Microsoft.UI.Xaml.Controls.NavigationView();
            object Activate_122_NavigationViewTemplateSettings() => new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings();
            object Activate_123_TeachingTip() => new global::Microsoft.UI.Xaml.Controls.TeachingTip();
            object Activate_128_TeachingTipTemplateSettings() => new global::Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings();
            object Activate_129_NavigationViewItem() => new global::Microsoft.UI.Xaml.Controls.NavigationViewItem();
            object Activate_132_InfoBadge() => new global::Microsoft.UI.Xaml.Controls.InfoBadge();
            object Activate_133_ShipmentWindow() => new global::RenneLin.Desktop.UI.Windows.Shipment.ShipmentWindow();
            object Activate_134_TreeViewNode() => new global::Microsoft.UI.Xaml.Controls.TreeViewNode();
            // Static initializer methods 
            void StaticInitializer_0_XamlControlsResources() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle); }
            void StaticInitializer_4_WorkflowStepper() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Controls.WorkflowStepper).TypeHandle); }
            void StaticInitializer_7_ProgressRing() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle); }
            void StaticInitializer_10_ProgressRingTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle); }
            void StaticInitializer_12_AuthenticationWindow() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Windows.AuthenticationWindow).TypeHandle); }
            void StaticInitializer_14_AuthenticationViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.Views.Authentication.Modules.Authentication.ViewModels.AuthenticationViewModel).TypeHandle); }
            void StaticInitializer_15_ObservableObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle); }
            void StaticInitializer_16_ProgressBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar).TypeHandle); }
            void StaticInitializer_18_ProgressBarTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings).TypeHandle); }
            void StaticInitializer_19_DocumentReviewDialog() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Views.Shipment.Pages.DocumentReviewDialog).TypeHandle); }
            void StaticInitializer_22_JobStateToDisplayConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.JobStateToDisplayConverter).TypeHandle); }
            void StaticInitializer_23_BoolToVisibilityConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.BoolToVisibilityConverter).TypeHandle); }
            void StaticInitializer_24_PortalEventToDisplayConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.PortalEventToDisplayConverter).TypeHandle); }
            void StaticInitializer_25_PortalEventToBrushConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.PortalEventToBrushConverter).TypeHandle); }
            void StaticInitializer_26_PeriodFilterToDisplayConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.PeriodFilterToDisplayConverter).TypeHandle); }
            void StaticInitializer_27_StateFilterToDisplayConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.StateFilterToDisplayConverter).TypeHandle); }
            void StaticInitializer_28_ItemsRepeater() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater).TypeHandle); }
            void StaticInitializer_31_ItemCollectionTransitionProvider() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider).TypeHandle); }
            void StaticInitializer_32_ItemsSourceView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView).TypeHandle); }
            void StaticInitializer_33_Layout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Layout).TypeHandle); }
            void StaticInitializer_34_Expander() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Expander).TypeHandle); }
            void StaticInitializer_35_ExpandDirection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ExpandDirection).TypeHandle); }
            void StaticInitializer_36_Enum() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle); }
            void StaticInitializer_37_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }
            void StaticInitializer_40_ExpanderTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings).TypeHandle); }
            void StaticInitializer_41_OverviewPage() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Views.Shipment.Pages.OverviewPage).TypeHandle); }
            void StaticInitializer_43_OverviewViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.Views.Shipment.Modules.Overview.ViewModels.OverviewViewModel).TypeHandle); }
            void StaticInitializer_44_EnumToDescriptionConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.EnumToDescriptionConverter).TypeHandle); }
            void StaticInitializer_45_NumberBox() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBox).TypeHandle); }
            void StaticInitializer_46_NumberBoxSpinButtonPlacementMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode).TypeHandle); }
            void StaticInitializer_47_INumberFormatter2() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2).TypeHandle); }
            void StaticInitializer_52_NumberBoxValidationMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode).TypeHandle); }
            void StaticInitializer_53_SettingsPage() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Views.Shipment.Pages.SettingsPage).TypeHandle); }
            void StaticInitializer_54_SettingsViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.Views.Shipment.Modules.Settings.ViewModels.SettingsViewModel).TypeHandle); }
            void StaticInitializer_55_List() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.List<global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.ColorMode>).TypeHandle); }
            void StaticInitializer_56_ColorMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.ColorMode).TypeHandle); }
            void StaticInitializer_57_List() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.List<global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.PrintMode>).TypeHandle); }
            void StaticInitializer_58_PrintMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums.PrintMode).TypeHandle); }
            void StaticInitializer_59_BoolToAccentBrushConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.BoolToAccentBrushConverter).TypeHandle); }
            void StaticInitializer_60_DocumentStateToDisplayConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.DocumentStateToDisplayConverter).TypeHandle); }
            void StaticInitializer_61_DocumentErrorCodeToDisplayConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.DocumentErrorCodeToDisplayConverter).TypeHandle); }
            void StaticInitializer_62_InvertedBoolToVisibilityConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.InvertedBoolToVisibilityConverter).TypeHandle); }
            void StaticInitializer_63_WorkflowHintSeverityToInfoBarSeverityConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Converters.WorkflowHintSeverityToInfoBarSeverityConverter).TypeHandle); }
            void StaticInitializer_64_InfoBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle); }
            void StaticInitializer_65_InfoBarSeverity() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle); }
            void StaticInitializer_67_ICommand() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle); }
            void StaticInitializer_70_InfoBarTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle); }
            void StaticInitializer_71_StackLayout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.StackLayout).TypeHandle); }
            void StaticInitializer_72_VirtualizingLayout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout).TypeHandle); }
            void StaticInitializer_74_IndexBasedLayoutOrientation() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation).TypeHandle); }
            void StaticInitializer_75_DataGrid() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGrid).TypeHandle); }
            void StaticInitializer_76_IEnumerable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.IEnumerable).TypeHandle); }
            void StaticInitializer_77_DataGridGridLinesVisibility() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility).TypeHandle); }
            void StaticInitializer_78_DataGridHeadersVisibility() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility).TypeHandle); }
            void StaticInitializer_79_DataGridSelectionMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode).TypeHandle); }
            void StaticInitializer_80_ObservableCollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>).TypeHandle); }
            void StaticInitializer_81_Collection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.Collection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>).TypeHandle); }
            void StaticInitializer_82_DataGridColumn() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn).TypeHandle); }
            void StaticInitializer_84_Nullable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection>).TypeHandle); }
            void StaticInitializer_85_DataGridSortDirection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection).TypeHandle); }
            void StaticInitializer_87_DataGridLength() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridLength).TypeHandle); }
            void StaticInitializer_88_DataGridClipboardCopyMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode).TypeHandle); }
            void StaticInitializer_91_DataGridRowDetailsVisibilityMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode).TypeHandle); }
            void StaticInitializer_92_ObservableCollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.UI.Xaml.Style>).TypeHandle); }
            void StaticInitializer_93_Collection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.Collection<global::Microsoft.UI.Xaml.Style>).TypeHandle); }
            void StaticInitializer_94_IList() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.IList).TypeHandle); }
            void StaticInitializer_95_DataGridTextColumn() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn).TypeHandle); }
            void StaticInitializer_96_DataGridBoundColumn() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn).TypeHandle); }
            void StaticInitializer_98_FontStyle() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Text.FontStyle).TypeHandle); }
            void StaticInitializer_99_FontWeight() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Text.FontWeight).TypeHandle); }
            void StaticInitializer_100_DataGridTemplateColumn() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.UI.Controls.DataGridTemplateColumn).TypeHandle); }
            void StaticInitializer_101_JobDetailsChip() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Controls.JobDetailsChip).TypeHandle); }
            void StaticInitializer_103_ShipmentPage() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.UI.Views.Shipment.Pages.ShipmentPage).TypeHandle); }
            void StaticInitializer_104_ShipmentViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels.ShipmentViewModel).TypeHandle); }
            void StaticInitializer_105_MicaBackdrop() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop).TypeHandle); }
            void StaticInitializer_107_MicaKind() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind).TypeHandle); }
            void StaticInitializer_108_TitleBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TitleBar).TypeHandle); }
            void StaticInitializer_110_TitleBarTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TitleBarTemplateSettings).TypeHandle); }
            void StaticInitializer_111_Nullable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<bool>).TypeHandle); }
            void StaticInitializer_112_NavigationView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationView).TypeHandle); }
            void StaticInitializer_113_NavigationViewBackButtonVisible() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible).TypeHandle); }
            void StaticInitializer_114_IList() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<object>).TypeHandle); }
            void StaticInitializer_116_NavigationViewDisplayMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode).TypeHandle); }
            void StaticInitializer_118_NavigationViewOverflowLabelMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode).TypeHandle); }
            void StaticInitializer_119_NavigationViewPaneDisplayMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode).TypeHandle); }
            void StaticInitializer_120_NavigationViewSelectionFollowsFocus() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus).TypeHandle); }
            void StaticInitializer_121_NavigationViewShoulderNavigationEnabled() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled).TypeHandle); }
            void StaticInitializer_122_NavigationViewTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings).TypeHandle); }
            void StaticInitializer_123_TeachingTip() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTip).TypeHandle); }
            void StaticInitializer_124_TeachingTipPlacementMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode).TypeHandle); }
            void StaticInitializer_125_TeachingTipHeroContentPlacementMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode).TypeHandle); }
            void StaticInitializer_126_Thickness() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Thickness).TypeHandle); }
            void StaticInitializer_127_TeachingTipTailVisibility() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility).TypeHandle); }
            void StaticInitializer_128_TeachingTipTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings).TypeHandle); }
            void StaticInitializer_129_NavigationViewItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem).TypeHandle); }
        }
    }
    #pragma warning restore 1591
