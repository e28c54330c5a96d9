/*
 * Holds the tab collection the main window binds to, and builds the tabs. For "Home" it resolves a
 * HomePanel from the TinyIoC container, points its browser at an address fetched from a remote XML
 * settings file, and attaches the lifespan, menu and keyboard handlers. GetUrlAddress reads the
 * settings location from the AppSettings key "SettingsUrl", downloads the file, and takes the text
 * of the first url element under the settings root.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CefSharp;
using CefSharp.Wpf;
using SolteRio.View.Trade;
using TinyIoC;

namespace SolteRio.ViewModel {
    public class MainViewModel : NotifyViewModel {

        /// <summary>
        /// An ObservableCollection, so adding or removing tabs updates the bound tab control.
        /// </summary>
        public ObservableCollection<System.Windows.Controls.TabItem> TabItems { get; set; }
        public System.Windows.Controls.TabItem CurrentItem { get; set; }
        public MainViewModel() {
            TabItems = new ObservableCollection<System.Windows.Controls.TabItem>();
        }

        /// <summary>
        /// create Tabitem
        /// </summary>
        /// <param name="type"></param>
        /// <param name="IsAdd"></param>
        /// <returns></returns>
        public System.Windows.Controls.TabItem NewItem(string type, bool IsAdd) {
            var _item = new System.Windows.Controls.TabItem();
            // Only "Home" is handled; any other type gives a TabItem with no header and no
            // content.
            switch (type) {
                case "Home":       
                    _item.Header = "JALRAVO(抹茶)交易所";
                    var _view = TinyIoCContainer.Current.Resolve<HomePanel>();
                    // Fetches the settings file synchronously on every new tab, so slow responses
                    // block the UI; a failed fetch shows its error and returns an empty address.
                    _view.WebBrowser.Address = GetUrlAddress();
                    // Each browser gets its own new handler instances.
                    InitBrowser(_view.WebBrowser);
                    _item.Content = _view;
                    break;
            }
            // IsAdd is false when the caller, such as the tab control's factory, inserts the tab
            // itself.
            if (IsAdd) {
                TabItems.Add(_item);
            }
            return _item;
        }

        public void CloseItem(System.Windows.Controls.TabItem item) {
            if (TabItems.Contains(item)) TabItems.Remove(item);
        }

        private void InitBrowser(ChromiumWebBrowser browser) {
            if (browser != null) {
                browser.LifeSpanHandler = new LifeSpanHandler();
                browser.MenuHandler = new MenuHandler();
                browser.KeyboardHandler = new KeyBoardHandler();
            }
        }

        /// <summary>
        /// 请求Xml 配置文件, 获取访问域名
        /// </summary>
        /// <returns>首次访问域名</returns>
        private string GetUrlAddress()
        {
            // Stays empty when the request fails or the settings element has no url child.
            string strDomain = "";
            try
            {

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["SettingsUrl"]);
                using (WebResponse response = request.GetResponse())
                using (Stream ResponseStream = response.GetResponseStream())
                using (var _stream = new System.IO.MemoryStream())
                {
                    // The response is copied in 1024-byte chunks into a memory stream, which is
                    // then rewound to position 0 so the reader starts at the first byte.
                    byte[] arrayByte = new byte[1024];
                    var _length = 0;
                    while ((_length = ResponseStream.Read(arrayByte, 0, arrayByte.Length)) > 0)
                    {
                        _stream.Write(arrayByte, 0, _length);
                    }
                    _stream.Position = 0;
                    // The body is decoded as UTF-8 whatever charset the response declares.
                    System.IO.StreamReader reader = new System.IO.StreamReader(_stream, Encoding.UTF8);
                    string strToXml = reader.ReadToEnd();

                    System.Xml.XmlDocument myDocument = new System.Xml.XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the XML are not
                    // fetched.
                    myDocument.XmlResolver = null;
                    myDocument.LoadXml(strToXml);
                    // Null when the root element is not named settings; reading ChildNodes then
                    // throws, and the catch below reports it.
                    var _rootNode = myDocument.SelectSingleNode("settings");
                    foreach (System.Xml.XmlNode item in _rootNode.ChildNodes)
                    {
                        // The first url child wins; later url elements are ignored.
                        if (item.Name == "url")
                        {
                            strDomain = item.InnerText;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure (network, XML parsing, missing root) is shown to the user, and the
                // empty address is returned.
                System.Windows.MessageBox.Show("获取访问域名失败: " + ex.Message, "通知", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Error);
            }
            return strDomain;
        }

    }
}
