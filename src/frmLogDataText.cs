/*
 * Shows collected recording data as text in a form. LogDataTextWrite turns one terminal's data
 * into a header line plus one line per record and appends it to the text box. ControlStatus with 3
 * disables the buttons and marks the status as writing; with 4 it enables them and marks it
 * complete. Clear empties the text, status and progress bar, and Save writes the whole text box to
 * a chosen text file.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 収録データテキスト (frmMenu.DebugLogData が収集した収録データを書き込む)
    /// </summary>
    public partial class frmLogDataText : ctl.ChildForm
    {
        /// <summary>
        /// ControlStatus の状態
        /// </summary>
        private const int WRITING = 3;
        private const int WRITECOMP = 4;

        public frmLogDataText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 書込み中(3)はボタンを止め、完了(4)で戻す
        /// </summary>
        public void ControlStatus(int status)
        {
            switch (status)
            {
                case WRITING:
                    lblStatus.Text = "書込み中";
                    break;
                case WRITECOMP:
                    // Replace only changes the label if it still contains "書込み中", so any
                    // surrounding text is kept; a label cleared in the meantime stays empty.
                    lblStatus.Text = lblStatus.Text.Replace("書込み中", "書込み完了");
                    break;
            }
            // Every status other than 3, including 4 and unknown values, enables the buttons.
            btnClear.Enabled = (status != WRITING);
            btnSave.Enabled = (status != WRITING);
            btnClose.Enabled = (status != WRITING);
        }

        /// <summary>
        /// 1端末分の収録データをテキストに追記する。1レコード1行: 日付と有効CHの値。
        /// </summary>
        public void LogDataTextWrite(BufferData.LogData log, ProgressBar prog)
        {
            CHData[] chs = log.GetChs();
            StringBuilder sb = new StringBuilder();
            // The ID is written as unpadded uppercase hex, for example 255 becomes "FF".
            sb.Append("ID:" + log.ID.ToString("X") + "  収録間隔:" + log.Sampling.Text + "  データ数:" + log.DataNum.ToString() + "\r\n");
            // Bounding by both DataNum and the date count means a DataNum larger than the date
            // list never indexes past its end.
            for (int i = 0; i < log.DataNum && i < log.LogRecordDate.Count; i++)
            {
                sb.Append(Convert.ToDateTime(log.LogRecordDate[i]).ToString("yyyy/MM/dd HH:mm:ss"));
                for (int k = 0; k < chs.Length; k++)
                {
                    // Disabled channels, and channels with fewer samples than this row index, get
                    // no column on this line.
                    if (chs[k].Enabled && chs[k].Data.Count > i)
                    {
                        // Each formatted value is right-aligned to 12 characters; longer strings
                        // are not cut.
                        sb.Append(p_MenuForm.ParametersChange(Convert.ToSingle(chs[k].Data[i]), chs[k].Decimal, chs[k].Unit).PadLeft(12));
                    }
                }
                sb.Append("\r\n");
                // The caller must have set prog.Maximum to at least the number of rows, because
                // ProgressBar.Value throws ArgumentOutOfRangeException above Maximum.
                prog.Value = i + 1;
            }
            // A blank line separates one terminal's block from the next.
            sb.Append("\r\n");
            txtLog.AppendText(sb.ToString());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
            lblStatus.Text = string.Empty;
            proglog.Value = 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Filter = "テキストファイル|*.txt";
            fd.p_CheckFileExists = false;
            // The default name carries the current time, for example 収録データテキスト_20240105093000.
            fd.p_FileName = "収録データテキスト_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string fileName = fd.fnc_strSaveFile(this);
            // An empty name means the dialog was cancelled, so nothing is written.
            if (fileName != string.Empty)
            {
                clsFile file = new clsFile();
                file.FilePath = fileName;
                file.FileWrite(txtLog.Text);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
