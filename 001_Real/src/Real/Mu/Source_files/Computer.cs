/*
 * Converts byte counts to megabytes and to kilobytes per second for the download progress display.
 */
using System.Diagnostics;

namespace Real.Mu.Source_files
{
    class Computer
    {
        public static double ComputeDownloadSize(double Size)
        {
            return Size / 1024 / 1024;
        }

        public static double ComputeDownloadSpeed(double Size, Stopwatch stopWatch)
        {
            // Returns 0 before any time has elapsed; 512000 bytes after 2 s gives 250.
            return stopWatch.Elapsed.TotalSeconds > 0
            ? (Size) / 1024 / stopWatch.Elapsed.TotalSeconds
            : 0;
        }

    }
}
