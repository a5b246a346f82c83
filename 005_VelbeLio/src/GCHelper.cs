/*
 * Forces garbage collection and trims the process working set through the Windows psapi
 * EmptyWorkingSet call. FullCollect interleaves collections with working-set trims. When asked, it
 * also waits for pending finalizers and collects again, so objects released by finalizers get
 * reclaimed.
 */
using System;
using System.Runtime.InteropServices;

namespace VelbeLio
{
    public static class GCHelper
    {
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        public static void FullCollect(bool waitForPendingFinalizers = true)
        {
            minimizeFootprint();
            GC.Collect();

            if (waitForPendingFinalizers)
            {
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }

            minimizeFootprint();
            GC.WaitForFullGCComplete(1000);

            minimizeFootprint();
        }

        private static void minimizeFootprint()
        {
            EmptyWorkingSet(System.Diagnostics.Process.GetCurrentProcess().Handle);
        }
    }
}
