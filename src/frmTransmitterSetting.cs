/*
 * Edits one transmitter's settings in a dialog. Load fills the group and sampling lists and shows
 * the tree node's transmitter, with any saved name and group on top. Shown then reads the live
 * settings from the device into m_read. A write clones m_read, applies the sampling interval and
 * both channel tabs through GetCh, and sends the clone. SettingWait then polls the transmitter's
 * flags until its set-collect flag goes up and back down. Only after that succeeds are the values
 * copied onto ReadNod's transmitter and stored by SaveData. Every device call is wrapped in
 * p_MenuForm.ThreadingMonitorEnter/Exit.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 送信器設定(名称・グループ・単位・収録間隔・CH毎の警報値とスケーリング)
    /// 受信器経由で送信器から読込・送信器へ書込し、送信器設定/スケーリング設定/送信器単位一覧に保存する
    /// </summary>
    public partial class frmTransmitterSetting : ctl.ChildForm
    {
        /// <summary>
        /// Sampling choices in seconds. SamplingText shows multiples of 60 as minutes, so 120
        /// becomes "2min" and 30 stays "30sec". btnWrite_Click parses that text back into seconds,
        /// so each combo item lines up with this array unless SetControl has appended an extra
        /// value.
        /// </summary>
        private static readonly int[] SAMPLING = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600 };

        #region プロパティ
        /// <summary>
        /// The tree node whose transmitter is shown and read, and which is updated in place after a
        /// successful write. Its TerminalNo addresses the device.
        /// </summary>
        public ExTreeNode ReadNod { get; set; }
        public PCData PC { get; set; }
        public UserData User { get; set; }
        public GroupData Group { get; set; }
        /// <summary>
        /// Read only by SettingWait. Values 1 to 7 add to the wait budget; any other value leaves
        /// only the base 5 seconds.
        /// </summary>
        public int TerminalLevel { get; set; }
        public TotalFlag TotalFlag { get; set; }
        /// <summary>
        /// trueの場合、確認なしで閉じる
        /// </summary>
        public bool IsCloseForm { get; set; }
        /// <summary>
        /// falseの場合、閉じた後のフラグ再取得(ツリー更新)をしない
        /// </summary>
        public bool p_isTreeupdate { get; set; } = true;
        #endregion

        /// <summary>
        /// 送信器から読み込んだ設定(書込はこれを元にする)
        /// </summary>
        private ExTreeNode m_read = null;
        /// <summary>
        /// Set by FormClosing to stop the SettingWait loop. SettingWait clears it when it starts.
        /// </summary>
        private bool m_cancel = false;

        public frmTransmitterSetting()
        {
            InitializeComponent();
        }

        #region Load・Shown・Closing
        /// <summary>
        /// Blank group names 1 to 6 are replaced by "グループ" plus the number. A saved 送信器設定 row
        /// overrides the name and group. SetControl shows the tree node's values until the device
        /// read in Shown replaces them.
        /// </summary>
        private void frmTransmitterSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            TransmitterData t = ReadNod.Transmitter;
            lblID.Text = t.ID.ToString("X");
            for (int i = 1; i <= 6; i++)
            {
                string name = Group.GetGroupName(i);
                cmbGroup.Items.Add(string.IsNullOrEmpty(name) ? "グループ" + i : name);
            }
            foreach (int sec in SAMPLING)
            {
                cmbSampling.Items.Add(SamplingText(sec));
            }
            txtName.Text = t.Name;
            int group = t.GroupNo;
            ds.dsLogData.送信器設定Row row = TransmitterRow();
            if (row != null)
            {
                if (row["送信器名称"] != DBNull.Value) txtName.Text = row.送信器名称;
                group = row.グループ番号;
            }
            // Group numbers start at 1 and combo indexes at 0, so group 3 selects index 2. A group
            // of 0 or 7 falls back to index 0.
            cmbGroup.SelectedIndex = (group >= 1 && group <= 6) ? group - 1 : 0;

            // ユーザーレベル1～3は参照のみ
            if (User.Auth == "ユーザーレベル3" || User.Auth == "ユーザーレベル2" || User.Auth == "ユーザーレベル1")
            {
                // These levels can only view. ControlEnable repeats the same check, so Write stays
                // off after every read.
                txtName.Enabled = cmbGroup.Enabled = cmbSampling.Enabled = false;
                tabCH1.Enabled = tabCH2.Enabled = false;
                btnWrite.Enabled = false;
            }
            SetControl(t);
        }

        /// <summary>
        /// The read runs after the form is visible. DoEvents lets the form paint first, because
        /// SettingRead blocks the UI thread.
        /// </summary>
        private void frmTransmitterSetting_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            SettingRead();
        }

        private void frmTransmitterSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 書込完了待ちを止める
            m_cancel = true;
            if (p_isTreeupdate)
            {
                p_MenuForm.m_isFlagCheck = true;
            }
        }
        #endregion

        #region イベント
        private void btnRead_Click(object sender, EventArgs e)
        {
            SettingRead();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // A write is built from the settings last read from the device, so nothing is written
            // until a read has succeeded.
            if (m_read == null)
            {
                return;
            }
            if (m_msg.MessageShow(Message.Select.TransmitterSetting) != DialogResult.Yes)
            {
                return;
            }
            string text = cmbSampling.Text;
            // Turns the combo text back into seconds: "5min" gives 5 * 60 = 300, and "30sec" gives
            // 30. If the interval differs from the one read, a second confirmation is required.
            int sampling = text.EndsWith("min") ? Convert.ToInt32(text.Replace("min", "")) * 60 : Convert.ToInt32(text.Replace("sec", ""));
            if (sampling != m_read.Transmitter.Sampling.TotalSec &&
                m_msg.MessageShow(Message.Select.ChangeSampling) != DialogResult.Yes)
            {
                return;
            }

            // Works on a clone of m_read, so a failed or cancelled write leaves m_read and the
            // tree node unchanged.
            ExTreeNode node = new ExTreeNode();
            node.Transmitter = m_read.Transmitter.Clone();
            TransmitterData t = node.Transmitter;
            t.Sampling.TotalSec = sampling;
            t.Sampling.Text = SamplingText(sampling);
            CHData[] chs = t.GetChs();
            GetCh(ucCH1, txtUnit1, numDecimal1, chs[0]);
            GetCh(ucCH2, txtUnit2, numDecimal2, chs[1]);

            // ControlEnable(false) blocks a second click while SettingWait pumps messages with
            // DoEvents. The outer finally turns the buttons back on at every exit.
            int no = ReadNod.Transmitter.TerminalNo;
            ControlEnable(false);
            try
            {
                p_MenuForm.ThreadingMonitorEnter();
                try
                {
                    // The monitor is released before the wait so that SettingWait can take it
                    // again for each poll.
                    if (!m_com.TransmitterSettingWrite(no, node))
                    {
                        p_MenuForm.WatchComError();
                        return;
                    }
                }
                finally
                {
                    p_MenuForm.ThreadingMonitorExit();
                }
                if (!SettingWait(no, node))
                {
                    return;
                }
            }
            finally
            {
                ControlEnable(true);
            }

            // 送信器へ書き込めた設定をツリーの送信器へ反映する
            TransmitterData live = ReadNod.Transmitter;
            // Units are saved before the copy so that SaveData can tell which channel units
            // changed.
            CHData[] livechs = live.GetChs();
            string[] before = { livechs[0].Unit, livechs[1].Unit };
            live.Sampling.TotalSec = t.Sampling.TotalSec;
            live.Sampling.Text = t.Sampling.Text;
            live.Name = txtName.Text;
            live.GroupNo = cmbGroup.SelectedIndex + 1;
            for (int c = 0; c < 2; c++)
            {
                // After Copy, the enable flag, decimals, addition fields and counts are assigned
                // again. These fields therefore always come from the written channel, whatever
                // Copy carries.
                livechs[c].Copy(chs[c]);
                livechs[c].Enabled = chs[c].Enabled;
                livechs[c].Decimal = chs[c].Decimal;
                livechs[c].AdditionHighChk = chs[c].AdditionHighChk;
                livechs[c].AdditionHighValue = chs[c].AdditionHighValue;
                livechs[c].AdditionLowChk = chs[c].AdditionLowChk;
                livechs[c].AdditionLowValue = chs[c].AdditionLowValue;
                livechs[c].AdditionRefValue = chs[c].AdditionRefValue;
                livechs[c].WarningNum = chs[c].WarningNum;
                livechs[c].UpandDownNum = chs[c].UpandDownNum;
            }
            // The written node becomes the base for the next write.
            m_read = node;
            SaveData(live, before);
            // The node Tag holds the hex ID and the name, separated by a newline, in the same hex
            // form as lblID.
            ReadNod.Tag = live.ID.ToString("X") + "\n" + live.Name;
            lblComStatus.Text = "書込完了";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region メソッド
        private static string SamplingText(int sec)
        {
            // 3600 seconds gives "60min"; 90 gives "90sec", because it is not a whole number of
            // minutes.
            return sec % 60 == 0 ? (sec / 60) + "min" : sec + "sec";
        }

        private ds.dsLogData.送信器設定Row TransmitterRow()
        {
            // Matches on the decimal ID string, while the screen shows the ID in hex. Returns only
            // the first matching row.
            ds.dsLogData.送信器設定Row[] rows = (ds.dsLogData.送信器設定Row[])PC.TbTrn.Select("送信器ID = '" + ReadNod.Transmitter.ID.ToString() + "'");
            return rows.Length != 0 ? rows[0] : null;
        }

        private void ControlEnable(bool enable)
        {
            btnRead.Enabled = enable;
            // Write is enabled only after a read has succeeded and never for user levels 1 to 3.
            btnWrite.Enabled = enable && m_read != null && !(User.Auth == "ユーザーレベル3" || User.Auth == "ユーザーレベル2" || User.Auth == "ユーザーレベル1");
            btnClose.Enabled = enable;
        }

        /// <summary>
        /// 送信器の設定を受信器経由で読み込む
        /// </summary>
        private void SettingRead()
        {
            // 受信器の送信器設定は末端送信器番号で指定する(中継器は対象外)
            if (ReadNod.Transmitter.TerminalNo < 1)
            {
                lblComStatus.Text = "設定不可";
                btnRead.Enabled = false;
                return;
            }
            // Reads into a clone, so a failed read leaves ReadNod unchanged.
            ExTreeNode node = new ExTreeNode();
            node.Transmitter = ReadNod.Transmitter.Clone();
            lblComStatus.Text = "読込中";
            Application.DoEvents();
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (!m_com.TransmitterSettingRead(ReadNod.Transmitter.TerminalNo, node))
                {
                    lblComStatus.Text = "読込失敗";
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            // A reply carrying a different ID is rejected. m_read keeps its previous value and the
            // buttons are left as they were.
            if (node.Transmitter.ID != ReadNod.Transmitter.ID)
            {
                m_msg.MessageShow(Message.Select.TransmitterIDError);
                return;
            }
            m_read = node;
            SetControl(node.Transmitter);
            lblComStatus.Text = "読込完了";
            // Write becomes available here, because m_read has now been set.
            ControlEnable(true);
        }

        /// <summary>
        /// 書込完了(送信器フラグの設定中がtrue→false)を待つ。進捗の最大は階層で決まる
        /// </summary>
        private bool SettingWait(int no, ExTreeNode node)
        {
            // Wait budget in seconds: 5 plus the levelwait entry for TerminalLevel. TerminalLevel
            // 1 gives 5 + 110 = 115, which is also the progress bar maximum.
            int wait = 5;
            int[] levelwait = { 0, 110, 360, 500, 585, 725, 810, 895 };
            if (TerminalLevel >= 1 && TerminalLevel <= 7)
            {
                wait += levelwait[TerminalLevel];
            }
            progSetting.Minimum = 0;
            progSetting.Maximum = wait;
            progSetting.Value = 0;
            lblComStatus.Text = "書込中";

            // 送信器番号noまでのフラグを読む(読むのは対象の送信器のフラグだけ)
            ExTreeNode[] nodes = new ExTreeNode[no];
            // TerminalFlagAllRead receives an array of length no in which only the last slot holds
            // the written node; the others are fresh throwaway nodes. With no = 3 the array holds
            // two new nodes and then node.
            for (int i = 0; i < no - 1; i++)
            {
                nodes[i] = new ExTreeNode();
            }
            nodes[no - 1] = node;
            // tflag belongs to the written node and is refreshed by each TerminalFlagAllRead. Both
            // flags are cleared first so that stale values cannot end the wait.
            TotalFlag tflag = node.Transmitter.TotalFlag;
            tflag.IsSetCollect = false;
            tflag.IsSetTimeout = false;
            bool started = false;
            m_cancel = false;
            Stopwatch sw = Stopwatch.StartNew();
            // Each pass checks the elapsed seconds, polls the flags, then sleeps about 500 ms in
            // 100 ms steps with DoEvents. Closing the form can therefore set m_cancel between
            // steps.
            while (!m_cancel)
            {
                int sec = (int)(sw.ElapsedMilliseconds / 1000);
                // The loop stops once the elapsed whole seconds exceed wait, so progSetting.Value
                // never goes above Maximum.
                if (sec > wait)
                {
                    break;
                }
                progSetting.Value = sec;
                p_MenuForm.ThreadingMonitorEnter();
                try
                {
                    if (!m_com.TerminalFlagAllRead(nodes, new TotalFlag()))
                    {
                        p_MenuForm.WatchComError();
                        return false;
                    }
                }
                finally
                {
                    p_MenuForm.ThreadingMonitorExit();
                }
                if (tflag.IsSetTimeout)
                {
                    break;
                }
                // Completion needs at least one poll with IsSetCollect true followed by one with
                // it false. If true is never seen, the loop runs until IsSetTimeout or the budget
                // ends.
                if (tflag.IsSetCollect)
                {
                    started = true;
                }
                else if (started)
                {
                    progSetting.Value = progSetting.Maximum;
                    return true;
                }
                for (int i = 0; i < 5 && !m_cancel; i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            // A cancel caused by closing the form returns false without the timeout message.
            if (m_cancel)
            {
                return false;
            }
            lblComStatus.Text = "タイムアウト";
            m_msg.MessageShow(Message.Select.SetTimeOut);
            return false;
        }

        /// <summary>
        /// 送信器設定・スケーリング設定・送信器単位一覧の保存と操作履歴
        /// </summary>
        private void SaveData(TransmitterData t, string[] beforeunit)
        {
            // If no 送信器設定 row exists for t.ID, one is created and added before the fields are set.
            CHData[] chs = t.GetChs();
            ds.dsLogData.送信器設定Row row = TransmitterRow();
            if (row == null)
            {
                row = PC.TbTrn.New送信器設定Row();
                row.送信器ID = t.ID;
                PC.TbTrn.Add送信器設定Row(row);
            }
            row.送信器名称 = t.Name;
            row.グループ番号 = (byte)t.GroupNo;
            row.単位1 = chs[0].Unit;
            row.単位2 = chs[1].Unit;
            row.収録間隔 = t.Sampling.TotalSec;
            // Group.GroupID is keyed by the decimal ID string.
            Group.GroupID[t.ID.ToString()] = t.GroupNo.ToString();
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = p_data.Instance;
                db.DBTimeOut = PC.DBTimeOut;
                // The whole table is written back; the row changes above reach the database only
                // here.
                db.UpdateTransmitterData(PC.TbTrn, new ArrayList());
                // Scaling is saved only while the CH1 zero/span panel is visible, which SetControl
                // allows only when the CH1 unit is "V".
                if (ucCH1.pnZeroSpan.Visible)
                {
                    db.UpdateScaring(t.ID, chs[0].x1, chs[0].x2);
                }
                if (chs[1].Unit != beforeunit[1])
                {
                    db.UpdateTransmitterUnit(t.ID, chs[1].Unit);
                }
                for (int c = 0; c < 2; c++)
                {
                    // A unit is inserted only when it changed and is not empty. PC.TbTrUnit is
                    // then reloaded so the unit list includes it.
                    if (chs[c].Unit != beforeunit[c] && chs[c].Unit != string.Empty)
                    {
                        db.InsertUnit(t.ID, chs[c].Unit);
                    }
                }
                PC.TbTrUnit = db.ReadUnit();
                db.InsertOperationHistory(User.UserID, User.FullName, "送信器設定", "送信器設定の書込",
                    string.Empty, "送信器ID：" + t.ID.ToString("X") + "　送信器名称：" + t.Name);
            }
        }

        /// <summary>
        /// 送信器の設定を画面へ
        /// </summary>
        private void SetControl(TransmitterData t)
        {
            // A device interval that is not in SAMPLING is appended as an extra item so it can be
            // shown and written back. An interval of 0 or less selects the first item.
            int idx = Array.IndexOf(SAMPLING, t.Sampling.TotalSec);
            if (idx < 0 && t.Sampling.TotalSec > 0)
            {
                cmbSampling.Items.Add(SamplingText(t.Sampling.TotalSec));
                idx = cmbSampling.Items.Count - 1;
            }
            cmbSampling.SelectedIndex = Math.Max(0, idx);
            CHData[] chs = t.GetChs();
            // 電圧入力(CH1単位V)はスケーリング(ゼロ・スパン)をスケーリング設定から読む
            ucCH1.pnZeroSpan.Visible = chs[0].Unit == "V";
            if (ucCH1.pnZeroSpan.Visible)
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InstanceName = p_data.Instance;
                    db.DBTimeOut = PC.DBTimeOut;
                    // If several rows match, the last one wins. If none match, x1 and x2 keep the
                    // values read from the device.
                    foreach (ds.dsLogData.スケーリング設定Row r in db.ReadScaringData().Select("送信器ID = '" + t.ID.ToString() + "'"))
                    {
                        chs[0].x1 = r.x1;
                        chs[0].x2 = r.x2;
                    }
                }
            }
            SetCh(ucCH1, txtUnit1, numDecimal1, chs[0]);
            SetCh(ucCH2, txtUnit2, numDecimal2, chs[1]);
            tabCH2.Text = chs[1].Enabled ? "CH2" : "CH2(未使用)";
        }

        private static void SetValue(CheckBox chk, NumTextBox txt, bool check, float value, short dec)
        {
            chk.Checked = check;
            // Unchecked values show empty text. Checked values are formatted with dec decimals,
            // and a negative dec counts as 0; for example, 1.5 with dec 2 shows "1.50".
            txt.Text = check ? value.ToString("F" + Math.Max((short)0, dec)) : string.Empty;
        }

        private static void SetCh(ucCH uc, ExTextBox unit, NumericUpDown dec, CHData ch)
        {
            unit.Text = ch.Unit;
            // The value is clamped to the control's range, because NumericUpDown throws when Value
            // is outside it. With the designer maximum of 3, a Decimal of 5 shows as 3.
            dec.Value = Math.Max(dec.Minimum, Math.Min(dec.Maximum, ch.Decimal));
            uc.Unit(ch.Unit);
            SetValue(uc.chkHiHi, uc.txtHiHi, ch.HiHiChk, ch.HiHiValue, ch.Decimal);
            SetValue(uc.chkHi, uc.txtHi, ch.HiChk, ch.HiValue, ch.Decimal);
            SetValue(uc.chkLow, uc.txtLow, ch.LowChk, ch.LowValue, ch.Decimal);
            SetValue(uc.chkLowLow, uc.txtLowLow, ch.LowLowChk, ch.LowLowValue, ch.Decimal);
            SetValue(uc.chkUpDev, uc.txtUpDev, ch.UpDevChk, ch.UpDevValue, ch.Decimal);
            SetValue(uc.chkDownDev, uc.txtDownDev, ch.DownDevChk, ch.DownDevValue, ch.Decimal);
            // One checkbox and text box serve both addition directions, and high takes precedence.
            // cmbAddition index 1 marks high, and GetCh reads it back as "Hi".
            SetValue(uc.chkAddition, uc.txtAddition, ch.AdditionHighChk || ch.AdditionLowChk,
                ch.AdditionHighChk ? ch.AdditionHighValue : ch.AdditionLowValue, ch.Decimal);
            uc.cmbAddition.SelectedIndex = ch.AdditionHighChk ? 1 : 0;
            uc.txtAdditiondf.Text = uc.chkAddition.Checked ? ch.AdditionRefValue.ToString() : string.Empty;
            uc.txtOffset.Text = ch.Offset.ToString();
            uc.txtZeroValue.Text = ch.x1.ToString();
            uc.txtSpanValue.Text = ch.x2.ToString();
            uc.cmbZeroSpanUnit.Text = ch.ScalingUnit;
            uc.numWarningNum.Value = Math.Max(uc.numWarningNum.Minimum, Math.Min(uc.numWarningNum.Maximum, ch.WarningNum));
            uc.numUpDown.Value = Math.Max(uc.numUpDown.Minimum, Math.Min(uc.numUpDown.Maximum, ch.UpandDownNum));
        }

        private static float Value(NumTextBox txt)
        {
            // Empty text reads as 0, so an unchecked alarm is written with the value 0.
            return txt.Text == string.Empty ? 0 : (float)txt.dValue;
        }

        /// <summary>
        /// 画面の値をCHへ
        /// </summary>
        private static void GetCh(ucCH uc, ExTextBox unit, NumericUpDown dec, CHData ch)
        {
            ch.Unit = unit.Text.Trim();
            ch.Decimal = (short)dec.Value;
            ch.HiHiChk = uc.chkHiHi.Checked;
            ch.HiHiValue = Value(uc.txtHiHi);
            ch.HiChk = uc.chkHi.Checked;
            ch.HiValue = Value(uc.txtHi);
            ch.LowChk = uc.chkLow.Checked;
            ch.LowValue = Value(uc.txtLow);
            ch.LowLowChk = uc.chkLowLow.Checked;
            ch.LowLowValue = Value(uc.txtLowLow);
            ch.UpDevChk = uc.chkUpDev.Checked;
            ch.UpDevValue = Value(uc.txtUpDev);
            ch.DownDevChk = uc.chkDownDev.Checked;
            ch.DownDevValue = Value(uc.txtDownDev);
            // Any cmbAddition text other than "Hi" counts as low, so exactly one direction is set
            // while chkAddition is checked.
            ch.AdditionHighChk = uc.chkAddition.Checked && uc.cmbAddition.Text == "Hi";
            ch.AdditionLowChk = uc.chkAddition.Checked && uc.cmbAddition.Text != "Hi";
            ch.AdditionHighValue = ch.AdditionHighChk ? Value(uc.txtAddition) : 0;
            ch.AdditionLowValue = ch.AdditionLowChk ? Value(uc.txtAddition) : 0;
            ch.AdditionRefValue = Value(uc.txtAdditiondf);
            ch.Offset = Value(uc.txtOffset);
            // While the panel is hidden, x1, x2 and ScalingUnit keep the values cloned from the
            // read.
            if (uc.pnZeroSpan.Visible)
            {
                ch.x1 = Value(uc.txtZeroValue);
                ch.x2 = Value(uc.txtSpanValue);
                ch.ScalingUnit = uc.cmbZeroSpanUnit.Text;
            }
            // The counts are cast to short.
            ch.WarningNum = (short)uc.numWarningNum.Value;
            ch.UpandDownNum = (short)uc.numUpDown.Value;
        }
        #endregion
    }
}
