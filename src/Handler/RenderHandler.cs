/*
 * Implements the CefSharp WPF render handler with empty method bodies, so paint and
 * accelerated-paint callbacks arrive and are discarded without drawing anything.
 */
using CefSharp;
using CefSharp.Wpf;
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SolteRio.Handler
{
    public class RenderHandler : IRenderHandler
    {
        public void Dispose()
        {
        }

        public void OnAcceleratedPaint(bool isPopup, CefSharp.Structs.Rect dirtyRect, IntPtr sharedHandle)
        {
        }

        public void OnPaint(bool isPopup, CefSharp.Structs.Rect dirtyRect, IntPtr buffer, int width, int height, System.Windows.Controls.Image image)
        {
        }
    }
}
