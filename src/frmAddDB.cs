/*
 * Inserts the number of operation-history rows entered in txtCount into the log database, one call
 * per row, while a progress bar tracks them. Both buttons stay disabled until the loop ends, and a
 * failed insert stops the loop early.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 履歴一括追加 (負荷・容量試験用に操作履歴を指定件数追加する)
    /// </summary>
    public partial class frmAddDB : ctl.ChildForm
    {
        public frmAddDB()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int count = txtCount.nValue;
            int added = 0;
            btnAdd.Enabled = false;
            btnClose.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            progAdd.Minimum = 0;
            // The maximum equals the requested count, and Value rises only after each successful
            // insert, so it never exceeds the maximum.
            progAdd.Maximum = count;
            progAdd.Value = 0;
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_data.Instance;
                db.DBTimeOut = m_data.PC.DBTimeOut;
                for (int i = 0; i < count; i++)
                {
                    // The last argument tags each row with its position, e.g. "3/1000". A false
                    // return ends the loop, so the status line counts only the rows actually
                    // added.
                    if (db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "デバッグ", "履歴一括追加",
                        string.Empty, (i + 1).ToString() + "/" + count.ToString()) == false)
                    {
                        break;
                    }
                    added++;
                    progAdd.Value = added;
                }
            }
            this.Cursor = Cursors.Default;
            lblStatus.Text = added.ToString() + " 件追加しました";
            btnAdd.Enabled = true;
            btnClose.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
