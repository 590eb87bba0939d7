/*
 * Sequential-layout structs that mirror native time structures for interop, so their field order
 * and sizes must not change.
 */
using System.Runtime.InteropServices;

namespace GMap.NET.WindowsMobile.Tortatra
{
    [StructLayout(LayoutKind.Sequential)]
    struct FileTime
    {
        private int dwLowDateTime;
        private int dwHighDateTime;
    }

    /// <summary>
    /// Eight 16-bit fields in order from year to millisecond.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct SystemTime
    {
        internal short year;
        internal short month;
        internal short dayOfWeek;
        internal short day;
        internal short hour;
        internal short minute;
        internal short second;
        internal short millisecond;
    }
}
