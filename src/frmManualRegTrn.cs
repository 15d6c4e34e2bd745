/*
 * Registers a transmitter that is not yet registered under the receiver, then waits for the
 * registered transmitter count to grow before treating the request as done. Load fills the list
 * from p_NoTransmitterNode and marks the matching slots of Flag.IsEnabelNoRegTerminal.
 * btnReg_Click sends the request under the menu form's monitor lock and records the count at that
 * moment in m_regcount. RegEnable is then called with each new count and finishes the request once
 * the count is higher. The form never adds the node to the tree itself.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 送信器手動登録(未登録の送信器を受信器直下に登録する)
    /// 登録はフラグ監視で登録送信器数が増えたことで完了とし、ツリーへの追加はフラグ監視(TreeRegProcess)が行う
    /// </summary>
    public partial class frmManualRegTrn : ctl.ChildForm
    {
        #region プロパティ
        /// <summary>
        /// Index i here lines up with slot i of Flag.IsEnabelNoRegTerminal. A null entry, or an
        /// index past the end of the array, means that slot has no unregistered transmitter.
        /// </summary>
        public ExTreeNode[] p_NoTransmitterNode { get; set; }
        public TotalFlag Flag { get; set; }
        /// <summary>
        /// デバッグ時は未登録リストに無いIDも入力できる
        /// </summary>
        public bool IsDebug { get; set; }
        #endregion

        /// <summary>
        /// 登録要求時の登録送信器数(-1:登録待ちでない)
        /// </summary>
        private int m_regcount = -1;
        /// <summary>
        /// The list row behind the pending request. It stays null when the ID came from the debug
        /// text box, so RegEnable then leaves the list unchanged.
        /// </summary>
        private ExListViewItem m_regitem = null;

        public frmManualRegTrn()
        {
            InitializeComponent();
        }

        private void frmManualRegTrn_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // The free-entry ID box is shown only in debug mode, which lets IDs outside the list
            // be requested.
            lblID.Visible = IsDebug;
            txtID.Visible = IsDebug;
            ExTreeNode[] nodes = p_NoTransmitterNode ?? new ExTreeNode[0];
            // Every flag slot is rewritten here, so any slot without a node is cleared even if it
            // was set before.
            for (int i = 0; i < Flag.IsEnabelNoRegTerminal.Length; i++)
            {
                ExTreeNode node = i < nodes.Length ? nodes[i] : null;
                Flag.IsEnabelNoRegTerminal[i] = node != null;
                if (node == null)
                {
                    continue;
                }
                ExListViewItem item = new ExListViewItem();
                item.TerminalTreeNode = node;
                // The ID is shown in upper-case hex without padding, for example 26 becomes "1A".
                item.Text = node.Transmitter.ID.ToString("X");
                item.SubItems.Add(node.Transmitter.Name);
                lvNoReg.Items.Add(item);
            }
            lblStatus.Text = "未登録送信器 " + Flag.NoRegTerminalCount() + "台";
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            int id;
            m_regitem = null;
            // A selected row takes precedence over the text box, even in debug mode.
            if (lvNoReg.SelectedItems.Count != 0)
            {
                m_regitem = (ExListViewItem)lvNoReg.SelectedItems[0];
                id = m_regitem.TerminalTreeNode.Transmitter.ID;
            }
            else if (!IsDebug || !int.TryParse(txtID.Text, NumberStyles.HexNumber, null, out id))
            {
                // Reached when nothing is selected and either debug mode is off or the text is not
                // valid hex.
                m_msg.MessageShow(Message.Select.TransmitterNoSelect, this.Text);
                return;
            }

            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (!m_com.TransmitterRegWrite(id))
                {
                    p_MenuForm.WatchComError();
                    // This return still runs the finally block, and m_regcount stays -1, so no
                    // completion is waited for.
                    return;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            // The baseline is taken only after a successful write. RegEnable compares later counts
            // against it.
            m_regcount = Flag.TerminalCount;
            btnReg.Enabled = false;
            lblStatus.Text = "登録中";
            // フラグ監視ですぐに登録送信器数を確認させる
            p_MenuForm.m_isFlagCheck = true;
        }

        /// <summary>
        /// フラグ監視(UIスレッド)から登録送信器数を受け取り、登録要求時より増えたら登録完了とする
        /// </summary>
        public void RegEnable(int terminalCount)
        {
            // With a baseline of 3, a callback with 3 is ignored and a callback with 4 completes
            // the request. -1 means no request is pending.
            if (m_regcount < 0 || terminalCount <= m_regcount)
            {
                return;
            }
            // Cleared first so that any further count updates are ignored until the next request.
            m_regcount = -1;
            if (m_regitem != null)
            {
                lvNoReg.Items.Remove(m_regitem);
                // The node is matched by reference, and the flag slot with the same index is
                // cleared.
                for (int i = 0; i < p_NoTransmitterNode.Length; i++)
                {
                    if (p_NoTransmitterNode[i] == m_regitem.TerminalTreeNode)
                    {
                        Flag.IsEnabelNoRegTerminal[i] = false;
                    }
                }
                m_regitem = null;
            }
            txtID.Text = string.Empty;
            lblStatus.Text = "登録完了 (未登録送信器 " + Flag.NoRegTerminalCount() + "台)";
            btnReg.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
