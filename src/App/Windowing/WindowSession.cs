using System;
using System.Threading;
using System.Windows;

namespace App.Windowing
{
    /// <summary>
    /// Holds a window's title, size, label, native handle, ready event and WPF window; the
    /// properties are internal, so code outside the assembly can create a session but not read or
    /// set them.
    /// </summary>
    public class WindowSession
    {
        internal string Title { get; set; }

        internal int Width { get; set; }

        internal int Height { get; set; }

        internal string Label { get; set; }

        internal IntPtr WindowHandle { get; set; }

        internal AutoResetEvent ReadyEvent { get; set; }

        internal Window MainWindow { get; set; }

        public WindowSession()
        {
            // Every property starts at its type's default, so the reference members stay null
            // until set.
            Title = null;
            Width = 0;
            Height = 0;
            Label = null;
            WindowHandle = default;
            ReadyEvent = null;
            MainWindow = null;
        }
    }
}
