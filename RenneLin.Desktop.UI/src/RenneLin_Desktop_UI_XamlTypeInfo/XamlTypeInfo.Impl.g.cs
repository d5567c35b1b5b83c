#pragma warning disable 1591

namespace RenneLin.Desktop.UI.RenneLin_Desktop_UI_XamlTypeInfo
{
    using global::System;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Microsoft.UI.Text;
    using global::Windows.UI.Text;
    using global::Windows.UI.Xaml.Interop;
    using global::System.Runtime.InteropServices.WindowsRuntime;
    using global::Microsoft.Windows.AppLifecycle;
    using global::Microsoft.UI.Dispatching;
    using global::Windows.Foundation.Collections;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::RenneLin.Desktop.UI;
    using global::RenneLin.Desktop.UI.Views.Shipment.Tour;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.Dictionary<global::System.String, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName =
            new global::System.Collections.Generic.Dictionary<global::System.String, global::Microsoft.UI.Xaml.Markup.IXamlType>();

        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType =
            new global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType>();

        private global::System.Collections.Generic.Dictionary<global::System.String, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers =
            new global::System.Collections.Generic.Dictionary<global::System.String, global::Microsoft.UI.Xaml.Markup.IXamlMember>();
    }
}

#pragma warning restore 1591
