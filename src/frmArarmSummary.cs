/*
 * Shows warning history in a read-only grid. On load it reads rows from the log database, the
 * search button swaps the grid source for the search dialog's result, and save writes what the
 * grid displays as CSV. Cell formatting shows transmitter IDs in hexadecimal and channel values as
 * text from the menu form. CsvText reads formatted values, so the saved file matches the screen.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 警報履歴一覧。警報履歴テーブルの最新2000件を表示し、警報履歴検索で絞り込む。
    /// </summary>
    public partial class frmArarmSummary : ctl.ChildForm
    {
        public frmArarmSummary()
        {
            InitializeComponent();
        }

        //***********************************************************************
        // ロード処理
        //***********************************************************************
        private void frmArarmSummary_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            string strError = string.Empty;
            ds.dsLogData.警報履歴DataTable tb;
            using (LogDataDb logDataDb = new LogDataDb())
            {
                logDataDb.InstanceName = m_data.Instance;
                logDataDb.DBTimeOut = m_data.PC.DBTimeOut;
                // ReadWarningHistory reports failure through strError. A non-empty string shows a
                // warning, but the returned table is still bound to the grid.
                tb = logDataDb.ReadWarningHistory(ref strError);
            }
            if (strError != string.Empty)
            {
                MessageBox.Show("警報履歴データがサーバーから取得できませんでした。\r\n" + strError, "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            dgvArarm.DataSource = tb;
        }

        //***********************************************************************
        // 表示変換：送信器IDは16進、測定値は特殊値を記号で表示
        //***********************************************************************
        private void dgvArarm_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null and DBNull cells keep the grid's default formatting.
            if (e.Value == null || e.Value == DBNull.Value)
                return;
            if (e.ColumnIndex == col送信器ID.Index)
            {
                // Example: an ID of 255 is shown as "FF".
                e.Value = Convert.ToInt32(e.Value).ToString("X");
                e.FormattingApplied = true;
            }
            else if ((e.ColumnIndex == colCH1.Index || e.ColumnIndex == colCH2.Index) && p_MenuForm != null)
            {
                // CH1 and CH2 values are converted to float and passed through
                // p_MenuForm.ParametersChange. When p_MenuForm is null, the raw values are shown.
                e.Value = p_MenuForm.ParametersChange(Convert.ToSingle(e.Value), string.Empty);
                e.FormattingApplied = true;
            }
        }

        //***********************************************************************
        // 検索ボタン：警報履歴検索で絞り込んだ結果を表示
        //***********************************************************************
        private void btnSearch_Click(object sender, EventArgs e)
        {
            using (frmArarmSearch frm = new frmArarmSearch())
            {
                frm.p_data = m_data;
                frm.p_MenuForm = p_MenuForm;
                // 既定の期間は当日。検索画面は終了の分を+1して表示するので 23:58 を渡す(表示 23:59)
                frm.StartDate = DateTime.Today;
                frm.EndDate = DateTime.Today.AddDays(1).AddMinutes(-2);
                // Only an OK result replaces the grid source with frm.tbwa; any other result keeps
                // the current list.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    dgvArarm.DataSource = frm.tbwa;
                }
            }
        }

        //***********************************************************************
        // 保存ボタン：表示中の一覧をCSV(Shift_JIS)で保存
        //***********************************************************************
        private void btnSave_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Filter = "CSVファイル|*.csv";
            fd.p_FileName = "警報履歴_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            fd.p_CheckFileExists = false;
            // An empty file name ends the handler without writing anything.
            string fileName = fd.fnc_strSaveFile(this);
            if (fileName == string.Empty)
                return;

            clsFile file = new clsFile();
            file.FilePath = fileName;
            // FileWrite's boolean result chooses between the saved message and the error message.
            if (file.FileWrite(CsvText(dgvArarm)))
                m_msg.MessageShow(Message.Select.SaveOK, "警報履歴");
            else
                m_msg.MessageShowDefault1(this, "ファイルに保存できませんでした。", "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 一覧の見出しと表示中の値をCSVの文字列にする(操作履歴一覧も使う)
        /// </summary>
        internal static string CsvText(DataGridView dgv)
        {
            // Every column in the collection is written in index order, including hidden ones, and
            // the header row uses HeaderText.
            StringBuilder sb = new StringBuilder();
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                sb.Append(c == 0 ? "" : ",").Append(dgv.Columns[c].HeaderText);
            }
            sb.Append("\r\n");
            foreach (DataGridViewRow row in dgv.Rows)
            {
                for (int c = 0; c < dgv.Columns.Count; c++)
                {
                    // FormattedValue passes through CellFormatting and the column formats, so
                    // dates appear as yyyy/MM/dd HH:mm:ss and IDs in hex, as on screen.
                    object val = row.Cells[c].FormattedValue;
                    string s = val == null ? string.Empty : val.ToString();
                    // カンマ・改行・"を含む値は"で囲む
                    if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                        s = "\"" + s.Replace("\"", "\"\"") + "\"";
                    // Example: the value a"b,c is written as "a""b,c". A comma precedes every cell
                    // except the first, so lines have no trailing comma.
                    sb.Append(c == 0 ? "" : ",").Append(s);
                }
                // Each data row ends with CRLF, the same as the header line.
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        //***********************************************************************
        // 閉じるボタン
        //***********************************************************************
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
