/*
 * Shows operation-history rows from the server in the dgvOp grid when the form loads, swaps in a
 * narrower result set when the search dialog returns OK, and writes whatever the grid currently
 * shows to a user-chosen CSV file. Load and search both replace dgvOp.DataSource, and save reads
 * the grid, so a saved file always matches the last table shown.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 操作履歴一覧。操作履歴テーブルの最新2000件を表示し、操作履歴検索で期間を絞り込む。
    /// </summary>
    public partial class frmOpSummary : ctl.ChildForm
    {
        public frmOpSummary()
        {
            InitializeComponent();
        }

        //***********************************************************************
        // ロード処理
        //***********************************************************************
        private void frmOpSummary_Load(object sender, EventArgs e)
        {
            // Set before anything else, so that later m_msg messages from this form are owned by
            // it.
            m_msg.p_Ownerform = this;

            string errMsg = string.Empty;
            ds.dsLogData.操作履歴DataTable tb;
            // The using block disposes the database object as soon as the read returns, before any
            // message box opens.
            using (LogDataDb dbLog = new LogDataDb())
            {
                dbLog.InstanceName = m_data.Instance;
                dbLog.DBTimeOut = m_data.PC.DBTimeOut;
                tb = dbLog.ReadOpHistory(ref errMsg);
            }
            // A non-empty errMsg means the read failed, but the grid is still bound to whatever tb
            // holds.
            if (errMsg != string.Empty)
            {
                MessageBox.Show("操作履歴データがサーバーから取得できませんでした。" + "\r\n" + errMsg, "操作履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            dgvOp.DataSource = tb;
        }

        //***********************************************************************
        // 検索ボタン：操作履歴検索で絞り込んだ結果を表示
        //***********************************************************************
        private void btnSearch_Click(object sender, EventArgs e)
        {
            using (frmOpSearch frm = new frmOpSearch())
            {
                frm.p_data = m_data;
                frm.p_MenuForm = p_MenuForm;
                // 既定の期間は当日。検索画面は終了の分を+1して表示するので 23:58 を渡す(表示 23:59)
                frm.StartDate = DateTime.Today;
                // Worked value: today 00:00 plus one day is tomorrow 00:00, and minus two minutes
                // gives today 23:58.
                frm.EndDate = DateTime.Today.AddDays(1).AddMinutes(-2);
                // On Cancel the grid keeps its current table.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    dgvOp.DataSource = frm.tbOp;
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
            fd.p_FileName = "操作履歴_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            fd.p_CheckFileExists = false;
            string fileName = fd.fnc_strSaveFile(this);
            // An empty name means the dialog was cancelled, so no file is written.
            if (fileName == string.Empty)
                return;

            clsFile file = new clsFile();
            file.FilePath = fileName;
            // The text is built from the grid, so it follows whichever table is bound now.
            if (file.FileWrite(frmArarmSummary.CsvText(dgvOp)))
                m_msg.MessageShow(Message.Select.SUMMARYSAVEOK);
            else
                m_msg.MessageShowDefault1(this, "ファイルに保存できませんでした。", "操作履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
