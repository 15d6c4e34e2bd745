/*
 * Lets the user tick transmitters in a grid and collects their recorded log data through the menu
 * form's LogDataReadStart on a background thread. btnStart_Click builds the selection, resets each
 * node's log counters and the menu's progress total, locks the controls and sets the menu's
 * manual-collection flag before it starts the thread. The thread's finally block clears that flag
 * and unlocks the controls. During the run the menu calls ComStatus, UpdateStatus and
 * ControlEnable from the worker thread, and each one sends its UI work through InvokeUI. Grid row
 * i always stands for m_data.Terminals[i], so selection, status and colouring all index by that
 * position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 収録データ収集(経路ログ読み込みフォーム)。選んだ送信器の収録データを frmMenu.LogDataReadStart で収集する。
    /// ComStatus・UpdateStatus・ControlEnable は収集スレッドから呼ばれるので、自分で UI スレッドへ渡す。
    /// </summary>
    public partial class frmDataRead : ctl.ChildForm
    {
        /// <summary>
        /// Set from outside; UpdateStatus only checks that it is non-null and visible before asking
        /// the menu to write out the finished transmitter's log.
        /// </summary>
        private frmLogDataText m_frmlogdatatext;

        /// <summary>
        /// 収録データテキスト画面(表示中なら収集を終えた送信器のログを出力する)
        /// </summary>
        public frmLogDataText p_frmlogdatatext
        {
            get { return m_frmlogdatatext; }
            set { m_frmlogdatatext = value; }
        }

        public frmDataRead()
        {
            InitializeComponent();
        }

        //***********************************************************************
        // ロード処理
        //***********************************************************************
        private void frmDataRead_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            // The start controls are seeded from m_data.LogStartDate, which btnStart_Click
            // overwrites on every dated run, so the form reopens with the previous start.
            dtStart.Value = m_data.LogStartDate;
            // Hour and minute go into the combo boxes as two-digit text, e.g. 9:05 becomes "09"
            // and "05"; btnStart_Click rebuilds the time from this text.
            ucStartTime.cmbHour.Text = m_data.LogStartDate.Hour.ToString("00");
            ucStartTime.cmbMin.Text = m_data.LogStartDate.Minute.ToString("00");

            // true forces the grid to be rebuilt from m_data.Terminals instead of being updated in
            // place.
            UpdateDataGridView(true);
            // Starts idle: selection editable, Start and Close enabled, Cancel disabled.
            ControlEnable(true);
        }

        private void rdoDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date and time controls are used only for a dated collection, so they are greyed
            // out under any other choice.
            dtStart.Enabled = rdoDate.Checked;
            ucStartTime.Enabled = rdoDate.Checked;
        }

        private void dgvDataRead_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックを1回クリックで反転できるようにCommitします。
            if (dgvDataRead.IsCurrentCellDirty)
            {
                // Without this commit the checkbox value stays in edit state until focus leaves
                // the cell, so Start could read the old tick.
                dgvDataRead.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //***********************************************************************
        // 収集開始ボタン
        //***********************************************************************
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Manual and automatic collection never run together; the start is refused while the
            // menu reports an automatic run.
            if (p_MenuForm.p_IsAutoLogCollected)
            {
                m_msg.MessageShowDefault1(this, "収録データ自動収集中です。\r\n自動収集の終了後に収集して下さい。", "収録データ収集", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<ExTreeNode> list = new List<ExTreeNode>();
            // The double bound keeps row i and Terminals[i] paired even if the grid and the
            // terminal array differ in length.
            for (int i = 0; i < dgvDataRead.Rows.Count && i < m_data.Terminals.Length; i++)
            {
                // Convert.ToBoolean turns a never-touched (null) cell into false, so only ticked
                // rows are taken.
                if (Convert.ToBoolean(dgvDataRead.Rows[i].Cells[colSelect.Index].Value))
                {
                    list.Add(m_data.Terminals[i]);
                }
            }
            if (list.Count == 0)
            {
                m_msg.MessageShow(Message.Select.TransmitterNoSelect, "収録データ収集");
                return;
            }

            // 開始日時(全データの場合は受信器のバッファを先頭から読む)
            DateTime startdate = new DateTime();
            if (rdoDate.Checked)
            {
                // Builds the date from the picker and the time from the combo texts, e.g. hour
                // "14" and minute "30" give a time of 14:30:00 on the chosen day.
                startdate = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");
                // Stored so the next load of this form shows this start.
                m_data.LogStartDate = startdate;
            }

            // 自動収集(LogDataAutoRead)と同じ初期化：1台16000件を上限に進捗の総数を決める
            p_MenuForm.LogTotalCount = 0;
            foreach (ExTreeNode nod in list)
            {
                nod.LogData.TotalNum = 16000;
                // Is00Data is true exactly when the all-data option is chosen.
                nod.LogData.Is00Data = rdoAll.Checked;
                // Trigger, end flag and step are reset so nothing from an earlier run carries over
                // into this one.
                nod.Transmitter.TotalFlag.IsLogTrigger = false;
                nod.Transmitter.TotalFlag.IsLogEnd = false;
                nod.Transmitter.TotalFlag.LogStep = 0;
                p_MenuForm.LogTotalCount += 16000;
            }
            // The status column and the history box are cleared, so only this run's results show.
            foreach (DataGridViewRow row in dgvDataRead.Rows)
            {
                row.Cells[colStatus.Index].Value = string.Empty;
            }
            txtStatus.Clear();

            // Controls are locked and the menu flag is set before the thread starts, so
            // FormClosing already refuses user closes for the whole run.
            ControlEnable(false);
            p_MenuForm.p_IsManualLogCollected = true;
            p_MenuForm.ImportExportMenuDisable();

            // The selection and the menu reference are copied into locals that the lambda
            // captures; the thread does not read the grid for its inputs.
            ExTreeNode[] terminals = list.ToArray();
            frmMenu menu = p_MenuForm;
            // LogDataReadStart は収集が終わるまで戻らないので別スレッドで呼ぶ
            Thread th = new Thread(() =>
            {
                try
                {
                    // this is passed so the menu can call ComStatus, UpdateStatus and
                    // ControlEnable back during the run.
                    menu.LogDataReadStart(terminals, startdate, progLog, lblStatus, this);
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged; the finally block still restores the menu and
                    // the form.
                    m_debug.DebugLog(ex);
                }
                finally
                {
                    // The flag is cleared first, then the menu's import/export items are
                    // re-enabled on the menu's own thread by BeginInvoke, and ControlEnable
                    // marshals itself through InvokeUI.
                    menu.p_IsManualLogCollected = false;
                    menu.BeginInvoke((MethodInvoker)menu.ImportExportMenuEnable);
                    ControlEnable(true);
                }
            });
            // A background thread does not keep the process alive if the application exits during
            // a collection.
            th.IsBackground = true;
            th.Start();
        }

        //***********************************************************************
        // キャンセルボタン：収集中止(LogDataReadStart が中止を記録する)
        //***********************************************************************
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only raises the menu's p_IsLogCancel flag, which the running LogDataReadStart
            // acts on; the form is re-enabled by ControlEnable(true) in the thread's finally
            // block, and disabling the button blocks repeated presses meanwhile.
            btnCancel.Enabled = false;
            p_MenuForm.p_IsLogCancel = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmDataRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 収集中は利用者が閉じられない
            if (e.CloseReason == CloseReason.UserClosing && p_MenuForm.p_IsManualLogCollected)
            {
                // Only user closes are blocked during collection; closes for other reasons, such
                // as application shutdown, still go through.
                e.Cancel = true;
            }
        }

        private void frmDataRead_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for every close that FormClosing has allowed.
            p_MenuForm.DataReadMenuEnable();
        }

        /// <summary>
        /// UI スレッドで実行する(収集スレッドからは BeginInvoke で渡す)
        /// </summary>
        private void InvokeUI(MethodInvoker method)
        {
            // From the collection thread the work is queued with BeginInvoke and this returns at
            // once, so the worker never waits on the UI. When the form has no handle or is
            // disposed the call is dropped, since BeginInvoke cannot run there.
            if (this.InvokeRequired)
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(method);
                }
            }
            else
            {
                // On the UI thread the delegate runs at once.
                method();
            }
        }

        /// <summary>
        /// 収集の経過を表示する
        /// </summary>
        /// <param name="status">1:収集中 2:収集完了 3:欠損 4:失敗 5:保存中 6:収集完了 10:タイムアウト 11:キャンセル</param>
        public void ComStatus(int status)
        {
            // Same as the two-argument overload with no transmitter text.
            ComStatus(status, string.Empty);
        }

        /// <summary>
        /// 収集の経過を表示する(送信器ごとの結果は text に "ID:xx\r\n")
        /// </summary>
        public void ComStatus(int status, string text)
        {
            string msg;
            // Codes 2 and 6 both show 収集完了; any code outside the list shows an empty label.
            switch (status)
            {
                case 1: msg = "収集中"; break;
                case 2: msg = "収集完了"; break;
                case 3: msg = "欠損"; break;
                case 4: msg = "失敗"; break;
                case 5: msg = "保存中"; break;
                case 6: msg = "収集完了"; break;
                case 10: msg = "タイムアウト"; break;
                case 11: msg = "キャンセル"; break;
                default: msg = string.Empty; break;
            }
            // msg and status are captured by the delegate, which may run later on the UI thread.
            InvokeUI(delegate
            {
                lblStatus.Text = msg;
                // 収集中(1)は送信器ごとに繰り返し来るので、履歴には残さない
                if (status != 1)
                {
                    // Each history line is time, text with its line breaks flattened, then status,
                    // e.g. status 4 with text "ID:1A\r\n" gives "12:00:05 ID:1A 失敗".
                    txtStatus.AppendText(DateTime.Now.ToString("HH:mm:ss ") + text.Replace("\r\n", " ") + msg + "\r\n");
                }
            });
        }

        /// <summary>
        /// 送信器ごとの収集結果を一覧に表示する
        /// </summary>
        /// <param name="row">一覧の行(TerminalNo - 1)</param>
        /// <param name="terminal">収集を終えた送信器</param>
        public void UpdateStatus(int row, ExTreeNode terminal)
        {
            // The log text form is fed only when it is open and visible; this call runs on the
            // calling thread, before the marshalled grid update.
            if (m_frmlogdatatext != null && m_frmlogdatatext.Visible)
            {
                p_MenuForm.DebugLogData(terminal);
            }

            string text;
            // Statuses other than success, deficit and failure leave the cell blank.
            switch (terminal.LogData.LogStatus)
            {
                case BufferData.LogData.LogStatusIndex.Success: text = "成功"; break;
                case BufferData.LogData.LogStatusIndex.Deficit: text = "欠損"; break;
                case BufferData.LogData.LogStatusIndex.Failure: text = "失敗"; break;
                default: text = string.Empty; break;
            }
            InvokeUI(delegate
            {
                // The index is checked on the UI thread when the delegate runs, so a row the grid
                // no longer has is skipped instead of throwing.
                if (row >= 0 && row < dgvDataRead.Rows.Count)
                {
                    dgvDataRead.Rows[row].Cells[colStatus.Index].Value = text;
                }
            });
        }

        /// <summary>
        /// 収集中の操作を禁止・許可する
        /// </summary>
        public void ControlEnable(bool enable)
        {
            InvokeUI(delegate
            {
                // Cancel always has the opposite state to the rest: enable=false locks selection,
                // start options, Start, Close and the title-bar buttons, and enables Cancel.
                colSelect.ReadOnly = !enable;
                gpStart.Enabled = enable;
                btnStart.Enabled = enable;
                btnClose.Enabled = enable;
                btnCancel.Enabled = !enable;
                this.ControlBox = enable;
            });
        }

        /// <summary>
        /// 送信器一覧を更新する(isterminalcount:送信器の構成が変わった場合は作り直す)
        /// </summary>
        public void UpdateDataGridView(bool isterminalcount)
        {
            ExTreeNode[] terminals = m_data.Terminals;
            // The grid is rebuilt when asked or when the terminal count no longer matches the
            // rows; otherwise only ID and name are refreshed, which keeps ticks and status text.
            if (isterminalcount || dgvDataRead.Rows.Count != terminals.Length)
            {
                dgvDataRead.Rows.Clear();
                for (int i = 0; i < terminals.Length; i++)
                {
                    // Columns are tick (off), number from 1, ID in hex, name and empty status,
                    // e.g. index 0 with ID 26 gives "1" and "1A".
                    dgvDataRead.Rows.Add(false, (i + 1).ToString(), terminals[i].Transmitter.ID.ToString("X"),
                        terminals[i].Transmitter.Name, string.Empty);
                }
            }
            else
            {
                for (int i = 0; i < terminals.Length; i++)
                {
                    dgvDataRead.Rows[i].Cells[colID.Index].Value = terminals[i].Transmitter.ID.ToString("X");
                    dgvDataRead.Rows[i].Cells[colName.Index].Value = terminals[i].Transmitter.Name;
                }
            }
            // Row colours are refreshed after either path.
            UpdateDateFlag();
        }

        /// <summary>
        /// 受信器が収録データを送信中の送信器に色を付ける(監視のフラグ読み込みごと)
        /// </summary>
        public void UpdateDateFlag()
        {
            ExTreeNode[] terminals = m_data.Terminals;
            // Rows beyond either the grid or the terminal array are skipped.
            for (int i = 0; i < dgvDataRead.Rows.Count && i < terminals.Length; i++)
            {
                // Yellow marks a transmitter whose IsLogCollect flag is set; all others are white.
                dgvDataRead.Rows[i].DefaultCellStyle.BackColor =
                    terminals[i].Transmitter.TotalFlag.IsLogCollect ? Color.Yellow : Color.White;
            }
        }
    }
}
