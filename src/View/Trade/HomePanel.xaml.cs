/*
 * Browser tab content view; each construction turns on CefSharp's process-wide legacy JavaScript
 * binding setting after loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using CefSharp;

namespace SolteRio.View.Trade {
    /// <summary>
    ///     HomePanel.xaml 的交互逻辑
    /// </summary>
    public partial class HomePanel : UserControl {
        public HomePanel() {
            InitializeComponent();
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;
        }

    }
}
