// Stand-in for Windows CE's Microsoft.WindowsCE.Forms library. A MessageWindow is a hidden window
// that the device sends messages (hot keys) to; there is no such window or device here, so its
// handle is empty and nothing but a direct call reaches WndProc.
using System;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr WParam;
    }

    public class MessageWindow
    {
        public IntPtr Hwnd
        {
            get { return IntPtr.Zero; }
        }

        protected virtual void WndProc(ref Message msg)
        {
        }
    }
}
