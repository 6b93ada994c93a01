/*
 * Forces a full garbage collection, then asks Windows to trim the process's working set so that
 * less memory stays resident.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WinClient
{
    /// <summary>
    /// Code to flush (free) the memory on a Windows machine.
    /// 
    /// Syntax:
    ///    MemoryManagement.FlushMemory();
    /// </summary>
    public class MemoryManagement
    {
        [DllImport("kernel32.dll")]
        private static extern int SetProcessWorkingSetSize(
            IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        public static void FlushMemory()
        {
            GC.Collect();
            // Lets the finalizers queued by the collection run before the trim.
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes tells Windows to remove as many pages as possible from
                // the working set.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
