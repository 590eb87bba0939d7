// Stand-in for the device's native calls (coredll.dll on Windows CE) that the map library wraps.
using System;
using System.Windows.Forms;

namespace GMap.NET.Internals
{
    public static class Native
    {
        const int SW_MINIMIZE = 6;

        /// <summary>
        /// SW_MINIMIZE minimises the form with that handle; false when no form has it.
        /// </summary>
        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }
            if (nCmdShow == SW_MINIMIZE)
            {
                form.WindowState = FormWindowState.Minimized;
            }
            return true;
        }

        /// <summary>
        /// Keeps a device from going idle; there is no idle timer to reset here.
        /// </summary>
        public static void SystemIdleTimerReset()
        {
        }
    }
}
