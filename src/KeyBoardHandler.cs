using System;
using System.Windows;
using CefSharp;
namespace SolteRio {
    public class KeyBoardHandler : IKeyboardHandler {
        public bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
            int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey) {
            return false;
        }

        public bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
            int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut) {
            // Char and key-up events return at once, so F5 and Esc reload the page once per press,
            // yet false is still returned so the key also reaches the page.
            if (type == KeyType.Char || type == KeyType.KeyUp) return false;

            if (windowsKeyCode == 0x74) //这里F5 刷新页面
            {
                browser.Reload();  //浏览器本身刷新
            }

            if (windowsKeyCode == 0x1B) //这里为esc
            {
                browser.Reload(); //浏览器本身刷新
            }
            return false;
        }

    }
}
