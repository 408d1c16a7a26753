/*
 * Entry point that allows one running copy. If another process has the same name and executable
 * path, its window is restored and brought forward. Otherwise the login dialog is shown, and the
 * main form runs only when the dialog returns OK.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace bravaTix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Process instance = RunningInstance();
            if(instance == null)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                FrmLogin login = new FrmLogin();
                if (login.ShowDialog() == DialogResult.OK)
                    Application.Run(new FrmMain());
            }else
            {
                NativeMethods.HandleRunningInstance(instance);
                Application.Exit();
            }
        }

        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach(Process process in processes)
            {
                if(process.Id != current.Id)
                {
                    // Forward slashes are turned into backslashes so the assembly path can be
                    // compared with the other process's module file name.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                        return process;
                }
            }
            return null;
        }
    }

    internal static class NativeMethods
    {
        private const int WS_SHOWNORMAL = 1;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public static void HandleRunningInstance(Process instance)
        {
            // Restores the window with show-normal before bringing it to the foreground.
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
