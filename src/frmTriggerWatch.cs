/*
 * Shows a read-only grid of flag states for each transmitter, plus a scrolling log of trigger
 * text. FlagWatch rebuilds the whole grid from m_data.Terminals each time it is called.
 * WriteTrigger may be called from another thread, so it hands its append to the UI thread. The
 * Clear button empties only the log and leaves the grid unchanged.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 通信トリガ監視 (ComMD.p_frmTrigger)
    /// </summary>
    public partial class frmTriggerWatch : ctl.ChildForm
    {
        public frmTriggerWatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 送信器毎のフラグ状態を表示する (frmMenu.DebugFlagCheck が p_data 更新後に呼ぶ)
        /// </summary>
        public void FlagWatch()
        {
            ExTreeNode[] terminals = m_data.Terminals;
            // Setting RowCount first gives exactly one row per terminal, so rows left from a
            // longer earlier list disappear and an empty list leaves an empty grid.
            dgvFlag.RowCount = terminals.Length;
            for (int i = 0; i < terminals.Length; i++)
            {
                TotalFlag f = terminals[i].Transmitter.TotalFlag;
                // The No column is one-based, and the ID is shown in uppercase hex, so ID 26
                // appears as 1A.
                dgvFlag.Rows[i].SetValues(i + 1, terminals[i].Transmitter.ID.ToString("X"), terminals[i].Transmitter.Name,
                    Mark(f.IsMonitor), Mark(f.IsMonitorTimeout), Mark(f.IsLogCollect), Mark(f.IsLogTimeout),
                    Mark(f.IsWarningUpdate), Mark(f.IsUnusualEquipment));
            }
        }

        private static string Mark(bool flag)
        {
            return flag ? "○" : "-";
        }

        /// <summary>
        /// ComMD がトリガ送信 (時刻・改行付き) を書き込む。通信スレッドからも呼ばれるため UI スレッドへ BeginInvoke する。
        /// </summary>
        public void WriteTrigger(string text)
        {
            // When the form has no handle yet or is already disposed, the text is dropped, because
            // BeginInvoke needs a live window handle.
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            try
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    txtTrigger.AppendText(text);
                }));
            }
            catch (InvalidOperationException)
            {
                // 閉じている途中でハンドルが破棄された
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtTrigger.Clear();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
