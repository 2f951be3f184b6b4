using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace DirectScan
{
    /// <summary>
    /// Single-instance detection. It uses a named kernel event, and falls back to an earlier
    /// process of the same program found when the class is first used.
    /// </summary>
    internal static class OneInstance
    {
        private static IntPtr anotherWindowHandle = IntPtr.Zero;
        private static int anotherProcessId = 0;
        /// <summary>
        /// Returns true if another instance is found, and tries to bring a window to the front.
        /// Otherwise it creates the named event, marking this process as the instance, and returns
        /// false. The handle from CreateEvent is never closed, so the event lives as long as the
        /// process.
        /// </summary>
        public static bool ActivateAnotherInstance(string eventName, IntPtr windowHandle)
        {
            IntPtr ev = OpenEvent(
                0x1F0003, // EVENT_ALL_ACCESS 
                false,
                eventName
                );
            //probably the service is running
            //service process is different than UI process so we cannot be better
            if (ev != IntPtr.Zero)
            {
                CloseHandle(ev);
                if (windowHandle != IntPtr.Zero)
                {
                    // The passed handle comes from the registry, so it may belong to a closed
                    // window. The calls then just fail.
                    ShowWindow(windowHandle, 1); //SW_SHOWNORMAL=1
                    SetForegroundWindow(windowHandle);
                    SetActiveWindow(windowHandle);
                }
                return true;
            }
            else
            {
                // No event was found, but an earlier process of the same program runs. That still
                // counts as a running instance, and its first visible top-level window is activated.
                if (anotherProcessId != 0)
                {
                    if (anotherWindowHandle != IntPtr.Zero)
                    {
                        ShowWindow(anotherWindowHandle, 1); //SW_SHOWNORMAL=1
                        SetForegroundWindow(anotherWindowHandle);
                        SetActiveWindow(anotherWindowHandle);
                    }
                    return true;
                }
                else
                {
                    CreateEvent(IntPtr.Zero, 0, 0, eventName);
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs once, at the first use of the class. It records the first other process of the same
        /// program that started earlier, and its first visible top-level window. The snapshot is not
        /// refreshed later.
        /// </summary>
        static OneInstance()
        {
            Process[] processes = Process.GetProcessesByName(GetProcessName());

            Process current = Process.GetCurrentProcess();
            foreach (Process p in processes)
            {
                // Only an earlier start of the same program file counts, so two starts at the same
                // moment do not both give way, and another program with the same file name is not
                // taken for an instance. A process that cannot be read does not count.
                try
                {
                    if (p.Id != current.Id && p.StartTime < current.StartTime
                        && string.Equals(p.MainModule.FileName, current.MainModule.FileName, StringComparison.OrdinalIgnoreCase))
                    {
                        anotherProcessId = p.Id;
                        break;
                    }
                }
                catch
                {
                }
            }

            // When no other process was found, the id is 0, and windows are matched against id 0.
            EnumWindows(new EnumProc(EnumProcCallback), anotherProcessId);
        }

        private static string GetProcessName()
        {
            return Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName);
        }

        [DllImport("User32.dll")]
        private static extern int SetActiveWindow(IntPtr hwnd);

        [DllImport("User32.dll")]
        private static extern int SetForegroundWindow(IntPtr hwnd);

        private delegate int EnumProc(IntPtr hwnd, int lParam);

        [DllImport("User32.dll")]
        private static extern int EnumWindows(EnumProc proc, int lParam);

        [DllImport("User32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr hwnd, ref int processId);

        [DllImport("User32.dll")]
        private static extern int ShowWindow(IntPtr hwnd, int show);

        [DllImport("User32.dll")]
        private static extern bool IsWindowVisible(IntPtr hwnd);

        [DllImport("Kernel32.dll")]
        static extern IntPtr CreateEvent(
           IntPtr lpEventAttributes,
           int bManualReset,
           int bIntialState,
           string lpName
           );

        [DllImport("Kernel32.dll")]
        static extern bool CloseHandle(IntPtr hObject);

        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern IntPtr OpenEvent(
           UInt32 dwDesiredAccess,
           bool bInheritHandle,
           string lpName
           );

        /// <summary>
        /// Returning 0 stops EnumWindows at the first match, so only the first visible window found
        /// is kept. Hidden helper windows of the process are skipped.
        /// </summary>
        private static int EnumProcCallback(IntPtr hwnd, int lParam)
        {
            int processId = 0;
            GetWindowThreadProcessId(hwnd, ref processId);
            if (processId == lParam && IsWindowVisible(hwnd))
            {
                // found the window
                anotherWindowHandle = hwnd;
                return 0; // stop enumerating
            }
            return 1; // continue enumeration
        }
    }
}
