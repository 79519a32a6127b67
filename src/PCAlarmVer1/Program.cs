/*
 * Starts the application: an optional first argument names a culture set as the UI culture, so
 * localized resources load in that language, then Form1 runs as the main window.
 */
namespace WindowsFormsApplication1
{
    using PCAlarmVer1;
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(args[0], false);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
