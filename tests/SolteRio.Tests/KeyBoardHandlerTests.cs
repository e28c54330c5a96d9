/*
 * Tests that KeyBoardHandler reloads on F5 and Esc raw key-downs yet returns false so the keys
 * still reach the page, while Char events and other keys reload nothing.
 */
using CefSharp;
using Xunit;

namespace SolteRio.Tests {
    public class KeyBoardHandlerTests {
        private class FakeBrowser : IBrowser {
            /// <summary>
            /// Counts Reload calls, so a test can see whether the handler reloaded.
            /// </summary>
            public int Reloads;
            public void Reload() { Reloads++; }
            public void CloseBrowser(bool forceClose) { }
        }

        private static bool Press(IBrowser browser, KeyType type, int key) {
            bool isShortcut = false;
            return new KeyBoardHandler().OnPreKeyEvent(null, browser, type, key, 0, CefEventFlags.None, false, ref isShortcut);
        }

        [Fact]
        public void F5AndEscReloadAndStillReachThePage() {
            var browser = new FakeBrowser();
            Assert.False(Press(browser, KeyType.RawKeyDown, 0x74));
            Assert.Equal(1, browser.Reloads);
            Assert.False(Press(browser, KeyType.RawKeyDown, 0x1B));
            Assert.Equal(2, browser.Reloads);
        }

        [Fact]
        public void CharEventsAndOtherKeysReloadNothing() {
            var browser = new FakeBrowser();
            // 0x74 arrives here as a Char event, so it must not reload even though it matches F5's
            // key code.
            Assert.False(Press(browser, KeyType.Char, 0x74));
            Assert.False(Press(browser, KeyType.Char, 0x1B));
            Assert.False(Press(browser, KeyType.RawKeyDown, 0x41));
            Assert.Equal(0, browser.Reloads);
        }
    }
}
