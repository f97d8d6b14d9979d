/*
 * Starts the Windows Forms application with the form from FormMain.GetInstance. If another process
 * with the same name is already running, Main returns without showing anything.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MstRecord
{
    static class Program
    {

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            if (!PrevInstance())
            {
                Application.Run(FormMain.GetInstance);
            }
        }

        /// <summary>
        /// The list includes the current process, so a count above 1 means another one exists. It
        /// matches any process with the same name.
        /// </summary>
        public static bool PrevInstance()
        {
            string ApplicationName = Process.GetCurrentProcess().ProcessName;
            Process[] Processes = Process.GetProcessesByName(ApplicationName);

            if (Processes.Length > 1)
            {
                //既に起動していればtrueを返す
                return true;
            }

            return false;
        }
    }
}
