/*
 * Edits the PC-side settings held in m_data.PC: communication, clock sync, warnings, SMTP/POP
 * mail, automatic log collection, CSV auto-save and the list mail. Load puts a copy of m_data.PC
 * in its place, with each MailSetting cloned too, and pushes its values into the controls. The
 * list-mail control is filled later, in its own Load handler. ControlEnable keeps dependent
 * controls enabled to match. OK pulls the controls back into that copy with GetControlData,
 * reconfigures the port, then saves to SQL Server with an operation-history row or to the setting
 * files.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// PC設定(通信・時計・警報・メール・収録データ自動収集・CSV自動保存・一覧メール)
    /// </summary>
    public partial class frmPCSetting : ctl.ChildForm
    {
        /// <summary>
        /// The entries are matched as text against pc.LogCycle and cmbLogCycle.Text, so their order
        /// matters. A stored value not found here falls back to index 0. Index 2 or 3 enables the
        /// time picker, and only index 3 enables the day count.
        /// </summary>
        private static readonly string[] LOGCYCLE = { "収集無し", "3時間", "1日", "1ヶ月" };
        /// <summary>
        /// Stored in pc.MonitorMail as the text itself. Index 0 means no list mail, and indexes 1
        /// and 2 map to rdoTime and rdoDay.
        /// </summary>
        private static readonly string[] MONITORMAIL = { "送信なし", "送信周期", "1日" };

        private TotalFlag m_flag = null;
        #region プロパティ
        public TotalFlag TotalFlag
        {
            get { return this.m_flag; }
            set { this.m_flag = value; }
        }
        #endregion

        /// <summary>
        /// The five address controls. Element i is paired with pc.Mails[i] when loading and saving,
        /// so the array must be filled in Load before GetControlData runs.
        /// </summary>
        private ucSendAddress[] m_address;

        public frmPCSetting()
        {
            InitializeComponent();
        }

        #region Load
        private void frmPCSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            m_address = new ucSendAddress[] { ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5 };

            // 呼び出し元のm_dataとPCを共有しているので、キャンセルで元に戻るよう複製して編集する
            PCData pc = m_data.PC.Clone();
            // The Mails array is rebuilt with a clone of each entry, so the copy shares no
            // MailSetting objects with the original.
            pc.Mails = new MailSetting[m_data.PC.Mails.Length];
            for (int i = 0; i < pc.Mails.Length; i++)
            {
                pc.Mails[i] = m_data.PC.Mails[i].Clone();
            }
            m_data.PC = pc;

            // 通信
            ucInterface1.rdoUsb.Checked = true;
            chkAutoPort.Checked = pc.AutoPort;
            // The port list comes from the ports present now. Setting Text afterwards still shows
            // a stored port that is not in the list.
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbPort.Text = pc.SerialPort;
            // SelectText adds a stored baud rate missing from the list, so an unusual saved value
            // is kept rather than lost.
            SelectText(cmbBaud, pc.BaudRate.ToString());
            // 時計
            ucClockSetup1.rdoSync.Checked = pc.ClockSync;
            ucClockSetup1.rdoNotSync.Checked = !pc.ClockSync;
            txtSntpPrimary.Text = pc.SntpPrimary;
            txtSntpSecondary.Text = pc.SntpSecondary;
            // 警報
            chkFlush.Checked = pc.IsWarningFlush;
            chkSound.Checked = pc.IsWarningSound;
            chkWarningMail.Checked = pc.IsWarningMail;
            SelectText(cmbMailInterval, pc.MailInterval.ToString());
            txtDataLoss.Text = pc.DataLoss.ToString();
            // メール
            txtSmtpServer.Text = pc.SmtpServer;
            txtSmtpPort.Text = pc.SmtpPort.ToString();
            // SmtpAuth false means no authentication. With SmtpAuth true, IsSmtpPop true selects
            // SMTP AUTH and false selects POP before SMTP. GetControlData writes the same encoding
            // back.
            rdoAuthNone.Checked = !pc.SmtpAuth;
            rdoSmtpAuth.Checked = pc.SmtpAuth && pc.IsSmtpPop;
            rdoPopBeforeSmtp.Checked = pc.SmtpAuth && !pc.IsSmtpPop;
            txtSmtpUser.Text = pc.SmtpUserName;
            txtSmtpPass.Text = pc.SmtpPassward;
            chkCramMd5.Checked = pc.IsSmtpAuthCramMd5;
            chkPlain.Checked = pc.IsSmtpAuthPlain;
            chkLogin.Checked = pc.IsSmtpAuthLogin;
            txtPopServer.Text = pc.PopServer;
            txtPopPort.Text = pc.PopPort.ToString();
            txtPopUser.Text = pc.PopUserID;
            txtPopPass.Text = pc.PopPassword;
            // An out-of-range stored index falls back to 0, which ControlEnable treats as no
            // encryption.
            cmbSSLTLS.SelectedIndex = (pc.SSLTSL >= 0 && pc.SSLTSL < cmbSSLTLS.Items.Count) ? pc.SSLTSL : 0;
            chkSSLPermit.Checked = pc.IsSSLPermit;
            chkAutoSSLTLS.Checked = pc.IsAutoSSLTLS;
            chkTLS12.Checked = pc.IsTLS1_2;
            chkTLS11.Checked = pc.IsTLS1_1;
            chkTLS10.Checked = pc.IsTLS1_0;
            chkSSL3.Checked = pc.IsSSL3;
            chkSSL2.Checked = pc.IsSSL2;
            txtFrom.Text = pc.FromAddress;
            // Assumes pc.Mails holds at least as many entries as m_address (five); otherwise
            // indexing pc.Mails throws.
            for (int i = 0; i < m_address.Length; i++)
            {
                MailSetting ms = pc.Mails[i];
                CheckBox[] groups = GroupChecks(m_address[i]);
                m_address[i].chkEnable.Checked = ms.IsSendAddress;
                m_address[i].txtaddress.Text = ms.SendAddress;
                m_address[i].chkLossLogData.Checked = ms.IsLossLogDataMail;
                bool[] isgroup = { ms.IsGroup1, ms.IsGroup2, ms.IsGroup3, ms.IsGroup4, ms.IsGroup5, ms.IsGroup6 };
                for (int g = 0; g < groups.Length; g++)
                {
                    groups[g].Checked = isgroup[g];
                    // Group numbers are 1-based here. When a group has no name, the checkbox keeps
                    // its designer text.
                    if (!string.IsNullOrEmpty(m_data.Group.GetGroupName(g + 1)))
                    {
                        groups[g].Text = m_data.Group.GetGroupName(g + 1);
                    }
                }
            }
            // 収録データ自動収集
            int cycle = Array.IndexOf(LOGCYCLE, pc.LogCycle);
            // For example, a stored "1日" gives index 2, while an unknown string gives -1 and
            // selects index 0.
            cmbLogCycle.SelectedIndex = cycle < 0 ? 0 : cycle;
            // The stored day count is clamped into the control's Minimum..Maximum range, because
            // assigning an out-of-range Value would throw.
            numLogDay.Value = Math.Max(numLogDay.Minimum, Math.Min(numLogDay.Maximum, pc.LogDay));
            // The hour is written as two digits, for example 7 becomes "07". GetControlData parses
            // it back with Convert.ToInt32.
            ucLogTime.cmbHour.Text = pc.LogTime.Hour.ToString("00");
            ucLogTime.cmbMin.Text = pc.LogTime.Minute.ToString("00");
            // CSV自動保存
            chkCSVAuto.Checked = pc.IsCSVAuto;
            txtCsvPath.Text = pc.CsvAutoPath;
            ucCSVTime.cmbHour.Text = pc.CSVAutoSaveTime.Hour.ToString("00");
            ucCSVTime.cmbMin.Text = pc.CSVAutoSaveTime.Minute.ToString("00");

            // Run once after all values are loaded, so enablement reflects the stored settings
            // before the user changes anything.
            ControlEnable(null, EventArgs.Empty);
        }

        /// <summary>
        /// 一覧メールはユーザーコントロールのLoad(タブ表示時)で初期化されるので、その後に設定値を入れる
        /// </summary>
        private void ucCSVMailCycle1_Load(object sender, EventArgs e)
        {
            PCData pc = m_data.PC;
            ucCSVMailCycle1.rdoTime.Checked = pc.MonitorMail == MONITORMAIL[1];
            ucCSVMailCycle1.rdoDay.Checked = pc.MonitorMail == MONITORMAIL[2];
            // None is chosen both for "送信なし" and for any stored value not in MONITORMAIL, because
            // IndexOf returns -1 for those.
            ucCSVMailCycle1.rdoNone.Checked = Array.IndexOf(MONITORMAIL, pc.MonitorMail) <= 0;
            // For example, MonitorMailTime 3 becomes "3時間". GetControlData strips the suffix
            // again.
            ucCSVMailCycle1.cmbTime.Text = pc.MonitorMailTime.ToString() + "時間";
            ucCSVMailCycle1.cmbHour.Text = pc.dtMonitorMailTime.Hour.ToString("00");
            ucCSVMailCycle1.cmbMin.Text = pc.dtMonitorMailTime.Minute.ToString("00");
        }
        #endregion

        #region イベント
        /// <summary>
        /// Reads only control states and ignores its arguments. It can be shared by many change
        /// events and also called directly.
        /// </summary>
        private void ControlEnable(object sender, EventArgs e)
        {
            cmbPort.Enabled = !chkAutoPort.Checked;
            cmbMailInterval.Enabled = chkWarningMail.Checked;
            bool auth = !rdoAuthNone.Checked;
            // User name and password are editable only for SMTP AUTH.
            txtSmtpUser.Enabled = auth && rdoSmtpAuth.Checked;
            txtSmtpPass.Enabled = auth && rdoSmtpAuth.Checked;
            chkCramMd5.Enabled = rdoSmtpAuth.Checked;
            chkPlain.Enabled = rdoSmtpAuth.Checked;
            chkLogin.Enabled = rdoSmtpAuth.Checked;
            txtPopServer.Enabled = rdoPopBeforeSmtp.Checked;
            txtPopPort.Enabled = rdoPopBeforeSmtp.Checked;
            txtPopUser.Enabled = rdoPopBeforeSmtp.Checked;
            txtPopPass.Enabled = rdoPopBeforeSmtp.Checked;
            // Index 0 of cmbSSLTLS means no encryption.
            bool ssl = cmbSSLTLS.SelectedIndex > 0;
            chkSSLPermit.Enabled = ssl;
            chkAutoSSLTLS.Enabled = ssl;
            // The individual protocol boxes are editable only when encryption is on and automatic
            // protocol selection is off.
            chkTLS12.Enabled = chkTLS11.Enabled = chkTLS10.Enabled = chkSSL3.Enabled = chkSSL2.Enabled = ssl && !chkAutoSSLTLS.Checked;
            numLogDay.Enabled = cmbLogCycle.Text == LOGCYCLE[3];
            ucLogTime.Enabled = cmbLogCycle.Text == LOGCYCLE[2] || cmbLogCycle.Text == LOGCYCLE[3];
            txtCsvPath.Enabled = chkCSVAuto.Checked;
            btnCsvPath.Enabled = chkCSVAuto.Checked;
            ucCSVTime.Enabled = chkCSVAuto.Checked;
        }

        private void btnCsvPath_Click(object sender, EventArgs e)
        {
            clsFolderDialog dlg = new clsFolderDialog();
            dlg.p_Title = "CSV自動保存先";
            dlg.p_SelectedPath = txtCsvPath.Text;
            string path = dlg.fnc_OpenFolder();
            // An empty result keeps the current path, so an empty return never clears an existing
            // setting.
            if (path != string.Empty)
            {
                txtCsvPath.Text = path;
            }
        }

        /// <summary>
        /// 画面の設定でテストメールを送信する
        /// </summary>
        private void btnMailTest_Click(object sender, EventArgs e)
        {
            // A clone of the current screen values, so sending a test never changes m_data.PC.
            PCData pc = m_data.PC.Clone();
            GetControlData(pc);
            ArrayList to = new ArrayList();
            foreach (MailSetting ms in pc.Mails)
            {
                // Only enabled entries with a non-empty address receive the test.
                if (ms.IsSendAddress && ms.SendAddress != string.Empty)
                {
                    to.Add(ms.SendAddress);
                }
            }
            if (to.Count == 0)
            {
                m_msg.MessageShow(Message.Select.WarningMailNG, "送信先メールアドレスが設定されていません。", "テストメール");
                return;
            }
            string ehlo = string.Empty;
            long conntime = 0;
            Cursor = Cursors.WaitCursor;
            // SendMailData returns an empty string on success. Any other text is shown to the user
            // as the failure reason.
            string ret = p_MenuForm.SendMailData(pc, pc.FromAddress, (string[])to.ToArray(typeof(string)), "テストメール",
                "ワイヤレスウォッチャからのテストメールです。\r\n" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), ref ehlo, ref conntime);
            Cursor = Cursors.Default;
            if (ret != string.Empty)
            {
                m_msg.MessageShow(Message.Select.WarningMailNG, "テストメールの送信に失敗しました。\r\n" + ret, "テストメール");
                return;
            }
            m_msg.MessageShowDefault1(this, "テストメールを送信しました。", "テストメール", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // This is the copy installed by Load, so GetControlData writes the screen values
            // straight into m_data.PC.
            PCData pc = m_data.PC;
            GetControlData(pc);

            // ポート再設定。falseの場合は画面を閉じない
            if (!p_MenuForm.PCComSetting(pc))
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // SQL Server mode saves through the database and records history. Every other mode
                // writes the setting files.
                if (m_data.UseDB == GlobalData.SQLSERVER)
                {
                    DataBaseData db = new DataBaseData();
                    db.p_pc = pc;
                    db.p_TbRcv = pc.TbRcv;
                    db.p_TbTrn = pc.TbTrn;
                    db.p_DelID = new ArrayList();
                    db.p_Instance = m_data.Instance;
                    p_MDBopr.UpdateSettingData(db);
                    // If the save fails the form stays open, but m_data.PC already holds the
                    // edited values and the port has already been reconfigured.
                    if (db.p_strErrMsg != string.Empty)
                    {
                        m_msg.MessageShow(Message.Select.ERROR, "PC設定を保存できませんでした。", this.Text);
                        return;
                    }
                    using (LogDataDb ldb = new LogDataDb())
                    {
                        ldb.InstanceName = m_data.Instance;
                        ldb.DBTimeOut = pc.DBTimeOut;
                        // Records the change under the current user's ID and full name.
                        ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "PC設定", "PC設定の変更", string.Empty, string.Empty);
                    }
                }
                else
                {
                    // The file path writes the PC data, the group data and the serial port
                    // settings in that order.
                    SettingData setting = new SettingData();
                    setting.WritePCData(pc);
                    setting.WriteGroupData(m_data.Group);
                    setting.WriteSerialPort(pc);
                }
            }
            finally
            {
                // Restores the cursor on the early return after a database error as well as on
                // exceptions.
                Cursor = Cursors.Default;
            }

            // The menu form is notified only after a successful save. The dialog then closes with
            // OK.
            p_MenuForm.PCSettingComplete(m_data);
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
        /// <summary>
        /// 選択肢に無い設定値は選択肢に加えて選ぶ
        /// </summary>
        private static void SelectText(ComboBox cmb, string text)
        {
            // For example, "115200" missing from the items is added first and then selected,
            // because SelectedItem only takes values already in the list.
            if (!cmb.Items.Contains(text))
            {
                cmb.Items.Add(text);
            }
            cmb.SelectedItem = text;
        }

        private static CheckBox[] GroupChecks(ucSendAddress address)
        {
            // The order matches IsGroup1 to IsGroup6 and the 1-based group numbers.
            return new CheckBox[] { address.chkGroup1, address.chkGroup2, address.chkGroup3, address.chkGroup4, address.chkGroup5, address.chkGroup6 };
        }

        /// <summary>
        /// 画面の値をPC設定へ
        /// </summary>
        private void GetControlData(PCData pc)
        {
            int n;
            // Always "USB", matching the USB radio button forced on in Load.
            pc.Interface = "USB";
            pc.AutoPort = chkAutoPort.Checked;
            pc.SerialPort = cmbPort.Text.Trim();
            if (int.TryParse(cmbBaud.Text, out n)) pc.BaudRate = n;
            pc.ClockSync = ucClockSetup1.rdoSync.Checked;
            pc.SntpPrimary = txtSntpPrimary.Text.Trim();
            pc.SntpSecondary = txtSntpSecondary.Text.Trim();

            pc.IsWarningFlush = chkFlush.Checked;
            pc.IsWarningSound = chkSound.Checked;
            pc.IsWarningMail = chkWarningMail.Checked;
            pc.MailInterval = int.TryParse(cmbMailInterval.Text, out n) ? n : 0;
            pc.DataLoss = txtDataLoss.nValue;

            pc.SmtpServer = txtSmtpServer.Text.Trim();
            pc.SmtpPort = txtSmtpPort.nValue;
            pc.SmtpAuth = !rdoAuthNone.Checked;
            // With no authentication chosen, IsSmtpPop is true and SmtpAuth false, which Load
            // reads back as none.
            pc.IsSmtpPop = !rdoPopBeforeSmtp.Checked;
            pc.PopbeforeSmtp = rdoPopBeforeSmtp.Checked;
            pc.SmtpUserName = txtSmtpUser.Text;
            pc.SmtpPassward = txtSmtpPass.Text;
            pc.IsSmtpAuthCramMd5 = chkCramMd5.Checked;
            pc.IsSmtpAuthPlain = chkPlain.Checked;
            pc.IsSmtpAuthLogin = chkLogin.Checked;
            pc.PopServer = txtPopServer.Text.Trim();
            pc.PopPort = txtPopPort.nValue;
            pc.PopUserID = txtPopUser.Text;
            pc.PopPassword = txtPopPass.Text;
            pc.SSLTSL = cmbSSLTLS.SelectedIndex;
            pc.IsSSLPermit = chkSSLPermit.Checked;
            pc.IsAutoSSLTLS = chkAutoSSLTLS.Checked;
            pc.IsTLS1_2 = chkTLS12.Checked;
            pc.IsTLS1_1 = chkTLS11.Checked;
            pc.IsTLS1_0 = chkTLS10.Checked;
            pc.IsSSL3 = chkSSL3.Checked;
            pc.IsSSL2 = chkSSL2.Checked;
            pc.FromAddress = txtFrom.Text.Trim();
            // Fresh MailSetting objects replace pc.Mails. Properties not set below take whatever
            // new MailSetting() gives them.
            MailSetting[] mails = new MailSetting[m_address.Length];
            for (int i = 0; i < m_address.Length; i++)
            {
                CheckBox[] groups = GroupChecks(m_address[i]);
                mails[i] = new MailSetting();
                mails[i].IsSendAddress = m_address[i].chkEnable.Checked;
                mails[i].SendAddress = m_address[i].txtaddress.Text.Trim();
                mails[i].IsLossLogDataMail = m_address[i].chkLossLogData.Checked;
                mails[i].IsGroup1 = groups[0].Checked;
                mails[i].IsGroup2 = groups[1].Checked;
                mails[i].IsGroup3 = groups[2].Checked;
                mails[i].IsGroup4 = groups[3].Checked;
                mails[i].IsGroup5 = groups[4].Checked;
                mails[i].IsGroup6 = groups[5].Checked;
            }
            pc.Mails = mails;

            pc.LogCycle = cmbLogCycle.Text;
            pc.LogDay = (int)numLogDay.Value;
            // The date part is a fixed 1900-01-01; only the hour and minute carry meaning.
            // Non-numeric text makes Convert.ToInt32 throw.
            pc.LogTime = new DateTime(1900, 1, 1, Convert.ToInt32(ucLogTime.cmbHour.Text), Convert.ToInt32(ucLogTime.cmbMin.Text), 0);

            pc.IsCSVAuto = chkCSVAuto.Checked;
            pc.CsvAutoPath = txtCsvPath.Text.Trim();
            pc.CSVAutoSaveTime = new DateTime(1900, 1, 1, Convert.ToInt32(ucCSVTime.cmbHour.Text), Convert.ToInt32(ucCSVTime.cmbMin.Text), 0);

            // 一覧メールのタブを開いていなければ(Load前)元の値のまま
            if (ucCSVMailCycle1.cmbHour.Items.Count > 0)
            {
                pc.MonitorMail = ucCSVMailCycle1.rdoTime.Checked ? MONITORMAIL[1] : ucCSVMailCycle1.rdoDay.Checked ? MONITORMAIL[2] : MONITORMAIL[0];
                // For example, "6時間" becomes 6.
                pc.MonitorMailTime = Convert.ToInt32(ucCSVMailCycle1.cmbTime.Text.Replace("時間", ""));
                pc.dtMonitorMailTime = new DateTime(1900, 1, 1, Convert.ToInt32(ucCSVMailCycle1.cmbHour.Text), Convert.ToInt32(ucCSVMailCycle1.cmbMin.Text), 0);
            }
        }
        #endregion
    }
}
