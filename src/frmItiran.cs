/*
 * Shows one grid row per transmitter from m_data.Terminals, with its latest reading, alarm text,
 * recording, signal and battery icons, and keeps a CSV copy and a scheduled mail going.
 * UpdateDateData fills the rows so that row i belongs to Terminals[i], and WriteItiran and
 * UpdateDateFlag index the terminals by that same row order. In app mode, Load starts a 100 ms
 * thread-pool timer whose tick counts toward a CSV save about every 60 seconds, queued onto the UI
 * thread, and a mail check about every 5 seconds. The m_iswatch flag keeps those two jobs apart,
 * and FormClosing waits on it before disposing the timer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// 一覧表示画面
    /// </summary>
    public partial class frmItiran : ChildForm
    {
        /// <summary>
        /// 表示更新のタイマー
        /// </summary>
        private System.Threading.Timer m_tmrItiran = null;
        /// <summary>
        /// 自動CSV保存用タイマーカウンター
        /// </summary>
        private int m_itiranautocount = 0;
        /// <summary>
        /// 自動メール送信用タイマーカウンター
        /// </summary>
        private int m_itiranmailcount = 0;
        /// <summary>
        /// CSV作成用フラグ
        /// </summary>
        private bool m_iswatch = false;
        /// <summary>
        /// 自動メール送信時間か判定用フラグ
        /// </summary>
        private bool m_isautomailstart = false;
        /// <summary>
        /// アプリケーション起動からか判定
        /// </summary>
        private bool m_isappmode = true;
        /// <summary>
        /// When false, the form runs as a plain viewer: Load starts no timer, UpdateDateData skips
        /// the database tables and the receiver-version check, treats every transmitter as able to
        /// report an accumulated value, and reuses each terminal's stored DispDenpa instead of
        /// walking its relay chain. Set it before the form loads, since Load reads it once to
        /// decide whether the timer exists and FormClosing disposes the timer only under the same
        /// flag.
        /// </summary>
        public bool IsAppMode
        {
            set { m_isappmode = value; }
            get { return m_isappmode; }
        }
        /// <summary>
        /// フラグデータ
        /// </summary>
        private TotalFlag m_flag = new TotalFlag();
        /// <summary>
        /// Only IsMonitor is read here, by UpdateDateFlag, to choose the status bar text; replacing
        /// the object takes effect on the next UpdateDateFlag call.
        /// </summary>
        public TotalFlag p_Flag
        {
            set { m_flag = value; }
            get { return m_flag; }
        }
        /// <summary>
        /// 時間経過で収録完了などの警報無に切り替わらせないフラグデータ
        /// </summary>
        private bool m_iswarningStart = true;
        /// <summary>
        /// When false, UpdateDateData suppresses the red alarm colouring, the alarm tooltips and
        /// the 測定/欠損/機器 caution texts, and passes the same value on to the database write, so the
        /// grid shows no warnings even if the terminal data carries them.
        /// </summary>
        public bool p_isWarningStart
        {
            set { m_iswarningStart = value; }
            get { return m_iswarningStart; }
        }

        /// <summary>
        /// グループ表示
        /// </summary>
        private bool m_ongroup1 = true;
        /// <summary>
        /// One flag per group button, all true at start so every row is visible; each click handler
        /// flips its own flag, and UpdateDateData reapplies all six to every row it fills so
        /// rebuilt rows keep the current filter.
        /// </summary>
        private bool m_ongroup2 = true;
        private bool m_ongroup3 = true;
        private bool m_ongroup4 = true;
        private bool m_ongroup5 = true;
        private bool m_ongroup6 = true;

        /// <summary>
        /// 初期化
        /// </summary>
        public frmItiran()
        {
            // Builds the controls and the twelve grid columns; WriteItiran and UpdateDateData
            // address those columns by index 0 to 11, so the column order in InitializeComponent
            // must not change.
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void frmItiran_Load(object sender, EventArgs e)
        {
            // 通信アニメ
            if (m_isappmode)
            {
                // Sets the picture box to the animated or the stopped image according to the menu
                // form's watch-error state.
                ItiranAnime();
            }
            // 読込アニメ更新
            picRead.Enabled = true;

            // 背景色
            btnGroup1.BackColor = m_data.Group.GroupColor1;
            // Button colours come from the group settings here, while the click handlers later
            // restore fixed colours when a group is switched back on.
            btnGroup2.BackColor = m_data.Group.GroupColor2;
            btnGroup3.BackColor = m_data.Group.GroupColor3;
            btnGroup4.BackColor = m_data.Group.GroupColor4;
            btnGroup5.BackColor = m_data.Group.GroupColor5;
            btnGroup6.BackColor = m_data.Group.GroupColor6;

            // Setting Checked raises rdoCH_CheckedChanged even though the radio button is hidden,
            // which makes the two measurement columns visible and hides the accumulated-value
            // column before the first fill.
            rdoCH.Checked = true;

            // 画像列のNull取り込み
            ((DataGridViewImageColumn)dgvItiran.Columns[6]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)dgvItiran.Columns[7]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)dgvItiran.Columns[8]).DefaultCellStyle.NullValue = null;
            
            // 初期
            UpdateDateData(true);
            // UpdateDateData(true) rebuilds every row first; UpdateDateFlag then colours column 1
            // of those rows, so it must run after the rows exist or it finds none to colour.
            UpdateDateFlag();

            // The timer and its counters exist only in app mode; FormClosing relies on the same
            // flag to know whether there is a timer to dispose.
            if (m_isappmode)
            {
                // 自動更新
                System.Threading.TimerCallback itirantimerDelegate = new System.Threading.TimerCallback(tmrItiran_Tick);
                // Due time 0 and period 100 ms: the first tick runs at once on a thread-pool
                // thread, and every later tick adds one to each counter, so 600 ticks are about 60
                // seconds and 50 ticks about 5 seconds.
                m_tmrItiran = new System.Threading.Timer(itirantimerDelegate, null, 0, 100);

                m_itiranautocount = 0;
                // Both counters start at zero so the first CSV save and the first mail check come
                // a full interval after the form opens.
                m_itiranmailcount = 0;
            }
        }

        /// <summary>
        /// 通信中アニメ用
        /// </summary>
        private void Image_FrameChanged(object o, EventArgs e)
        {
        }

        //画　像：アニメ
        private void picRead_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 終了前処理
        /// </summary>
        private void frmItiran_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CSVのｵｰﾄ保存終了待ち
            while (m_iswatch)
            {
                // The save delegate was queued with BeginInvoke onto this same UI thread, so the
                // loop must pump messages with DoEvents for that delegate to run and clear
                // m_iswatch; a plain wait here would never end.
                Application.DoEvents();
            }

            if (m_isappmode)
            {
                // Disposing the timer stops further ticks from touching a closing form; it is
                // skipped outside app mode because no timer was created then.
                m_tmrItiran.Dispose();
            }
        }

        /// <summary>
        /// 終了後処理
        /// </summary>
        private void frmItiran_FormClosed(object sender, FormClosedEventArgs e)
        {
            // メニューストリップ
            p_MenuForm.一覧ToolStripMenuItem.Enabled = true;

            // Re-enabling the menu item above lets the user open a new list window after this one
            // is gone; the grid and picture box are then released explicitly.
            dgvItiran.Dispose();

            picRead.Dispose();
        }

        /// <summary>
        /// Tiran画面更新用タイマー
        /// </summary>
        private void tmrItiran_Tick(object StateObj)
        {
            // Runs on a thread-pool thread every 100 ms. It chooses the CSV folder, starts the
            // periodic save and mail jobs when their counters pass their limits, and then advances
            // both counters.
            string _savepth = string.Empty;

            // Returning here also skips the counter increments at the end, so time spent hidden
            // does not count toward the next save or mail.
            if (!this.Visible)
            {
                return;
            }

            // CSV自動保存時
            if (m_data.PC.IsCSVAuto)
            {
                // The user-chosen automatic CSV folder wins when automatic saving is on; otherwise
                // the program's default log path is used, and both the save and the mail
                // attachment use the same file name inside that folder.
                _savepth = m_data.PC.CsvAutoPath;
            }
            else
            {
                _savepth = m_data.PC.DEFAULT_SAVEPATH; // Exe\Log\***\CSV\
            }

            // Both the CSV save and the mail job use this one path, so the mail always attaches
            // the file most recently written by WriteItiran.
            string _filepath = _savepth + "/Monitor_Data.csv";

            // Saves the CSV about once a minute. The write is queued to the UI thread with
            // BeginInvoke because the grid cells are read inside WriteItiran, and m_iswatch is
            // cleared once it has run. m_iswatch keeps the save and mail branches from starting
            // while the other is in progress, and FormClosing waits on it.
            if (!m_iswatch && m_itiranautocount > 600) // 60sec
            {
                // Set before queuing so that the mail branch below, which also checks m_iswatch,
                // cannot run until the queued save has finished and cleared it.
                m_iswatch = true;

                // The counter resets only when a save actually starts; while a mail check holds
                // m_iswatch the counter keeps growing, and the save starts on the first tick after
                // the flag clears.
                m_itiranautocount = 0;

                try
                {
                    // Queued rather than invoked so the timer thread does not block; the delegate
                    // runs later on the UI thread, where reading the grid cells is allowed.
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        // When the folder is missing, nothing is written, but the flag is still
                        // cleared so later ticks can try again.
                        if (Directory.Exists(_savepth))
                        {
                            WriteItiran(_filepath);
                        }
                        // Clearing the flag inside the delegate ties it to the end of the write;
                        // FormClosing spins on this flag to wait for it.
                        m_iswatch = false;
                    }));
                }
                catch (Exception)
                {
                    // フォームが閉まっているのに動作する場合の対策
                    m_iswatch = false;
                }
            }

            // メール送信
            if (!m_iswatch && m_itiranmailcount > 50) // 5sec
            {
                // Unlike the save, the whole mail check runs on the timer thread itself, so the
                // flag is held only until the end of this block.
                m_iswatch = true;

                // カウンタークリア
                m_itiranmailcount = 0;

                // ファイルが存在しているか
                if (File.Exists(_filepath))
                {
                    // PCﾃﾞｰﾀ
                    PCData _pc = m_data.PC;

                    // 只今の時刻
                    DateTime _nowtime = m_data.PC.BaseTime;

                    // 送信周期
                    if (_pc.MonitorMail == "送信周期")
                    {
                        //設定から送信周期を取得
                        int _cycletime = _pc.MonitorMailTime;

                        //送信時間が一致したらメール送信
                        if (_nowtime.Hour % _cycletime == 0 && _nowtime.Minute == 0)
                        {
                            // Example with a cycle of 3 hours: at 9:00, 9 % 3 == 0 and the minute
                            // is 0, so sending is armed; at 9:01 the else branch runs instead.
                            m_isautomailstart = true;
                        }
                        else
                        {
                            // IsItiranOneMail is a latch shared with the menu form. Outside the
                            // send minute it is set back to true once, re-arming the next send;
                            // the send below sets it to false, so the later 5-second checks within
                            // the same matching minute do not send again.
                            if (!p_MenuForm.IsItiranOneMail)
                            {
                                m_isautomailstart = false;
                                p_MenuForm.IsItiranOneMail = true;
                            }
                        }

                    }
                    else if (_pc.MonitorMail == "1日")
                    {
                        //送信時間が一致したらメール送信
                        if (_nowtime.Hour == _pc.dtMonitorMailTime.Hour && _nowtime.Minute == _pc.dtMonitorMailTime.Minute)
                        {
                            // Matches only during the one minute whose hour and minute equal the
                            // configured daily time; the latch stops repeat sends within that
                            // minute.
                            m_isautomailstart = true;
                        }
                        else
                        {
                            // Re-arms the daily send once the configured minute has passed, in the
                            // same way as the cyclic branch.
                            if (!p_MenuForm.IsItiranOneMail)
                            {
                                m_isautomailstart = false;
                                // After this, the next minute that matches the schedule sends
                                // exactly one mail.
                                p_MenuForm.IsItiranOneMail = true;
                            }
                        }
                    }
                    else
                    {
                        // 設定無しなら送信無し
                        m_isautomailstart = false;
                        //フラグを解除
                        p_MenuForm.IsItiranOneMail = false;
                    }

                    // 一覧画面データメール送信
                    if (m_isautomailstart && p_MenuForm.IsItiranOneMail)
                    {
                        // Both the trigger and the latch are cleared before sending, so a slow
                        // send or a failure still leaves only one attempt for this matching
                        // minute.
                        m_isautomailstart = false;
                        p_MenuForm.IsItiranOneMail = false;

                        // メール送信先データーベース
                        MailSetting[] _mailsetting = _pc.Mails;

                        // Holds the 1-based slot numbers of accepted addresses, such as 送信先1,3; it
                        // is written into the success or failure log entry.
                        string _currectmail = string.Empty;
                        // Holds the slot numbers of rejected addresses, joined with the Japanese
                        // comma; for example, slot 2 failing the pattern gives 送信先2.
                        string _incurrectmail = string.Empty;
                        ArrayList _recvmail = new ArrayList();
                        // A loose address pattern; Match succeeds if any part of the string fits,
                        // so extra text around a valid address still passes.
                        Regex regex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

                        // Only slots with their send flag set and a non-empty address are checked.
                        // Example: slots 1 and 3 valid and slot 2 invalid give a recipient list of
                        // two, 送信先1,3 as accepted and 送信先2 as rejected.
                        for (int i = 0; i < _mailsetting.Length; i++)
                        {
                            // 送信先データーベース処理
                            if (_mailsetting[i].IsSendAddress && _mailsetting[i].SendAddress != string.Empty)
                            {
                                // Accepted addresses are both collected for sending and listed by
                                // slot number for the log.
                                if (regex.Match(_mailsetting[i].SendAddress).Success)
                                {
                                    // 間違っていなければ送信先に追加
                                    _recvmail.Add(_mailsetting[i].SendAddress);

                                    if (_currectmail == string.Empty)
                                    {
                                        // The first entry carries the 送信先 prefix, and later
                                        // entries add only a comma and the slot number.
                                        _currectmail += "送信先" + (i + 1).ToString();
                                    }
                                    else
                                    {
                                        // The slot number is i + 1, so slots read from 1 in the
                                        // log while the array is indexed from 0.
                                        _currectmail += "," + (i + 1).ToString();
                                    }
                                }
                                else
                                {
                                    if (_incurrectmail == string.Empty)
                                    {
                                        // Rejected slots use the same prefix scheme as accepted
                                        // ones, but are joined with the Japanese comma.
                                        _incurrectmail += "送信先" + (i + 1).ToString();
                                    }
                                    else
                                    {
                                        // Continues the rejected list, for example 送信先2、4.
                                        _incurrectmail += "、" + (i + 1).ToString();
                                    }
                                }
                            }
                        }

                        // Stays empty if no mail is sent; a non-empty return from SendMailData is
                        // logged below as a failure, together with its text.
                        string _sendsuccess = string.Empty;

                        // 間違っていなければ自動送信
                        if (_recvmail.Count > 0)
                        {
                            // The ArrayList is turned into a string array because SendMailData
                            // takes the recipients as string[].
                            string[] _recvmails = (string[])_recvmail.ToArray(typeof(string));

                            m_com.DebugText("\r\n一覧画面データメールを送信\r\n");
                            // Sends the CSV written by the save job as an attachment, from the
                            // configured sender address, to all accepted recipients in one call.
                            _sendsuccess = p_MenuForm.SendMailData(_pc, _pc.FromAddress, _recvmails, "一覧画面データ", "一覧画面データ添付", _filepath);
                            // Pauses this timer thread for half a second after sending, which
                            // delays this tick's counter updates by the same amount.
                            System.Threading.Thread.Sleep(500);
                        }

                        // 間違っていれば操作履歴に出力
                        if (_incurrectmail != string.Empty)
                        {
                            // Invalid addresses are written to the operation history under the
                            // automatic user, whether or not any valid address was mailed.
                            using (DataBaseData _data = new DataBaseData())
                            {
                                _data.p_User.UserID = "自動動作";
                                _data.p_User.FullName = string.Empty;
                                _data.p_Class = "一覧画面データメール送信";
                                _data.p_Content = "送信先電子メールアドレスが正しくない　" + _incurrectmail;
                                _data.p_Comment = string.Empty;
                                // Each log entry is written through m_mdbopr with a fresh
                                // DataBaseData, which the using block disposes after the write.
                                m_mdbopr.OperationDataBase(_data);
                            }
                        }

                        // エラーOR成功メッセージ
                        if (_sendsuccess != string.Empty)
                        {
                            // The failure entry carries the returned error text and the accepted
                            // slot list in its detail field.
                            using (DataBaseData _data = new DataBaseData())
                            {
                                _data.p_User.UserID = "自動動作";
                                _data.p_User.FullName = string.Empty;
                                _data.p_Class = "一覧画面データメール送信";
                                _data.p_Content = "一覧画面データメール送信失敗";
                                _data.p_Comment = string.Empty;
                                // The detail lists the error first and the recipient slots second,
                                // each under its own bracketed heading.
                                _data.p_Detail = "[エラーメッセージ]\r\n" + _sendsuccess + "\r\n[送信先電子メールアドレス]\r\n" + _currectmail;

                                m_mdbopr.OperationDataBase(_data);
                            }
                        }
                        else
                        {
                            // A success entry is written only when at least one accepted address
                            // existed; with no valid address nothing was sent and nothing is
                            // logged here.
                            if (_currectmail != string.Empty)
                            {
                                // Records which slots received the mail.
                                using (DataBaseData _data = new DataBaseData())
                                {
                                    _data.p_User.UserID = "自動動作";
                                    _data.p_User.FullName = string.Empty;
                                    _data.p_Class = "一覧画面データメール送信";
                                    _data.p_Content = "一覧画面データメール送信　" + _currectmail;
                                    _data.p_Comment = string.Empty;
                                    m_mdbopr.OperationDataBase(_data);
                                }
                            }
                        }
                    }
                }
                // Releases the save branch; this is reached whether or not the file existed or a
                // mail was due.
                m_iswatch = false;
            }

            // カウンター追加
            m_itiranautocount++;
            // Both counters grow on every visible tick and reset only when their own job starts,
            // so a blocked job fires on the first free tick after its limit.
            m_itiranmailcount++;
        }

        /// <summary>
        /// Tirancsvファイルの保存
        /// </summary>
        /// <param name="path">ﾊﾟｽ</param>
        private void WriteItiran(string path)
        {
            //ファイル出力ストリーム
            Encoding _sjisEnc = Encoding.GetEncoding("Shift_JIS");
            // Writes the grid as a Shift_JIS CSV, overwriting the file, with the transmitter ID in
            // hex added first and a unit field after each of columns 2 to 4, then stores an
            // encrypted copy named Monitor_Data.md8 next to it.
            StreamWriter _sw;

            // If the file cannot be opened because of a missing folder, a lock or missing
            // permission, the method returns without writing; the message strings are built but
            // not shown.
            try
            {
                _sw = new StreamWriter(path, false, _sjisEnc);
            }
            catch (FileNotFoundException ex)
            {
                string _str = "フォルダが見つかりませんでした。" + "\r\n\r\n" + ex.Message;
                return;
            }
            catch (IOException ex)
            {
                string _str = "ファイルがロックされている可能性があります。" + "\r\n\r\n" + ex.Message;
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                string _str = "必要なアクセス許可がありません。" + "\r\n\r\n" + ex.Message;
                return;
            }

            try
            {
                // The header starts with an extra ID field because each data row writes the hex
                // transmitter ID before the name in column 0.
                _sw.Write("送信器ID,");
                //列見出しの書き込み
                //最終列Col数-1まで繰り返し
                for (int i = 0; i < dgvItiran.Columns.Count; i++)
                {
                    // Only columns 0 to 9 reach the file; 10 and 11 hold units that are written
                    // next to their values instead. With the twelve designer columns, the header
                    // reads ID, name, date, CH1, unit, CH2, unit, accumulated value, unit, alarm,
                    // recording, signal, battery, group.
                    if (i < 10)
                    {
                        _sw.Write(dgvItiran.Columns[i].HeaderText + ",");
                    }
                    // Columns 2, 3 and 4 each get their own unit field, matching the two fields
                    // that each data row writes for them.
                    if (i == 2 || i == 3 || i == 4)
                    {
                        _sw.Write("単位,");
                    }
                }
                _sw.Write("\r\n");

                // Row r of the grid is read together with _nt[r], relying on UpdateDateData having
                // filled the rows in the same order as m_data.Terminals.
                ExTreeNode[] _nt = m_data.Terminals;

                for (int row = 0; row < dgvItiran.Rows.Count; row++)
                {
                    for (int cols = 0; cols < dgvItiran.Columns.Count; cols++)
                    {
                        // 画像
                        if (cols == 6)
                        {
                            // Recording text is written only when the root version check returns 2
                            // or more; otherwise the field stays empty.
                            if (p_MenuForm.RootVersionCheck(_nt[row]) >= 2)
                            {
                                // The image column cannot be turned into text, so the state is
                                // rebuilt from the terminal data: 1 writes 収録中, 2 writes 収録停止中,
                                // any other value an empty field.
                                switch (_nt[row].Info.Recording)
                                {
                                    default:
                                        _sw.Write(string.Empty + ",");
                                        break;
                                    case 2:
                                        // 停止中
                                        _sw.Write("収録停止中" + ",");
                                        break;
                                    case 1:
                                        // 開始中
                                        _sw.Write("収録中" + ",");
                                        break;
                                }
                            }
                            else
                            {
                                _sw.Write(string.Empty + ",");
                            }
                        }
                        // 電波
                        else if (cols == 7)
                        {
                            // -1 means no signal value, so the field is left empty; otherwise, for
                            // example, 3 writes 電波強度3. This uses the raw Denpa, not the
                            // relay-adjusted DispDenpa shown as an icon.
                            if (_nt[row].Info.Denpa != -1)
                            {
                                _sw.Write("電波強度" + _nt[row].Info.Denpa + ",");
                            }
                            else
                            {
                                _sw.Write(",");
                            }
                        }
                        // 電池
                        else if (cols == 8)
                        {
                            // AC connection takes priority over the battery level; codes 14 and 15
                            // mean no AC, matching the icon rules in UpdateDateData.
                            if (_nt[row].Info.IsACConn)
                            {
                                _sw.Write("AC電源接続" + ",");
                            }
                            else if (_nt[row].Info.Battery != -1)
                            {
                                switch (_nt[row].Info.Battery)
                                {
                                    case 14:
                                    case 15:
                                        _sw.Write("AC電源接続無し" + ",");
                                        break;
                                    default:
                                        _sw.Write("電池残量" + _nt[row].Info.Battery + ",");
                                        break;
                                }
                            }
                            else
                            {
                                _sw.Write(",");
                            }
                        }
                        // ｼﾘｱﾙ番号
                        else if (cols == 0)
                        {
                            // Writes the ID as uppercase hex, for example 255 as FF, followed by
                            // the displayed name, which yields the two fields promised by the
                            // header.
                            _sw.Write(_nt[row].Transmitter.ID.ToString("X") + ",");

                            if (dgvItiran.Rows[row].Cells[cols].Value != null)
                            {
                                _sw.Write(dgvItiran.Rows[row].Cells[cols].Value.ToString() + ",");
                            }
                            else
                            {
                                _sw.Write(string.Empty + ",");
                            }
                        }
                        else if (cols == 2 || cols == 3 || cols == 4)
                        {
                            // A null cell writes two empty fields, keeping the value and unit
                            // positions aligned with the header.
                            if (dgvItiran.Rows[row].Cells[cols].Value != null)
                            {
                                string[] _splits = { string.Empty };
                                // CH1 and CH2 take their unit from the hidden unit cells 10 and
                                // 11, which UpdateDateData fills at the value column plus 8; the
                                // accumulated value always uses ℃・Day.
                                if (cols == 2 || cols == 3)
                                {
                                    // 単位列から単位を取得
                                    if (dgvItiran.Rows[row].Cells[10 + cols - 2].Value != null)
                                    {
                                        // Index 10 + cols - 2 maps column 2 to 10 and column 3 to
                                        // 11.
                                        _splits[0] = dgvItiran.Rows[row].Cells[10 + cols - 2].Value.ToString();
                                    }
                                    else
                                    {
                                        _splits[0] = string.Empty;
                                    }
                                }
                                else if (cols == 4)
                                {
                                    _splits[0] = "℃・Day";
                                }

                                // The cell text is cut at the unit. Example: 25.3℃ with unit ℃
                                // splits into 25.3 and an empty part, so the line gets 25.3 and
                                // then ℃ as separate fields.
                                string[] _tmp = dgvItiran.Rows[row].Cells[cols].Value.ToString().Split(_splits, StringSplitOptions.None);

                                if (_tmp.Length != 0)
                                {
                                    _sw.Write(_tmp[0] + ",");

                                    // When the text begins with the unit or is empty, the first
                                    // part is empty, so the unit field is also left empty.
                                    if (_tmp[0] != string.Empty)
                                    {
                                        _sw.Write(_splits[0] + ",");
                                    }
                                    else
                                    {
                                        _sw.Write(string.Empty + ",");
                                    }
                                }
                            }
                            else
                            {
                                _sw.Write(string.Empty + "," + string.Empty + ",");
                            }
                        }
                        // 単位に印刷しない
                        else if (cols < 10)
                        {
                            // Columns 1, 5 and 9 are written as their displayed text, with null as
                            // an empty field.
                            if (dgvItiran.Rows[row].Cells[cols].Value != null)
                            {
                                _sw.Write(dgvItiran.Rows[row].Cells[cols].Value.ToString() + ",");
                            }
                            else
                            {
                                _sw.Write(string.Empty + ",");
                            }

                        }
                    }
                    // Every row ends with CRLF, matching the header line.
                    _sw.Write("\r\n");
                }
                // The writer is closed before encryption so that the encryption step reads the
                // complete file.
                _sw.Close();

                string _savepath = Path.GetDirectoryName(path);

                // 暗号化
                clsCommonKey _encocode = new clsCommonKey();
                // The encrypted copy is written in the same folder as the CSV under a fixed name,
                // so each save overwrites the previous copy.
                _encocode.EncryptFile(path, _savepath + "/Monitor_Data.md8", "YOUR_ENCRYPTION_KEY");

            }
            catch (Exception ex)
            {
                // Errors while writing or encrypting are only logged; the caller still clears
                // m_iswatch after this returns.
                m_debug.DebugLog("WriteItiran", ex);
            }
            finally
            {
                // Disposes the writer whether writing succeeded or failed.
                _sw.Dispose();
            }
        }

        /// <summary>
        /// グループボタン
        /// </summary>
        private void btnGroup1_Click(object sender, EventArgs e)
        {
            // Each click flips the group flag; the colour shows on or off and GroupGridVisible
            // hides or shows every row of that group.
            m_ongroup1 = !m_ongroup1;

            if (m_ongroup1)
            {
                // Restores this button's fixed colour when the group is shown again;
                // SystemColors.Control marks it as hidden.
                btnGroup1.BackColor = Color.FromArgb(255, 224, 192);
            }
            else
            {
                btnGroup1.BackColor = SystemColors.Control;
            }

            // Only rows whose group cell equals 1 are affected; other groups keep their own state.
            GroupGridVisible(m_ongroup1, 1);

        }
        /// <summary>
        /// Same toggle as group 1, for rows in group 2.
        /// </summary>
        private void btnGroup2_Click(object sender, EventArgs e)
        {
            m_ongroup2 = !m_ongroup2;

            if (m_ongroup2)
            {
                btnGroup2.BackColor = Color.FromArgb(192, 255, 255);
            }
            else
            {
                btnGroup2.BackColor = SystemColors.Control;
            }

            GroupGridVisible(m_ongroup2,2);

        }
        /// <summary>
        /// Same toggle, for rows in group 3.
        /// </summary>
        private void btnGroup3_Click(object sender, EventArgs e)
        {
            m_ongroup3 = !m_ongroup3;

            if (m_ongroup3)
            {
                btnGroup3.BackColor = Color.FromArgb(192, 192, 255);
            }
            else
            {
                btnGroup3.BackColor = SystemColors.Control;
            }

            GroupGridVisible(m_ongroup3, 3);
        }
        /// <summary>
        /// Same toggle, for rows in group 4.
        /// </summary>
        private void btnGroup4_Click(object sender, EventArgs e)
        {
            m_ongroup4 = !m_ongroup4;

            if (m_ongroup4)
            {
                btnGroup4.BackColor = Color.FromArgb(255, 192, 192);
            }
            else
            {
                btnGroup4.BackColor = SystemColors.Control;
            }

            GroupGridVisible(m_ongroup4, 4);
        }
        /// <summary>
        /// Same toggle, for rows in group 5.
        /// </summary>
        private void btnGroup5_Click(object sender, EventArgs e)
        {
            m_ongroup5 = !m_ongroup5;

            if (m_ongroup5)
            {
                btnGroup5.BackColor = Color.FromArgb(255, 192, 255);
            }
            else
            {
                btnGroup5.BackColor = SystemColors.Control;
            }

            GroupGridVisible(m_ongroup5, 5);
        }
        /// <summary>
        /// Same toggle, for rows in group 6.
        /// </summary>
        private void btnGroup6_Click(object sender, EventArgs e)
        {
            m_ongroup6 = !m_ongroup6;

            if (m_ongroup6)
            {
                btnGroup6.BackColor = Color.FromArgb(255, 255, 192);
            }
            else
            {
                btnGroup6.BackColor = SystemColors.Control;
            }

            GroupGridVisible(m_ongroup6, 6);
        }

        /// <summary>
        /// Shows either both measurement columns or the accumulated-value column, never both; the
        /// radio buttons are hidden, and this runs when Load sets rdoCH.Checked.
        /// </summary>
        private void rdoCH_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCH.Checked)
            {
                this.dgvItiran.Columns["colCH1"].Visible = true;
                this.dgvItiran.Columns["colCH2"].Visible = true;
                this.dgvItiran.Columns["col積算値"].Visible = false;
            }
            else
            {
                this.dgvItiran.Columns["colCH1"].Visible = false;
                this.dgvItiran.Columns["colCH2"].Visible = false;
                this.dgvItiran.Columns["col積算値"].Visible = true;
            }
        }

        /// <summary>
        /// The visible switch between measured and accumulated values lives in AddDataGridVisible,
        /// which keeps its state in the button text.
        /// </summary>
        private void btnCHValue_Click(object sender, EventArgs e)
        {
            AddDataGridVisible();
        }

        private void dgvItiran_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws column headers with the normal background over the whole cell but the text and
        /// borders only in the lower half; cells with row index -1 are the header row.
        /// </summary>
        private void dgvItiran_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // ヘッダーのみ
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                // 既定の背景色を描く
                e.PaintBackground(e.CellBounds, false);
                // 前景(テキストと罫線)は下半分に表示させる
                Rectangle rctAfter = e.CellBounds;
                // With the 43-pixel header height, integer division gives 21, so the content
                // starts 21 pixels down and is 21 pixels tall.
                rctAfter.Y = rctAfter.Y + e.CellBounds.Height / 2;
                rctAfter.Height = e.CellBounds.Height / 2;
                // Handled stops the grid from painting the header again over this custom drawing.
                e.PaintContent(rctAfter);

                // ペイント処理が済んだことをマーク
                e.Handled = true;
            }
        }

        /// <summary>
        /// フラグ更新
        /// </summary>
        public void UpdateDateFlag()
        {
            // Colours the date cell of each row orange while its transmitter is monitoring and
            // white otherwise, then sets the status bar from the form's own flag.
            ExTreeNode[] _nt = m_data.Terminals;

            //========================
            // 動作状態
            //========================
            for (int i = 0; i < _nt.Length; i++)
            {
                // Stops when the grid has fewer rows than there are terminals, for example before
                // the first fill, instead of indexing past the last row.
                if (dgvItiran.Rows.Count < i + 1)
                {
                    break;
                }

                if (_nt[i].Transmitter.TotalFlag.IsMonitor)
                {
                    //モニタリングする
                    dgvItiran.Rows[i].Cells[1].Style.BackColor = Color.Orange;
                }
                else
                {
                    //モニタリングしない
                    dgvItiran.Rows[i].Cells[1].Style.BackColor = Color.White;

                }
            }

            // The status text follows p_Flag, not the per-transmitter flags above.
            if (m_flag.IsMonitor)
            {
                this.statuslabel1.Text = "モニタリング中";
            }
            else
            {
                this.statuslabel1.Text = string.Empty;
            }
        }

        /// <summary>
        /// 一覧再描画
        /// </summary>
        /// <param name="isterminalcount">Transmitter.Countを使って再設定。送信器の増減時のみ使用する</param>
        public void UpdateDateData(bool isterminalcount)
        {
            // Fills or refreshes one row per terminal: name, latest time, values, alarm text and
            // icons, and group colour and visibility. With true, all rows are removed and re-added
            // first; with false, the existing rows are updated in place at the same indexes.
            ExTreeNode[] _nt = m_data.Terminals;

            //============================
            // 送信器数
            //============================
            if (isterminalcount)
            {
                // Clearing the rows also drops the group and unit cells, which the loop below
                // writes again for each row.
                dgvItiran.Rows.Clear();

                if (m_isappmode)
                {
                    // 受信監視テーブルを送信器数・収録分だけ作成
                    using (DataBaseData _data = new DataBaseData())
                    {
                        // In app mode a full rebuild also clears the list table in the database,
                        // which ItiranDataBase at the end fills again from the terminals.
                        m_mdbopr.ItiranDeleteDataBase(_data);
                    }
                }
            }

            if (m_isappmode)
            {
                // 受信器Ver1.10以下は積算値が取れないので無効にする
                if (p_MenuForm.ReceiverVersion == retVersion.ReceiverVersion1)
                {
                    // An older receiver cannot supply accumulated values, so the button is
                    // disabled; if the grid is currently showing them, which the button text
                    // 測定値の表示 indicates, it is switched back to measured values.
                    btnCHValue.Enabled = false;
                    if (this.btnCHValue.Text == "測定値の表示")
                    {
                        AddDataGridVisible();
                    }
                }
                else
                {
                    btnCHValue.Enabled = true;
                }

            }

            //===============================
            // 送信器列
            //===============================
            string _caution = string.Empty;

            // Any exception ends the row loop and is logged, but the group button names below are
            // still updated.
            try
            {
                for (int i = 0; i < _nt.Length; i++)
                {
                    // 積算値用
                    int _treerootcheck;
                    if (m_isappmode)
                    {
                        // Result 2 means the transmitter's root can report accumulated values;
                        // outside app mode every transmitter is treated as able to.
                        _treerootcheck = p_MenuForm.RootVersionCheck(_nt[i]);
                    }
                    else
                    {
                        _treerootcheck = 2;
                    }

                    // 追加ならば
                    if (isterminalcount)
                    {
                        // New rows are appended in terminal order, which is what keeps row i tied
                        // to _nt[i].
                        dgvItiran.Rows.Add();
                    }

                    //===============================
                    // 列
                    //===============================
                    if (dgvItiran.Rows.Count > 0)
                    {
                        _caution = string.Empty;

                        // 送信器名
                        dgvItiran.Rows[i].Cells[0].Value = p_MenuForm.TransmitterIDMessage(m_data.PC, _nt[i].Transmitter);

                        // 計測日時面
                        DateTime _measstart = new DateTime();
                        DateTime _measend = new DateTime();
                        DateTime _alarmtime = new DateTime();
                        CHData[] _tmpch;
                        // Uses whichever record, monitoring or warning, has the later end time, so
                        // the row shows the newest reading; on a tie the warning record is used.
                        if (_nt[i].Monitor.EndDate > _nt[i].Warning.EndDate)
                        {
                            _measstart = _nt[i].Monitor.StartDate;
                            _measend = _nt[i].Monitor.EndDate;
                            _tmpch = _nt[i].Monitor.GetChs();
                        }
                        else
                        {
                            _measstart = _nt[i].Warning.StartDate;
                            _measend = _nt[i].Warning.EndDate;
                            _tmpch = _nt[i].Warning.GetChs();
                        }

                        // _alarmtime is the default DateTime, so a start time still at its default
                        // value means there is no reading and the date cell is left empty.
                        if (_alarmtime.CompareTo(_measstart) != 0)
                        {
                            dgvItiran.Rows[i].Cells[1].Value = _measend.ToString("MM/dd HH:mm");
                        }
                        else
                        {
                            dgvItiran.Rows[i].Cells[1].Value = string.Empty;
                        }

                        // Column 5 text is always red; its text is built in _caution below.
                        dgvItiran.Rows[i].Cells[5].Style.ForeColor = Color.Red;

                        // Counts the enabled channels; the humidity check below runs only when at
                        // least two are enabled.
                        int _chcountWarning = 0;

                        for (int j = 0; j < _tmpch.Length; j++)
                        {
                            //測定データー面
                            int _column = 0;
                            // Picks the grid column for this channel. For types 5 and 21 a first
                            // channel in volts goes to column 2, anything else to 3. For the other
                            // types ℃ goes to 2, and a unitless first channel also goes to 2.
                            // Example: ℃ then %RH fills columns 2 and 3.
                            if (_nt[i].Transmitter.Type == 5 || _nt[i].Transmitter.Type == 21)
                            {
                                if (j == 0 && _tmpch[j].Unit == "V")
                                {
                                    _column = 2;
                                }
                                else
                                {
                                    _column = 3;
                                }
                            }
                            else
                            {
                                if (_tmpch[j].Unit == "℃")
                                {
                                    _column = 2;
                                }
                                else
                                {
                                    _column = 3;
                                    if (_tmpch[j].Unit == string.Empty && j == 0)
                                    {
                                        _column = 2;
                                    }
                                }
                            }

                            // A disabled channel is shown as an empty grey cell and keeps no alarm
                            // state.
                            if (_tmpch[j].Enabled)
                            {
                                //値設定
                                dgvItiran.Rows[i].Cells[_column].Value = p_MenuForm.ParametersChange(_tmpch[j].NearValue, _tmpch[j].Decimal, _tmpch[j].Unit);
                                //単位行使用
                                dgvItiran.Rows[i].Cells[_column + 8].Value = _tmpch[j].Unit;

                                string _caution1 = string.Empty;
                                // Alarm text is looked up by channel index, so only the first two
                                // channels can raise an alarm here.
                                if (j == 0)
                                {
                                    _caution1 = _nt[i].Info.WarningTypeCH1;
                                }
                                else if (j == 1)
                                {
                                    _caution1 = _nt[i].Info.WarningTypeCH2;
                                }

                                // A non-empty alarm text turns the cell red with a tooltip and
                                // sets the caution to 測定, unless warnings are switched off with
                                // p_isWarningStart.
                                if (_caution1 != string.Empty && m_iswarningStart)
                                {
                                    dgvItiran.Rows[i].Cells[_column].ToolTipText = "警報発生\n" + _caution1;
                                    dgvItiran.Rows[i].Cells[_column].Style.BackColor = Color.Red;
                                    _caution = "測定";
                                }
                                else
                                {
                                    dgvItiran.Rows[i].Cells[_column].ToolTipText = string.Empty;
                                    dgvItiran.Rows[i].Cells[_column].Style.BackColor = Color.White;
                                }

                                _chcountWarning++;
                            }
                            else
                            {
                                dgvItiran.Rows[i].Cells[_column].Value = string.Empty;
                                dgvItiran.Rows[i].Cells[_column].Style.BackColor = Color.Gray;
                            }

                            //積算データー面
                            //CH1・温度を1積算値に表示
                            if (_treerootcheck == 2)
                            {
                                // For types 5 and 21 a volt channel blanks the accumulated cell;
                                // for other types the ℃ channel supplies the accumulated value.
                                // The last channel that matches wins.
                                if (_nt[i].Transmitter.Type == 5 || _nt[i].Transmitter.Type == 21)
                                {
                                    if (_tmpch[j].Unit == "V")
                                    {
                                        dgvItiran.Rows[i].Cells[4].Value = string.Empty;
                                        dgvItiran.Rows[i].Cells[4].Style.BackColor = Color.Gray;
                                    }
                                }
                                else
                                {
                                    if (_tmpch[j].Unit == "℃")
                                    {
                                        dgvItiran.Rows[i].Cells[4].Value = p_MenuForm.ParametersChangeAdd(_tmpch[j].AdditionValue, _tmpch[j].Decimal, _tmpch[j].Unit);
                                        dgvItiran.Rows[i].Cells[4].Style.BackColor = Color.White;
                                    }
                                }
                            }
                            else
                            {
                                // Roots below version 2 cannot report accumulated values, so the
                                // cell is blanked and greyed.
                                dgvItiran.Rows[i].Cells[4].Value = string.Empty;
                                dgvItiran.Rows[i].Cells[4].Style.BackColor = Color.Gray;
                            }
                        }

                        // 湿度が範囲外のときは---表示にする
                        if (_chcountWarning >= 2)
                        {
                            // Maps each channel to its column with the same rule as above for
                            // non-5/21 types, then replaces any humidity above 100 with ---,
                            // unless the cell already shows an out-of-range, error or --- marker.
                            for (int ch = 0; ch < _tmpch.Length; ch++)
                            {
                                int _col = 0;
                                if (_tmpch[ch].Unit == "℃")
                                {
                                    _col = 2;
                                }
                                else
                                {
                                    _col = 3;
                                    if (_tmpch[ch].Unit == string.Empty && ch == 0)
                                    {
                                        _col = 2;
                                    }
                                }

                                // Reads back the text just written, so the markers compared below
                                // are those produced by ParametersChange.
                                string _zerochk = dgvItiran.Rows[i].Cells[_col].Value.ToString();

                                if (_tmpch[ch].Unit == "%RH")
                                {
                                    if (_zerochk != "↑↑↑"
                                        && _zerochk != "↓↓↓"
                                        && _zerochk != "ERR"
                                        && _zerochk != "---"
                                        && _tmpch[ch].NearValue > 100)
                                    {
                                        dgvItiran.Rows[i].Cells[_col].Value = "---";
                                        _zerochk = "---";
                                    }
                                }

                                // When this channel's text is ---, the same marker is also copied
                                // into column ch + 2; a null cell there is replaced with an empty
                                // string.
                                if (_tmpch[ch].Unit != "V")
                                {
                                    if (dgvItiran.Rows[i].Cells[ch + 2].Value != null)
                                    {
                                        if (_zerochk == "---"
                                            && dgvItiran.Rows[i].Cells[ch + 2].Value.ToString() != "---")
                                        {
                                            dgvItiran.Rows[i].Cells[ch + 2].Value = _zerochk;
                                        }
                                    }
                                    else
                                    {
                                        dgvItiran.Rows[i].Cells[ch + 2].Value = string.Empty;
                                    }
                                }
                            }
                        }

                        // Lost log data and equipment faults add to the caution text with slashes;
                        // for example, a measurement alarm plus an equipment fault gives 測定/機器.
                        if (_nt[i].Transmitter.TotalFlag.IsLossLogData && m_iswarningStart)
                        {
                            if (_caution != string.Empty)
                            {
                                _caution += "/";
                            }

                            _caution += "欠損";
                        }

                        if (_nt[i].Transmitter.TotalFlag.IsUnusualEquipment && m_iswarningStart)
                        {
                            if (_caution != string.Empty)
                            {
                                _caution += "/";

                            }
                            _caution += "機器";
                            // The equipment tooltip carries the fault text; the tooltip is cleared
                            // whenever no equipment alarm is shown.
                            dgvItiran.Rows[i].Cells[5].ToolTipText = "機器異常警報発生\n" + _nt[i].Info.WarningAbnormal;
                        }
                        else
                        {
                            dgvItiran.Rows[i].Cells[5].ToolTipText = string.Empty;
                        }

                        dgvItiran.Rows[i].Cells[5].Value = _caution;

                        //================
                        // 電波強度面
                        //================
                        short _denpa = _nt[i].Info.Denpa;

                        // アプリケーションを起動して初回のみ、中継機を見ます
                        if (m_isappmode)
                        {
                            // Walks up the tree while the parent shows the relay icon and keeps
                            // the weakest level; example: transmitter 4 behind a relay at 2
                            // displays 2. The walk stops at the first parent that is not a relay.
                            if (_nt[i].Parent != null)
                            {
                                for (ExTreeNode _pnp = (ExTreeNode)_nt[i].Parent; _pnp != null; _pnp = (ExTreeNode)_pnp.Parent)
                                {
                                    if (_pnp.SelectedImageIndex != (int)NodeIcon.Relay)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        if (_pnp.Info.Denpa < _denpa)
                                        {
                                            _denpa = _pnp.Info.Denpa;
                                        }
                                    }
                                }
                            }
                            // The result is saved in DispDenpa so that a form outside app mode can
                            // show the same level without walking the tree.
                            _nt[i].Info.DispDenpa = _denpa;
                        }
                        else
                        {
                            // Outside app mode the level saved by an app-mode form is used as it
                            // is.
                            _denpa = _nt[i].Info.DispDenpa;
                        }

                        //================
                        // CT内面
                        //================
                        Bitmap _img;

                        //CTの幅
                        int _width = 65;
                        int _height = 58;

                        // Recording icons appear only when the signal level is above 0; with no
                        // signal, the cell is emptied and stays white.
                        if (_denpa > 0)
                        {
                            // 1 is recording and 2 is stopped; any other value empties the cell
                            // and greys it. The NullValue set in Load makes the empty cells draw
                            // blank.
                            switch (_nt[i].Info.Recording)
                            {
                                case 1:
                                    _img = new Bitmap(Properties.Resources.収録中, _width, _height);
                                    dgvItiran.Rows[i].Cells[6].Value = _img;
                                    dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.White;
                                    break;
                                case 2:
                                    _img = new Bitmap(Properties.Resources.収録停止中, _width, _height);
                                    dgvItiran.Rows[i].Cells[6].Value = _img;
                                    dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.White;
                                    break;
                                default:
                                    dgvItiran.Rows[i].Cells[6].Value = null;
                                    dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.Gray;
                                    break;
                            }
                        }
                        else
                        {
                            dgvItiran.Rows[i].Cells[6].Value = null;
                            dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.White;
                        }

                        //================
                        // アンテナ
                        //================
                        //電波強度の幅
                        _width = 50;
                        _height = 33;
                        // Levels 0 to 4 pick the cross icon and bar icons 0 to 3. Any other level,
                        // such as -1, shows no icon and also blanks the date and both value cells,
                        // greying the value cells.
                        switch (_denpa)
                        {
                            case 0:
                                _img = new Bitmap(Properties.Resources.bmp_アンテナ_バツ, _width, _height);
                                break;
                            case 1:
                                _img = new Bitmap(Properties.Resources.bmp_アンテナ_0, _width, _height);
                                break;
                            case 2:
                                _img = new Bitmap(Properties.Resources.bmp_アンテナ_1, _width, _height);
                                break;
                            case 3:
                                _img = new Bitmap(Properties.Resources.bmp_アンテナ_2, _width, _height);
                                break;
                            case 4:
                                _img = new Bitmap(Properties.Resources.bmp_アンテナ_3, _width, _height);
                                break;
                            default:
                                _img = null;
                                dgvItiran.Rows[i].Cells[1].Value = string.Empty;
                                dgvItiran.Rows[i].Cells[2].Value = string.Empty;
                                dgvItiran.Rows[i].Cells[2].Style.BackColor = Color.Gray;
                                dgvItiran.Rows[i].Cells[3].Value = string.Empty;
                                dgvItiran.Rows[i].Cells[3].Style.BackColor = Color.Gray;
                                break;
                        }
                        // The signal cell is written for every level, so a null image here clears
                        // an earlier icon.
                        dgvItiran.Rows[i].Cells[7].Value = _img;


                        //================
                        //デフォルト電池面
                        //================
                        _width = 60;
                        _height = 40;
                        // No battery icon is shown without a signal. The AC images are 12 pixels
                        // taller, 52 instead of 40.
                        if (_denpa > 0)
                        {
                            if (_nt[i].Info.IsACConn)
                            {
                                _height += 12;
                                _img = new Bitmap(Properties.Resources.AC電源, _width, _height);
                            }
                            else
                            {
                                // 0 to 4 select the empty-to-full battery icons; 14 and 15 mean AC
                                // not connected; other codes show nothing.
                                switch (_nt[i].Info.Battery)
                                {
                                    case 0:
                                        //電池切れ
                                        _img = new Bitmap(Properties.Resources.電池_X, _width, _height);
                                        break;
                                    case 1:
                                        //電池残なし
                                        _img = new Bitmap(Properties.Resources.電池_0, _width, _height);
                                        break;
                                    case 2:
                                        //電池残少
                                        _img = new Bitmap(Properties.Resources.電池_1, _width, _height);
                                        break;
                                    case 3:
                                        //電池残中
                                        _img = new Bitmap(Properties.Resources.電池_2, _width, _height);
                                        break;
                                    case 4:
                                        //電池残多
                                        _img = new Bitmap(Properties.Resources.電池_3, _width, _height);
                                        break;
                                    case 14:
                                    case 15:
                                        //AC電源接続無し
                                        _height += 12;
                                        _img = new Bitmap(Properties.Resources.AC電源_バツ, _width, _height);
                                        break;
                                    default:
                                        _img = null;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            _img = null;
                        }

                        dgvItiran.Rows[i].Cells[8].Value = _img;

                        // The hidden group cell is what GroupRowsVisible compares against, so it
                        // must be written before the visibility calls below.
                        dgvItiran.Rows[i].Cells[9].Value = _nt[i].Transmitter.GroupNo;

                        // Only groups 1 to 6 colour the name cell; other numbers leave its colour
                        // unchanged.
                        switch (_nt[i].Transmitter.GroupNo)
                        {
                            case 1:
                                dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group.GroupColor1;
                                break;
                            case 2:
                                dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group.GroupColor2;
                                break;
                            case 3:
                                dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group.GroupColor3;
                                break;
                            case 4:
                                dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group.GroupColor4;
                                break;
                            case 5:
                                dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group.GroupColor5;
                                break;
                            case 6:
                                dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group.GroupColor6;
                                break;
                        }

                        // Applies all six filters to this row; only the one matching its group
                        // changes it, so rows outside groups 1 to 6 stay visible.
                        GroupRowsVisible(i, m_ongroup1, 1);
                        GroupRowsVisible(i, m_ongroup2, 2);
                        GroupRowsVisible(i, m_ongroup3, 3);
                        GroupRowsVisible(i, m_ongroup4, 4);
                        GroupRowsVisible(i, m_ongroup5, 5);
                        GroupRowsVisible(i, m_ongroup6, 6);

                        // Clears the selection after each row so no cell stays highlighted.
                        dgvItiran.ClearSelection();
                    }
                    else
                    {
                        // Reached only when the grid has no rows, which ends the whole method,
                        // skipping the database write.
                        return;
                    }
                }

                // 受信監視グリッド
                if (m_isappmode)
                {
                    // In app mode the current terminals and warning setting are written to the
                    // list table after every fill, so the table follows the grid.
                    using (DataBaseData _data = new DataBaseData())
                    {
                        _data.p_Comment = string.Empty;
                        _data.p_Terminals = _nt;
                        _data.p_IsWarningStart = m_iswarningStart;
                        _data.p_pc = m_data.PC;

                        m_mdbopr.ItiranDataBase(_data);
                    }
                }
            }
            catch (Exception ex)
            {
                clsDebugLog _log = new clsDebugLog();
                _log.DebugLog(ex);
            }

            // Button names are refreshed on every call, even after an exception in the fill, so
            // group renames appear without reopening the form.
            btnGroup1.Text = m_data.Group.GroupName1;
            btnGroup2.Text = m_data.Group.GroupName2;
            btnGroup3.Text = m_data.Group.GroupName3;
            btnGroup4.Text = m_data.Group.GroupName4;
            btnGroup5.Text = m_data.Group.GroupName5;
            btnGroup6.Text = m_data.Group.GroupName6;

        }

        #region ***** private *****
        /// <summary>
        /// 指定した単語が含まれているかを調べる
        /// </summary>
        /// <param name="target">検索対象となる文字列</param>
        /// <param name="word">target内に含まれているかを調べたい文字列</param>
        /// <returns>wordが含まれていればTrue</returns>
        private static bool HasString(string target, string word)
        {
            // An empty word returns false, although IndexOf would report it as found at 0.
            // Example: ABC with B returns true.
            if (word == "")
            {
                return false;
            }

            // IndexOf(string) compares with the current culture, not byte by byte.
            if (target.IndexOf(word) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 画像アニメーション
        /// </summary>
        public void ItiranAnime()
        {
            // The menu form's watch-error flag decides between the stopped and the running image.
            if (p_MenuForm.p_IsWatchError)
            {
                StopAnime();
            }
            else
            {
                StartAnime();
            }
        }

        private void StartAnime()
        {
            // The picture box is enabled with the animated image while communication runs.
            picRead.Image = null;
            picRead.Image = Properties.Resources.通信中gif4;
            picRead.Enabled = true;
        }

        private void StopAnime()
        {
            // The stopped image is copied into a new Bitmap, and the picture box is disabled.
            Bitmap _tmp = new Bitmap(Properties.Resources.通信停止中);
            picRead.Enabled = false;
            picRead.Image = null;
            picRead.Image = _tmp;
        }

        /// <summary>
        /// The button text names the view that a click will switch to. At start it reads 積算値の表示, so
        /// a click shows the accumulated column and changes the text to 測定値の表示; the next click goes
        /// back.
        /// </summary>
        private void AddDataGridVisible()
        {
            if (this.btnCHValue.Text == "測定値の表示")
            {
                this.dgvItiran.Columns["colCH1"].Visible = true;
                this.dgvItiran.Columns["colCH2"].Visible = true;
                this.dgvItiran.Columns["col積算値"].Visible = false;
                this.btnCHValue.Text = "積算値の表示";
                // The background colour changes with the view so the current mode can be seen on
                // the button.
                this.btnCHValue.BackColor = Color.FromArgb(255, 240, 245);
            }
            else
            {
                this.dgvItiran.Columns["colCH1"].Visible = false;
                this.dgvItiran.Columns["colCH2"].Visible = false;
                this.dgvItiran.Columns["col積算値"].Visible = true;
                this.btnCHValue.Text = "測定値の表示";
                this.btnCHValue.BackColor = Color.FromArgb(240, 248, 255);
            }
        }

        /// <summary>
        /// Applies one group's flag to every row; rows of other groups are left untouched.
        /// </summary>
        private void GroupGridVisible(bool ongroup, short group)
        {
            for (int i = 0; i < dgvItiran.RowCount; i++)
            {
                GroupRowsVisible(i, ongroup, group);
            }
        }

        private void GroupRowsVisible(int index, bool ongroup, short group)
        {
            // The group cell holds the transmitter's group number; a row whose number differs from
            // group is not changed.
            if (Convert.ToInt32(dgvItiran.Rows[index].Cells[9].Value) == group)
            {
                if (!ongroup)
                {
                    dgvItiran.Rows[index].Visible = false;
                }
                else
                {
                    dgvItiran.Rows[index].Visible = true;
                }
            }
        }

        #endregion

    }
}
