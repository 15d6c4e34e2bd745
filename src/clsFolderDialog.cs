/*
 * Wraps FolderBrowserDialog with a settable title, starting folder and new-folder option, and
 * returns the chosen path. Set the properties first, then call fnc_OpenFolder, which builds a new
 * dialog from them on every call.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace AnalysisMD
{
    class clsFolderDialog
    {
        private string m_Title = "フォルダを指定してください。";
        /// <summary>
        /// Used as the starting folder only if it exists when the dialog opens.
        /// </summary>
        private string m_SelectedPath = "C:\\";
        private bool m_ShowNewFolderButton = true;

        public clsFolderDialog()
        {
        }
        public string p_Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        public string p_SelectedPath
        {
            get
            {
                return m_SelectedPath;
            }
            set
            {
                m_SelectedPath = value;
            }
        }
        public bool p_ShowNewFolderButton
        {
            get
            {
                return m_ShowNewFolderButton;
            }
            set
            {
                m_ShowNewFolderButton = value;
            }
        }
        public string fnc_OpenFolder()
        {
            string ret = string.Empty;

            //フォルダ選択ダイアログを作成する
            FolderBrowserDialog Dialog = new FolderBrowserDialog();

            //ダイアログのタイトルを指定する
            Dialog.Description = m_Title;

            //ルートフォルダを指定する
            //デフォルトでDesktop
            Dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            //最初に選択するフォルダを指定する
            //RootFolder以下にあるフォルダである必要がある
            if (Directory.Exists(m_SelectedPath))
            {
                // A missing folder is skipped, so the dialog opens at its own default instead of
                // failing.
                Dialog.SelectedPath = m_SelectedPath;
            }
            //ユーザーが新しいフォルダを作成できるようにする
            //デフォルトでTrue
            Dialog.ShowNewFolderButton = m_ShowNewFolderButton;

            //ダイアログを表示する
            if (Dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Echoes the chosen path to the console output.
                Console.WriteLine(Dialog.SelectedPath);
                ret = Dialog.SelectedPath;
            }
            else
            {
                // Cancel or closing the dialog gives an empty string, so callers should test for
                // empty rather than null.
                ret = string.Empty;
            }

            return ret;
        }
    }
}
