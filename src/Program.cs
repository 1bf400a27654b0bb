using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ClassTimer
{
    static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();



        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // SetProcessDPIAware exists only from Windows version 6 on, so older systems skip the
            // call.
            if (Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();

            if (args.Count() > 0)
            {
                // Matches the argument passed when the downloaded Update.exe is launched. Any
                // other argument runs no form, and Main returns.
                if (args[0].StartsWith("UpdateCode", StringComparison.Ordinal))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Updates());
                }

            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new ClassTimer());
            }



        }
    }
}
