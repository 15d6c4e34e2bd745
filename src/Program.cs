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
            if (args.Length > 0)
            {
                Application.Run(new frmMenu(args[0]));
            }
            else
            {
                Application.Run(new frmMenu());
            }
        }
    }
}
