// Stand-in for CefSharp (Chromium in WPF), which no package registry here serves. A browser engine
// is not rebuilt: no page is fetched or drawn. The control shows its address as text, and hands the
// keys pressed in it to its KeyboardHandler as Chromium does.
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace CefSharp
{
    public enum KeyType { RawKeyDown, KeyUp, Char }

    [Flags]
    public enum CefEventFlags { None = 0 }

    public interface IWebBrowser { }

    public interface IBrowser
    {
        void Reload();
        void CloseBrowser(bool forceClose);
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
            int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);
        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
            int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
    }

    public interface ILifeSpanHandler { }

    public interface IContextMenuHandler { }

    public class CefSettings
    {
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
        public string Locale { get; set; }
        public string AcceptLanguageList { get; set; }
    }

    public static class Cef
    {
        public static bool Initialize(CefSettings settings) { return true; }
        public static void Shutdown() { }
    }

    public static class CefSharpSettings
    {
        public static bool LegacyJavascriptBindingEnabled { get; set; }
    }
}

namespace CefSharp.Structs
{
    public struct Rect { }
}

namespace CefSharp.Wpf
{
    public interface IRenderHandler : IDisposable
    {
        void OnAcceleratedPaint(bool isPopup, Structs.Rect dirtyRect, IntPtr sharedHandle);
        void OnPaint(bool isPopup, Structs.Rect dirtyRect, IntPtr buffer, int width, int height, Image image);
    }

    public class ChromiumWebBrowser : ContentControl, IWebBrowser, IBrowser, IDisposable
    {
        private string _address;

        public string Address
        {
            get { return _address; }
            set { _address = value; Reload(); }
        }

        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }

        /// <summary>Shows the address and the time it was (re)loaded.</summary>
        public void Reload()
        {
            Content = _address + Environment.NewLine + DateTime.Now.ToLongTimeString();
        }

        // Nothing is navigated, so there is no history to go through.
        public void Back() { }
        public void Forward() { }
        public void CloseDevTools() { }
        public void CloseBrowser(bool forceClose) { }
        public void Dispose() { }

        public IBrowser GetBrowser()
        {
            return this;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            Focus();
        }

        /// <summary>A key goes to OnPreKeyEvent as a raw key-down, then to OnKeyEvent unless that handled it.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            int code = KeyInterop.VirtualKeyFromKey(e.Key);
            bool isShortcut = false;
            if (KeyboardHandler != null
                && !KeyboardHandler.OnPreKeyEvent(this, this, KeyType.RawKeyDown, code, 0, CefEventFlags.None, false, ref isShortcut))
            {
                KeyboardHandler.OnKeyEvent(this, this, KeyType.RawKeyDown, code, 0, CefEventFlags.None, false);
            }
        }
    }
}
