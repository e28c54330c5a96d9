/*
 * Main window that hosts browser tabs. The constructor initializes CefSharp, sets a MainViewModel
 * as DataContext, and adds a Home tab only for the first window created in the process. The Loaded
 * handler hands the tab control its new-tab factory and its closing callback. The toolbar buttons
 * act on the browser inside the current tab's HomePanel, and closing the window shuts CefSharp
 * down.
 */
using CefSharp;
using CefSharp.Wpf;
using MahApps.Metro.Controls;
using SolteRio.View.Trade;
using SolteRio.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SolteRio.View
{
    /// <summary>
    /// Main.xaml 的交互逻辑
    /// </summary>
    public partial class WndMain : MetroWindow
    {
        private MainViewModel _context;
        /// <summary>
        /// Static, so it is shared by every WndMain instance; after the first constructor runs,
        /// later windows start with no tabs.
        /// </summary>
        private static bool _IsFirst = true;
        public WndMain()
        {
            InitializeComponent();
            // Runs before the view model creates any browser, because CefSharp settings only take
            // effect through Cef.Initialize; any exception from it is caught and ignored, so the
            // window still opens.
            InitSetting();
            _context = new MainViewModel();
            DataContext = _context;
            if (_IsFirst) _context.NewItem("Home", true);
            _IsFirst = false;
        }

        /// <summary>
        /// init CefSharp
        /// </summary>
        private void InitSetting()
        {
            try
            {
                CefSettings settings = new CefSettings();
                settings.CefCommandLineArgs.Add("disable-gpu", "1");
                settings.Locale = "zh-CN";
                settings.AcceptLanguageList = "zh-CN";
                CefSharp.Cef.Initialize(settings);
            }
            catch (Exception ex)
            {
            }
        }
        private void SolteRio_Loaded(object sender, RoutedEventArgs e)
        {
            #region
            //增加新增item的方法
            SolteRio.MainHost.NewItemFactory = NewItem;
            // Maximized with no window style gives a borderless full-screen window.
            this.SolteRio.WindowState = WindowState.Maximized;
            this.SolteRio.WindowStyle = WindowStyle.None;

            //移除item触发的方法
            this.SolteRio.MainHost.ClosingItemCallback = this.ClosingItemCallback;
            #endregion

        }

        #region
        //新增标签页
        private void Home_click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            // The button's Name is the tab type; only "Home" gives a tab with a header and
            // content.
            AddItem(button.Name);
        }
        //刷新标签页
        private void Refresh_click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Null when no tab is current or its content is not a HomePanel, so the button
                // then does nothing.
                var chromium = GetCurrentBrowser();
                if (chromium != null)
                {
                    chromium.Reload();
                }
            }
            catch (Exception ex)
            {
            }
        }
        //后退标签页
        private void FrameBackward_click(object sender, RoutedEventArgs e)
        {
            try
            {
                var chromium = GetCurrentBrowser();
                if (chromium != null)
                {
                    chromium.Back();
                }
            }
            catch (Exception ex)
            {
            }
        }
        //前进标签页
        private void FrameForward_click(object sender, RoutedEventArgs e)
        {
            try
            {
                var chromium = GetCurrentBrowser();
                if (chromium != null)
                {
                    chromium.Forward();
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void AddItem(string name)
        {
            // Allows at most 20 tabs: with 19 open a 20th is added, and with 20 open only the
            // message appears.
            if (_context.TabItems.Count < 20)
            {
                var item = _context.NewItem(name, true);
                MainHost.SelectedItem = item;
            }
            else
            {
                // OKCancel with Cancel as the default, but the result is ignored and either button
                // just closes the box.
                MessageBox.Show("标签页太多啦，不能再添加了", "通知", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation,
                    MessageBoxResult.Cancel);
            }
        }

        /// <summary>
        /// The closing tab's LogicalIndex is used directly as an index into TabItems to find its
        /// browser.
        /// </summary>
        private void ClosingItemCallback(Dragablz.ItemActionCallbackArgs<Dragablz.TabablzControl> args)
        {
            //当前选项卡
            int currentItem = args.DragablzItem.LogicalIndex;
            //当前浏览器控件
            var cChromium = GetCurrentBrowser(currentItem);
            try
            {
                if (cChromium != null)
                {
                    // DevTools are closed, the CEF browser is force-closed and the control is
                    // disposed before the tab itself is removed.
                    cChromium.CloseDevTools();
                    cChromium.GetBrowser().CloseBrowser(true);
                    cChromium.Dispose();
                }
                // With 5 tabs, closing index 4 selects index 3 and closing index 1 selects index
                // 4; with a single tab, index -1 throws and the catch leaves the selection
                // unchanged.
                if (currentItem == _context.TabItems.Count - 1)
                {
                    this.MainHost.SelectedItem = _context.TabItems[_context.TabItems.Count - 2];
                }
                //当前选中标签不为最后一个
                if ((currentItem != _context.TabItems.Count - 1))
                {
                    this.MainHost.SelectedItem = _context.TabItems[_context.TabItems.Count - 1];
                }
            }
            catch (Exception ex)
            {
            }
        }

        private object NewItem()
        {
            return _context.NewItem("Home", false);
        }
        private void CloseItem(TabItem item)
        {
            _context.CloseItem(item);
        }

        /// <summary>
        /// Checks that a current tab exists, then returns the browser of the tab at the given
        /// index, not of the current one.
        /// </summary>
        private ChromiumWebBrowser GetCurrentBrowser(int index)
        {
            if (_context.CurrentItem != null)
            {
                if (_context.TabItems[index].Content is HomePanel view)
                {
                    return view.WebBrowser;
                }
            }
            return null;
        }

        private ChromiumWebBrowser GetCurrentBrowser()
        {
            if (_context.CurrentItem != null)
            {
                if (_context.CurrentItem.Content is HomePanel view)
                {
                    return view.WebBrowser;
                }
            }
            return null;
        }
        #endregion

        private void SolteRio_Closed(object sender, EventArgs e)
        {
            // Shuts CefSharp down when this window closes.
            CefSharp.Cef.Shutdown();
        }

        private void MainHost_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
