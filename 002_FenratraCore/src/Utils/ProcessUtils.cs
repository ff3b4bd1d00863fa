/*
 * Launches explorer to open a URL, or to show a file selected in its folder, and returns the
 * started process or null.
 */
using System;
using System.Diagnostics;

namespace Fenratra.Core.Utils
{
    public static class ProcessUtils
    {
        public static Process? OpenUrl(string url)
        {
            try
            {
                return Process.Start(new ProcessStartInfo()
                {
                    FileName = "explorer",
                    Arguments = $"\"{url}\""
                });
            }
            catch (Exception ex)
            {
                // Any failure to start, such as a missing executable, is written to the console
                // and reported as null rather than thrown.
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        public static Process? OpenFileInExplorer(string filePath)
        {
            try
            {
                return Process.Start(new ProcessStartInfo()
                {
                    FileName = "explorer",
                    Arguments = $"/select,\"{filePath}\""
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
