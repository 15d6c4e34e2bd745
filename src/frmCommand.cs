/*
 * Shows a running trace that other code appends through WriteText, and lets the user clear it,
 * save it to a text file or close the form. Appends are queued onto the UI thread, so callers on
 * other threads are never touched by the controls directly. While the pause box is checked,
 * incoming text is dropped rather than held back for later.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// Modbus出力 (ComMD.p_frmcom)
    /// </summary>
    public partial class frmCommand : ctl.ChildForm
    {
        public frmCommand()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ComMD が通信トレースを書き込む。通信スレッドからも呼ばれるため UI スレッドへ BeginInvoke する。
        /// ハンドルが無い間と破棄後は捨てる。
        /// </summary>
        public void WriteText(string text)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            try
            {
                // BeginInvoke queues the append and returns at once, so the calling thread never
                // waits on the UI; the pause box is read only when the delegate runs.
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    if (!chkPause.Checked)
                    {
                        txtCommand.AppendText(text);
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // 閉じている途中でハンドルが破棄された
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtCommand.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Filter = "テキストファイル|*.txt";
            fd.p_CheckFileExists = false;
            fd.p_FileName = "Modbus出力_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            // An empty result means the dialog was cancelled and nothing is written; the suggested
            // name carries a timestamp down to the second, so saves made in different seconds get
            // different names.
            string fileName = fd.fnc_strSaveFile(this);
            if (fileName != string.Empty)
            {
                clsFile file = new clsFile();
                file.FilePath = fileName;
                file.FileWrite(txtCommand.Text);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
