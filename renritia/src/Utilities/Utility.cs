/*
 * Static helpers that find another running process with this program's process name and switch the
 * calling thread's culture to a language. The culture comes from DataController.getCulture; both
 * process lookups return null when no other process matches.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using renritia.Components;
using renritia.Controllers;

namespace renritia.Utilities
{
    public static class Utility
    {
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                // Skips the current process; the second test compares the executing assembly path,
                // with slashes turned into backslashes, against the current process's main module
                // file name.
                if (process.Id != current.Id && Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == current.MainModule.FileName)
                    return process;
            }
            return null;
        }

        public static Process RunningInstanceLite()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                // Returns the first other process with the same name, matched by name alone.
                if (process.Id != current.Id)
                    return process;
            }
            return null;
        }

        public static void LanguageChange(Language inLanguage)
        {
            try
            {
                CultureInfo culture = DataController.getCulture(inLanguage);
                // Only the calling thread changes; other threads keep their cultures. Any
                // exception is written to the console, and no culture step after the failing one
                // runs.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
