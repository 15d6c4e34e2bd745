using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// 引数にシステムバックアップファイルを指定した場合は、そのファイルから復元して起動します。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmMenu form = args.Length > 0 ? new frmMenu(args[0]) : new frmMenu();
            ApplicationContext context = new ApplicationContext(form);
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono ends the message loop by a quit message to the main window. When the window closes inside a
                // DoEvents loop (a database wait), that loop takes the message, so the loop is ended once it is idle.
                form.FormClosed += delegate { context.MainForm = null; Application.Idle += delegate { Application.ExitThread(); }; };
            }
            Application.Run(context);
        }
    }
}
