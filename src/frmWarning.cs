/*
 * Keeps a running log of warning mail bodies, each preceded by a timestamp line, in a read-only
 * text box, and lets the user clear it, save it as a text file or close the window.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 警報データテキスト (警報・欠損メールの本文)
    /// </summary>
    public partial class frmWarning : ctl.ChildForm
    {
        public frmWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メール本文を追記する (frmMenu から BeginInvoke 内で呼ばれる)
        /// </summary>
        public void PrintWarningText(string text)
        {
            // Nothing is added after the text, so unless the caller's text ends with a line break,
            // the next timestamp continues on its last line.
            txtWarning.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n" + text);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtWarning.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Filter = "テキストファイル|*.txt";
            fd.p_CheckFileExists = false;
            fd.p_FileName = "警報データテキスト_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string fileName = fd.fnc_strSaveFile(this);
            // An empty name from the dialog is treated as no file chosen, and nothing is written.
            if (fileName != string.Empty)
            {
                clsFile file = new clsFile();
                file.FilePath = fileName;
                file.FileWrite(txtWarning.Text);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
