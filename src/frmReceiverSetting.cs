/*
 * Edits the settings of the first registered receiver and writes them to the device. Load clones
 * that receiver into m_receiver, shows its hex ID and stored name, and sets each combo box to its
 * first item. Shown and the read button read the device into m_receiver and fill the controls
 * through SetControl. OK builds a clone from the controls, including the polling order from the
 * grid, writes it, reads it back and only then adopts it. It then saves the name to PC.TbRcv and
 * the database. Every device call sits between p_MenuForm.ThreadingMonitorEnter and
 * ThreadingMonitorExit.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 受信器設定(受信器名称、モニタリング周期・ポーリング順、接点・キーロック等を受信器へ書込・読込)
    /// </summary>
    public partial class frmReceiverSetting : ctl.ChildForm
    {
        /// <summary>
        /// Used as the monitor value when the period combo is empty, and exempts Point1 from the
        /// duplicate check in btnOk_Click.
        /// </summary>
        private const string NOSETTING = "設定無し";

        #region プロパティ
        public TotalFlag TotalFlag { get; set; }
        public PCData PC { get; set; }

        /// <summary>
        /// Last settings confirmed by a device read. It stays a new ReceiverData when m_data has no
        /// receivers.
        /// </summary>
        private ReceiverData m_receiver = new ReceiverData();
        /// <summary>
        /// 受信器へ書き込んだ後に読み込んだ受信器設定(IDは変わらない)
        /// </summary>
        public ReceiverData WriteReadReceiver
        {
            get { return m_receiver; }
        }
        #endregion

        public frmReceiverSetting()
        {
            InitializeComponent();
        }

        #region Load・Shown
        private void frmReceiverSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // Only the first receiver is edited; with none, the ID shown is that of a new
            // ReceiverData.
            if (m_data.Receivers.Length != 0)
            {
                m_receiver = m_data.Receivers[0].Receiver.Clone();
            }
            lblID.Text = m_receiver.ID.ToString("X");
            ds.dsLogData.受信器設定Row row = ReceiverRow();
            // The DBNull check comes first because reading a null column through the typed
            // property throws StrongTypingException.
            if (row != null && row["受信器名称"] != DBNull.Value)
            {
                txtName.Text = row.受信器名称;
            }
            // These are defaults; SetControl replaces them only when the device value appears in
            // the list.
            cmbPoint1.SelectedIndex = 0;
            cmbPoint2.SelectedIndex = 0;
            cmbPointAction.SelectedIndex = 0;
            cmbPolarity.SelectedIndex = 0;
        }

        /// <summary>
        /// ucMonitorのLoadで周期の選択肢が作り直されるので、表示後に受信器から読み込んで設定する
        /// </summary>
        private void frmReceiverSetting_Shown(object sender, EventArgs e)
        {
            // Lets pending window messages, such as painting the form just shown, run before the
            // blocking device read.
            Application.DoEvents();
            if (ReceiverRead(m_receiver))
            {
                SetControl();
            }
        }
        #endregion

        #region イベント
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (ReceiverRead(m_receiver))
            {
                SetControl();
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveRow(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveRow(1);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both points may be NOSETTING, but two real points must differ; for example, choosing
            // the same point in both combos stops here with a message.
            if (cmbPoint1.Text != NOSETTING && cmbPoint1.Text == cmbPoint2.Text)
            {
                m_msg.MessageShow(Message.Select.ReceiverPont);
                return;
            }
            // Edits go into a clone, so m_receiver keeps the confirmed settings if the write or
            // read-back fails.
            ReceiverData r = m_receiver.Clone();
            string monitor = ucMonitor1.cmbMonitorValue.Text;
            r.Monitor = monitor == string.Empty ? NOSETTING : monitor;
            // The unit is taken from the text's suffix, for example "10min" gives "min"; text with
            // none of the three suffixes, including empty text, gives an empty unit.
            r.MonitorUnit = monitor.EndsWith("sec") ? "sec" : monitor.EndsWith("min") ? "min" : monitor.EndsWith("hour") ? "hour" : string.Empty;
            r.Point1 = cmbPoint1.Text;
            r.Point2 = cmbPoint2.Text;
            r.PointAction = cmbPointAction.Text;
            r.KeyLock = chkKeyLock.Checked ? "ON" : "OFF";
            r.Polarity = cmbPolarity.Text;
            DataGridView dgv = ucMonitor1.dgvPoling;
            // Column 0 holds the transmitter ID that SetControl put there, so the row order after
            // MoveRow becomes the polling order.
            r.Polling = new int[dgv.Rows.Count];
            for (int i = 0; i < r.Polling.Length; i++)
            {
                r.Polling[i] = Convert.ToInt32(dgv.Rows[i].Cells[0].Value);
            }

            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (!m_com.ReceiverSettingWrite(r))
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            finally
            {
                // In finally, so Exit runs on the early return and on exceptions too.
                p_MenuForm.ThreadingMonitorExit();
            }
            // Reads the device back into r so that r holds what the receiver actually stored. If
            // the read fails, the write stays on the device but the form stays open.
            if (!ReceiverRead(r))
            {
                return;
            }
            m_receiver = r;

            // 受信器名称の保存
            ds.dsLogData.受信器設定Row row = ReceiverRow();
            if (row == null)
            {
                // A receiver with no stored row gets a new one keyed by its ID.
                row = PC.TbRcv.New受信器設定Row();
                row.受信器ID = r.ID;
                PC.TbRcv.Add受信器設定Row(row);
            }
            row.受信器名称 = txtName.Text.Trim();
            r.Name = row.受信器名称;
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_data.Instance;
                db.DBTimeOut = PC.DBTimeOut;
                // Writes the whole receiver table back, then records the write in the operation
                // history.
                db.UpdateReciverData(PC.TbRcv);
                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "受信器設定", "受信器設定の書込",
                    string.Empty, "受信器ID：" + r.ID.ToString("X") + "　受信器名称：" + r.Name + "　モニタリング周期：" + r.Monitor);
            }
            m_msg.MessageShow(Message.Select.ReceiverSetting);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region メソッド
        private ds.dsLogData.受信器設定Row ReceiverRow()
        {
            // The filter compares the decimal ID, while the label shows hex; for example, ID 26 is
            // looked up as '26' but shown as 1A. Returns the first match or null.
            ds.dsLogData.受信器設定Row[] rows = (ds.dsLogData.受信器設定Row[])PC.TbRcv.Select("受信器ID = '" + m_receiver.ID.ToString() + "'");
            return rows.Length != 0 ? rows[0] : null;
        }

        /// <summary>
        /// Fills r in place. It returns false after WatchComError reports a failure, so callers
        /// refresh the screen only on true.
        /// </summary>
        private bool ReceiverRead(ReceiverData r)
        {
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (!m_com.ReceiverSettingRead(r))
                {
                    p_MenuForm.WatchComError();
                    return false;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            return true;
        }

        /// <summary>
        /// 受信器設定を画面へ。ポーリング順は受信器の順、無ければ登録送信器の順
        /// </summary>
        private void SetControl()
        {
            ucMonitor1.p_Version = m_com.Version;
            ucMonitor1.ChangeMonitor(TotalFlag.TerminalCount);
            DataGridView dgv = ucMonitor1.dgvPoling;
            // The grid is rebuilt on every read, so the old rows are cleared first.
            dgv.Rows.Clear();
            // 行の高さが文字より低いと送信器名が描画されないため
            dgv.RowTemplate.Height = 30;
            int[] ids = m_receiver.Polling;
            // When the receiver returns no polling order, the registered transmitters are listed
            // in m_data.Terminals order.
            if (ids.Length == 0)
            {
                ids = new int[m_data.Terminals.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    ids[i] = m_data.Terminals[i].Transmitter.ID;
                }
            }
            for (int i = 0; i < ids.Length; i++)
            {
                string name = string.Empty;
                // The name stays empty when there is no row or its name is DBNull.
                ds.dsLogData.送信器設定Row[] rows = (ds.dsLogData.送信器設定Row[])PC.TbTrn.Select("送信器ID = '" + ids[i].ToString() + "'");
                if (rows.Length != 0 && rows[0]["送信器名称"] != DBNull.Value)
                {
                    name = rows[0].送信器名称;
                }
                // Cells are the ID, the one-based position, the hex ID with the name, and 0.
                // MoveRow later recomputes the last cell as MonitorValue × position.
                dgv.Rows.Add(ids[i], i + 1, ids[i].ToString("X") + " " + name, 0);
            }
            ComboBox cmb = ucMonitor1.cmbMonitorValue;
            // If the device value is not in the list, IndexOf gives -1 and the first item is
            // selected.
            cmb.SelectedIndex = Math.Max(0, cmb.Items.IndexOf(m_receiver.Monitor));
            SelectText(cmbPoint1, m_receiver.Point1);
            SelectText(cmbPoint2, m_receiver.Point2);
            SelectText(cmbPointAction, m_receiver.PointAction);
            SelectText(cmbPolarity, m_receiver.Polarity);
            chkKeyLock.Checked = m_receiver.KeyLock == "ON";
        }

        /// <summary>
        /// Leaves the current selection unchanged when the text is not among the items.
        /// </summary>
        private static void SelectText(ComboBox cmb, string text)
        {
            int idx = cmb.Items.IndexOf(text);
            if (idx >= 0)
            {
                cmb.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// ポーリング順の入替
        /// </summary>
        private void MoveRow(int step)
        {
            DataGridView dgv = ucMonitor1.dgvPoling;
            if (dgv.CurrentRow == null)
            {
                return;
            }
            int idx = dgv.CurrentRow.Index;
            // A step of -1 moves the row up and 1 moves it down; a move past either end does
            // nothing.
            int to = idx + step;
            if (to < 0 || to >= dgv.Rows.Count)
            {
                return;
            }
            DataGridViewRow row = dgv.Rows[idx];
            // Removing and inserting the same row object moves its cells unchanged.
            dgv.Rows.RemoveAt(idx);
            dgv.Rows.Insert(to, row);
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Cells[1].Value = i + 1;
                // For example, with MonitorValue 10 the third row gets 30.
                dgv.Rows[i].Cells[3].Value = ucMonitor1.MonitorValue * (i + 1);
            }
            // Keeps the moved row current, so repeated clicks keep moving the same row.
            dgv.CurrentCell = dgv.Rows[to].Cells[1];
        }
        #endregion
    }
}
