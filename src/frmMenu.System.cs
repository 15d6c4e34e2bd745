/*
 * Startup and housekeeping for the main menu form. Depending on the start mode and the database
 * kind, it loads or creates settings, can run a defaults wizard, and can restore the database from
 * a backup file. At run time it starts the watch timer, exports a daily CSV file at a configured
 * minute, formats readings that carry sentinel codes, checks transmitter versions along the tree,
 * applies changed PC settings, and checks disk and database capacity. Several startup steps start
 * a worker thread and then pump the UI loop with DoEvents until the worker clears a shared flag
 * (IsDBTableCreate, IsUpdateStartStop, m_IsRestore). m_data is the shared holder of PC, Group,
 * Receivers and Terminals that all of these read and replace.
 */
namespace AnalysisMD {
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing.Text;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using AnalysisMD;
    using Microsoft.VisualBasic;
    using System.Data.OleDb;

    public partial class frmMenu : ctl.BaseForm {
        /// <summary>
        /// Two flags drive this. The else branch sets m_isautocsvstart when BaseTime's hour and
        /// minute match CSVAutoSaveTime. Once that minute has passed, it clears the start flag and
        /// sets m_isonecsv again. The export runs only while both flags are true and clears both,
        /// so it runs at most once per scheduled minute. Every path returns true.
        /// </summary>
        private bool CSVAutoSave() {
            DateTime now = m_data.PC.BaseTime;
            if ((this.m_isautocsvstart && this.m_isonecsv) ) {
                // While a background save, import, export or automatic log collection is running,
                // both flags stay set, so a later call in the same minute retries the export.
                if ((((this.m_mdbopr.IsBackGroundSaveLogData || this.p_IsImport) || this.p_IsExport) || this.m_isautologcollected)) {
                    return true;
                }
                // Both flags are cleared before the export. While the clock is still in the
                // scheduled minute, m_isonecsv stays false, so a second export cannot start until
                // the minute has passed and the flag is set again.
                this.m_isautocsvstart = false;
                this.m_isonecsv = false;
                ExTreeNode[] array = m_data.Terminals;
                if ((array.Length == 0)) {
                    return true;
                }
                PCData pc = m_data.PC;
                // The window ends at today's date plus dtCSVEnd's time of day and starts one day
                // earlier. With dtCSVEnd at 08:00, it covers yesterday 08:00 to today 08:00.
                DateTime time2 = (now.Date + pc.dtCSVEnd.TimeOfDay);
                DataBaseData _data = new DataBaseData();
                _data.p_dtStart = time2.AddDays(-1.0);
                _data.p_dtEnd = time2;
                // A clone of the terminal array is passed, so the query works on a fixed set of
                // terminals.
                _data.p_Terminals = (ExTreeNode[]) array.Clone();
                this.m_mdbopr.PeriodAllData(_data);
                DataTable tableSQL = _data.p_TableSQL;
                // With no rows, no file is written and the status label is not touched. If the
                // folder is missing, the label is set and then cleared without writing anything.
                if ((tableSQL.Rows.Count != 0)) {
                    this.CSVAutoStatus(false);
                    if ((Directory.Exists(pc.CsvAutoPath) == true)) {
                        this.m_frm.CsvExport.p_data = this.m_data;
                        // The file name uses DateTime.Now, not BaseTime, in the form
                        // yyyyMMddHHmmss.csv. WriteCSV reports failure by returning a non-empty
                        // message.
                        string _message = this.m_frm.CsvExport.WriteCSV((this.m_data.PC.CsvAutoPath + @"/" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv"), tableSQL, array, pc, false);
                        if ((_message != string.Empty)) {
                            // BeginInvoke queues the message box on the form's UI thread, so the
                            // export does not wait for the user to close it.
                            this.BeginInvoke(new MethodInvoker(
                                () => {
                                            m_msg.MessageShowDefault1(null, _message, "自動CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                      }
                            ));
                        }
                    }
                    CSVAutoStatus(true);
                }
            }
            else {
                // Only the hour and minute are compared, so this branch is true on every call
                // during that one minute.
                if(now.Hour == m_data.PC.CSVAutoSaveTime.Hour && now.Minute == m_data.PC.CSVAutoSaveTime.Minute) {
                    this.m_isautocsvstart = true;
                }
                else {
                    if(!m_isonecsv) {
                        m_isautocsvstart = false;
                        m_isonecsv = true;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Counts ticks in m_UserTimeOut. Elsewhere this count can be compared with a timeout
        /// limit.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            m_UserTimeOut++;
        }
        /// <summary>
        /// The flag works in reverse of what its name suggests: false shows the in-progress text,
        /// and true clears the label. The change is queued with BeginInvoke so it runs on the UI
        /// thread.
        /// </summary>
        private void CSVAutoStatus(bool enable) {
            this.BeginInvoke(new MethodInvoker(
                () => {
                    string message = "CSV自動出力中";
                    if (enable) {
                        this.statuslabel4.Text = string.Empty;
                    } else {
                        this.statuslabel4.Text = message;
                    }
                }
            ));
        }

        /// <summary>
        /// Sets isWatch before waiting on the form's monitor for up to 80000 ms (80 s). The result
        /// of TryEnter is not checked.
        /// </summary>
        public void ThreadingMonitorEnter() {
            this.m_counter.isWatch = true;
            System.Threading.Monitor.TryEnter(this, 80000);
        }

        /// <summary>
        /// Must pair with ThreadingMonitorEnter. It releases the monitor first and only then clears
        /// isWatch.
        /// </summary>
        public void ThreadingMonitorExit() {
            System.Threading.Monitor.Exit(this);
            m_counter.isWatch = false;
        }

        private bool InitTableCheck() {
            LogDataDb _Class = new LogDataDb();
            // The flag is set before the thread starts, so the wait loop below cannot see a stale
            // false and return before NewSqlServerDBCreate has run.
            _Class.IsDBTableCreate = true;
            new Thread(_Class.NewSqlServerDBCreate) { IsBackground = true }.Start();
            // Pumps the message loop every 10 ms so the window stays responsive until the worker
            // clears IsDBTableCreate. The method then always returns true.
            while (_Class.IsDBTableCreate) {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Returns false only when an exception is thrown; in that case it logs the error and shows
        /// it with its stack trace. The using block disposes the LogDataDb on both paths.
        /// </summary>
        private bool InitGetDBData() {
            //データベース
            LogDataDb _Class;
            try {
                using (_Class = new LogDataDb()) {
                    _Class.UseDB = this.m_data.UseDB;
                    // With UseDB 0, it records the startup in the operation history, registers the
                    // default units and copies the settings loaded from the database into m_data.
                    // Any other value connects to the MDB and checks its tables instead.
                    if (this.m_data.UseDB == 0) {
                        _Class.InsertOperationHistory("N/A", string.Empty, "アプリケーションの起動/終了", "アプリケーションの起動", "");
                        // The two arrays are paired by index, so each unit gets the interval in
                        // the same position: ℃ → 1, %RH → 0, V → 3. Both arrays must keep the same
                        // length.
                        string[] _unitname = new string[] { "℃", "%RH", "V" };
                        int[] _avginterval = new int[] { 1, 0, 3 };
                        for (int i = 0; i < _unitname.Length; i++) {
                            _Class.InsertUnitList(_unitname[i], _avginterval[i]);
                        }
                        // GetALLSettingData must run before the copies below, because they read
                        // _Class.Data. DBTimeOut comes from the LogDataDb object itself, not from
                        // the loaded PC data.
                        _Class.GetALLSettingData();
                        this.m_data.PC = _Class.Data.PC;
                        this.m_data.PC.DBTimeOut = _Class.DBTimeOut;
                        this.m_data.Security = _Class.Data.Security;
                        this.m_data.Group = _Class.Data.Group;

                    } else {
                        _Class.ConnectionMDB();
                        _Class.TableCheck(m_data.PC.DEFAULT_SETTINGPATH);
                    }
                }
            }
            catch (Exception ex) {
                m_debug.DebugLog("InitGetDBData", ex);
                this.m_msg.MessageShowDefault1(this, "起動時エラー" + "\r\n" + ex.Message + "\r\n\r\n" + ex.StackTrace, "ワイヤレスウォッチャ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// startmode is 0 for first-time setup, 1 for a normal start and 2 for a restore from
        /// backup; any other value returns false. Any exception shows a startup error and returns
        /// false.
        /// </summary>
        private bool InitProcess(frmStartWait _frmstart,int startmode,string restorefilepath) {
            SettingData _Class = new SettingData();
            LogDataDb _mdb = new LogDataDb();
            try {
                this.m_data.ReceiverIndex = 0;
                this.m_data.PC.IsWizard = true;
                _Class.CreateFolder();//20160313進捗状況表示

                if (m_data.UseDB == 0) {
                    switch(startmode) {
                        case 0://初期設定
                             // Mode 0 marks the MDB as absent and replaces the PC and group
                             // settings with wizard defaults before the database change below
                             // runs.
                             _mdb.IsMDBExist = false;
                            if (!this.InitWizard(this.m_data)) {
                                return false;
                            }
                            break;
                        case 1://通常設定
                            _frmstart.p_Message = "アプリケーションソフトを起動しています";//20160313進捗状況表示
                            _mdb.IsMDBExist = true;
                            // When the settings file is present, PC and group data are read from
                            // it, and LogFileCheck decides IsMDBExist. Otherwise IsMDBExist stays
                            // true.
                            if (_Class.IsFileCheck) {
                                m_data.PC = _Class.ReadPCData();
                                m_data.Group = _Class.ReadGroupData();
                                _frmstart.p_Message = "アプリケーションソフトをアップデートしています";//20160313進捗状況表示
                                _mdb.IsMDBExist = _mdb.LogFileCheck(m_data.PC.DEFAULT_SETTINGPATH, true);
                            }
                            break;
                        case 2://バックアップから復元
                            Thread th = new Thread(new ParameterizedThreadStart(SystemRestoreDB));
                            // m_IsRestore is set before the worker starts. SystemRestoreDB clears
                            // it in its finally block, so the loop below ends whether the restore
                            // succeeds or throws.
                            m_IsRestore = true;
                            th.Start(restorefilepath);
                            _frmstart.p_Message = "バックアップファイルから復元しています";//20160313進捗状況表示

                            while (m_IsRestore) {
                                System.Windows.Forms.Application.DoEvents();
                                System.Threading.Thread.Sleep(10);
                            }
                            if (!m_IsRestoreOK) {
                                MessageBox.Show("選択されたバックアップファイルは復元できません。\r\n他のファイルを選択して下さい。",
                                    "バックアップファイルからの復元",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);
                                return false;
                            }
                            _frmstart.p_Message = "アプリケーションソフトを起動しています";//20160313進捗状況表示
                            // A restore returns here, so the ChangeDataBase step below is skipped
                            // for mode 2.
                            return true;
                        default:
                            return false;
                    }
                    // For modes 0 and 1, ChangeDataBase runs on a background thread with the
                    // current m_data. It is waited on in the same way, through IsUpdateStartStop,
                    // which is set before the thread starts.
                    _mdb.Data = m_data;
                    _mdb.IsUpdateStartStop = true;

                    new Thread(_mdb.ChangeDataBase) { IsBackground = true }.Start();
                    while (_mdb.IsUpdateStartStop) {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    _frmstart.p_Message = "アプリケーションソフトを起動しています";//20160313進捗状況表示
                } else {
                // For a UseDB value other than 0, PC data always comes from the settings file. The
                // wizard runs only when that data still has IsWizard set, and the flag is cleared
                // first.
                this.m_data.PC = _Class.ReadPCData();
                if (this.m_data.PC.IsWizard) {
                    this.m_data.PC.IsWizard = false;
                    if ((!this.InitWizard(m_data))) {
                        return false;
                    }
                }
                this.m_data.Group = _Class.ReadGroupData();
                }
            }
            catch (Exception ex) {
                this.m_msg.MessageShowDefault1(this, "起動時エラー" + "\r\n" + ex.Message + "\r\n\r\n" + ex.StackTrace, "ワイヤレスウォッチャ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mdbファイルからの復元
        /// </summary>
        private void SystemRestoreDB(object restorefilepath) {
            // Decrypts the chosen backup into a temporary .bak file named with the current
            // timestamp in the settings folder, then restores the database from that file. A
            // failure at either step sets m_IsRestoreOK to false; success sets it to true.
            clsCommonKey clscommkey = new clsCommonKey();
            string decryptdbpath = m_data.PC.DEFAULT_SETTINGPATH + "/" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";

            try {
                using (LogDataDb _mdb = new LogDataDb()) {

                    string pass = string.Empty;
                    pass = "<BACKUP_FILE_PASSWORD>";

                    if (!clscommkey.DecryptFile(restorefilepath.ToString(), decryptdbpath, pass)) {
                        this.m_IsRestoreOK = false;
                        return;
                    }

                    if (!_mdb.RestoreDB(decryptdbpath)) {
                        this.m_IsRestoreOK = false;
                        return;
                    }
                    this.m_IsRestoreOK = true;
                }
            }
            catch (Exception ex) {
                m_debug.DebugLog("SystemRestoreDB", ex);

            }
            finally {
                // The decrypted copy is deleted whatever happened. m_IsRestore is cleared last
                // because InitProcess polls it to stop waiting.
                if (System.IO.File.Exists(decryptdbpath)) {
                    FileInfo fileInfo = new FileInfo(decryptdbpath);
                    fileInfo.Delete();
                }
                m_IsRestore = false;
            }
        }

        /// <summary>
        /// Builds a PCData filled with default settings, resets the application Settings, and
        /// replaces data.PC and data.Group. Returns false if any step throws.
        /// </summary>
        private bool InitWizard(GlobalData data) {
            try {
                PCData _pc = new PCData();
                _pc.Interface = "USB";
                _pc.LogCycle = "収集なし";
                _pc.LogDay = 1;
                _pc.LogTime = DateTime.Parse("1900/01/01 00:00:00");
                _pc.IsWarningFlush = true;
                _pc.IsWarningMail = false;
                _pc.MailInterval = 0;
                _pc.ClockSync = true;
                _pc.SerialPort = "COM1";
                _pc.BaudRate = 115200;
                _pc.SntpPrimary = "time.nist.gov";
                _pc.SntpSecondary = "time.windows.com";
                _pc.SmtpServer = string.Empty;
                _pc.SmtpPort = 25;
                _pc.PopbeforeSmtp = false;
                _pc.PopServer = string.Empty;
                _pc.PopUserID = string.Empty;
                _pc.PopPassword = string.Empty;
                _pc.PopPort = 110;
                // The transmitter name is copied from the current settings, so it survives the
                // reset to defaults.
                _pc.TransmitterName = data.PC.TransmitterName;
                _pc.AutoPort = true;
                // Set to one day before now, so the automatic log time already lies in the past.
                _pc.dtLogAutoTime = System.DateTime.Now.AddDays(-1);
                _pc.MonitorMail = "送信なし";
                Properties.Settings.Default.Reset();
                SettingData _Class = new SettingData();
                data.Group = new GroupData();
                data.PC = _pc;
                _Class.CreateFolder();
                // The check reads this.m_data.UseDB, not the passed data. Only when it is 1 are
                // the defaults written to the settings files.
                if (this.m_data.UseDB == 1) {
                    _Class.WritePCData(_pc);
                    _Class.WriteAutoLogTime(_pc);
                    _Class.WriteGroupData(data.Group);
                }
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        public void Title() {
            string stradmin = string.Empty;
            // stradmin is always empty here, so the title is the fixed text followed by
            // m_strversion.
            this.Text = "ワイヤレスウォッチャ アプリケーションソフト" + stradmin + m_strversion;
        }
        public void StartSystem() {
            // The System.Threading.Timer calls tmrWatch_Tick at once (due time 0) and then every
            // 100 ms on a thread-pool thread, not on the UI thread.
            TimerCallback tmrDelegate = new TimerCallback(this.tmrWatch_Tick);
            this.m_tmrWatch = new System.Threading.Timer(
              tmrDelegate, null, 0, 100);
        }

        /// <summary>
        /// Closes the child forms before disposing the watch timer. StartSystem must have run
        /// first, or m_tmrWatch is null.
        /// </summary>
        public void StopSystem() {
            this.AllFormClose();
            m_tmrWatch.Dispose();
        }

        /// <summary>
        /// Formats an accumulated value with the given number of decimals, followed by the unit and
        /// "・Day".
        /// </summary>
        public string ParametersChangeAdd(float value, short dec,string unit) {
            // The decimal point is removed before the number is parsed. 5000.1 becomes "50001",
            // which matches and returns "OR". 12.5 with dec 1 and unit ℃ gives "12.5℃・Day".
            long _value = Convert.ToInt64(value.ToString().Replace(".", ""));
            string str_value = string.Empty;
            if (_value == 50001f) {
                str_value = "OR";
            }
            else {
                string _changevalue = string.Empty;
                switch (dec) {
                    case 1:
                        _changevalue = "0.0";
                        break;
                    case 2:
                        _changevalue = "0.00";
                        break;
                    case 3:
                        _changevalue = "0.000";
                        break;
                    default:
                        _changevalue = string.Empty;
                        break;
                }
                // A dec outside 1–3 gives an empty format string, so the value uses the default
                // float format.
                str_value = value.ToString(_changevalue) + unit + "・Day";
            }
            return str_value;
        }
        //設定用 レンジ・積LOGの設定値を特殊値により変更
        public string ParametersChange(float value, string unit) {
            // Convert.ToInt32 rounds to the nearest integer, so 32766.6 becomes 32767 and returns
            // "↑↑↑". Values that are not sentinel codes print unrounded, followed by the unit.
            int _value = Convert.ToInt32(value);
            string str_value = string.Empty;
            switch (_value) {
                case 32767:
                    str_value = "↑↑↑";
                    break;
                case 32769:
                    str_value = "↓↓↓";
                    break;
                case 32764://ログ温度「機能OFF」「ERR」受信対応
                case 32765://ログ温度「機能OFF」「ERR」受信対応
                    str_value = "ERR";
                    break;
                case 32766:
                    str_value = "ERR";
                    break;
                case 32771:
                    str_value = "---";
                    break;
                case 32763:
                // 65536 is treated as a sentinel only in this overload; the decimal overload below
                // has no such case.
                case 65536:
                    str_value = "***";
                    break;
                default:
                    str_value = value.ToString() + unit;
                    break;
            }
            return str_value;
        }

        public string ParametersChange(float value, short dec,string unit) {
            string str_value = string.Empty;
            try {
                // The point is removed before the sentinel check, so a reading of 3276.7 is
                // treated the same as 32767 and shows "↑↑↑". 25.4 becomes 254 and falls to the
                // default case.
                int _value = Convert.ToInt32(value.ToString().Replace(".", ""));
                switch (_value) {
                    case 32767:
                        str_value = "↑↑↑";
                        break;
                    case 32769:
                        str_value = "↓↓↓";
                        break;
                    case 32764://ログ温度「機能OFF」「ERR」受信対応
                    case 32765://ログ温度「機能OFF」「ERR」受信対応
                        str_value = "ERR";
                        break;
                    case 32766:
                        str_value = "ERR";
                        break;
                    case 32771:
                        str_value = "---";
                        break;
                    case 32763:
                        str_value = "***";
                        break;
                    // The default case formats with 1 to 3 decimals. 25.4 with dec 2 and unit ℃
                    // gives "25.40℃".
                    default:
                        string _changevalue = string.Empty;
                        switch (dec) {
                            case 1:
                                _changevalue = "0.0";
                                break;
                            case 2:
                                _changevalue = "0.00";
                                break;
                            case 3:
                                _changevalue = "0.000";
                                break;
                            default:
                                _changevalue = string.Empty;
                                break;
                        }
                        str_value = value.ToString(_changevalue) + unit;
                        break;
                }
            }
            catch (Exception ex) {
                // A failure to parse is logged, and an empty string is returned.
                m_debug.DebugLog(ex);
            }
            return str_value;
        }
            /// <summary>
            /// 受信器通信バージョン
            /// </summary>
            public int ReceiverVersion {
            get {
                return this.m_com.Version;
            }
        }
        /// <summary>
        /// Version1 受信器の通信チェック
        /// </summary>
        public bool AllVersion1IDCheck(int type) {

            bool brtn = false;

            // True only when the receiver speaks version 1 and type is 0x10 or higher. Type 0x12
            // gives true; any receiver version other than 1 gives false.
            if (m_com.Version == 1) {
                if (type >= 0x10) {
                    brtn = true;
                }
            }
            return brtn;
        }


        /// <summary>
        /// 送信器バージョンチェック
        /// </summary>
        /// <param name="terminal">送信器ノード</param>
        public int RootVersionCheck(ExTreeNode terminal) {

            // Starts as OVERVERSION and changes to VERSION1 when the receiver is version 1 or when
            // any node on the walk has transmitter version 1 or lower.
            int rcvdivision = (int)Receiver_Division.OVERVERSION;


            ExTreeNode node = terminal;
            // Walks from the terminal toward the root. The walk goes on only while the next parent
            // shows the Receive icon. A terminal at version 2 whose parent shows that icon and has
            // version 1 gives VERSION1.
            while (node != null) {
                int version = node.Transmitter.Version;
                if (m_com.Version == 1) {
                    rcvdivision = (int)Receiver_Division.VERSION1;
                    break;
                }
                if (version <= 1) {
                    rcvdivision = (int)Receiver_Division.VERSION1;
                    break;
                }
                // A null parent ends the loop through the while condition. A parent without the
                // Receive icon ends it here, before its version is read.
                node = (ExTreeNode)node.Parent;
                if (node != null) {
                    if (node.ImageIndex != ShowSendIconKind.Receive) {
                        break;
                    }
                }
            }

            return rcvdivision;
        }
        /// <summary>
        /// 操作履歴に出力するコメントメッセージの入力フォームのインスタンス化と返却
        /// </summary>
        public string CommentForm(Form frm) {
            // Shows a modal comment dialog owned by frm. It returns null when the dialog does not
            // close with OK, so callers can tell a cancel apart from an empty comment.
            frmCommentForm cForm = new frmCommentForm();
            cForm.CommentTitle = "コメント";
            cForm.CommentLabel = "操作履歴に記録されるメッセージを入力できます";
            // CH1UPUP sets the maximum comment length.
            cForm.CommentTextLength = CH1UPUP;
            var result = cForm.ShowDialog(frm);
            if (result != DialogResult.OK) {
                return null;
            }
            return cForm.CommentValue;
        }

        /// <summary>
        /// PC設定の反映
        /// </summary>
        public void PCSettingComplete(GlobalData _data) {
            // Applies the edited PC and group settings, then refreshes receiver and transmitter
            // names in the tree from the settings tables.
            m_nodPC.PC = _data.PC;
            this.m_data.Group = _data.Group;
            //TreeView 受信器名称チェック
            ExTreeNode[] recievers = this.m_data.Receivers;
            ExTreeNode[] terminals = this.m_data.Terminals;
            ArrayList arterminals = new ArrayList();
            // Only the first receiver and the nodes under it are renamed.
            if(recievers.Length != 0) {
                ExTreeNode rcv = recievers[0];
                // The filter uses the decimal ID, but the Tag shows it in hex. ID 26 is looked up
                // as '26' and shown as "1A", a newline, then the name.
                ds.dsLogData.受信器設定Row[] rcvrw = (ds.dsLogData.受信器設定Row[])m_nodPC.PC.TbRcv.Select("受信器ID = '" + rcv.Receiver.ID.ToString() + "'");
                if(rcvrw.Length != 0) {
                    rcv.Tag = rcv.Receiver.ID.ToString("X") + "\n" + rcvrw[0].受信器名称;
                }
                arterminals = m_data.GetAllNodes(rcv.Nodes);
            }
            if(arterminals.Count > 0) {
                for(int i = 0; i < arterminals.Count; i++) {
                    ExTreeNode node = arterminals[i] as ExTreeNode;
                    string serchstr = string.Empty;
                    // A transmitter with no settings row gets an empty name and group 1.
                    int group = 1;
                    ds.dsLogData.送信器設定Row[] sendrw1 = (ds.dsLogData.送信器設定Row[])m_nodPC.PC.TbTrn.Select("送信器ID = '" + node.Transmitter.ID.ToString() + "'");
                    if(sendrw1.Length != 0) {
                        serchstr = sendrw1[0]["送信器名称"].ToString();
                        group = Convert.ToInt32(sendrw1[0]["グループ番号"]);
                    }
                    node.Transmitter.Name = serchstr;
                    node.Transmitter.GroupNo = group;
                    node.Tag = node.Transmitter.ID.ToString("X") + "\n" + serchstr;
                }
            }

            // The same PC object is passed on to m_data, the communication object and the tree, so
            // later reads all see the new settings.
            m_data.PC = m_nodPC.PC;
            m_com.PC = m_nodPC.PC;
            this.m_tree.p_data = m_data;
            //受信器リモート未接続
            if (m_isWatchError == true) {
                // While the remote receiver is not connected, the terminal and receiver lists are
                // emptied in both m_data and _data, and the tree and lists are not refreshed.
                m_data.Terminals = new ExTreeNode[0];
                _data.Terminals = new ExTreeNode[0];
                _data.Receivers = new ExTreeNode[0];
                
            } else {
                _data.Terminals = this.m_data.Terminals;
                _data.Receivers = this.m_data.Receivers;
                this.btnWarning.Sound = m_data.PC.IsWarningSound;
                // The data-loss alarm is evaluated only when DataLoss is positive and there are
                // terminals. Otherwise any data-loss state on the terminals is released.
                if (m_data.PC.DataLoss > 0 && _data.Terminals.Length != 0) {
                    this.LogDataLossWarningAlarm(false);
                } else {
                    LogDataLossRelease(m_data.Terminals);
                }
                treeNetwork.Refresh();
                UpdateItiran(false);
                UpdateDataRead(false);
            }


        }

        /// <summary>
        /// Groups 1–6 map to their names; any other number falls back to the name of group 1.
        /// </summary>
        public string GetGroupName(int groupnum) {
            string retstr = string.Empty;
            switch (groupnum) {
                case 1:
                    retstr = this.m_data.Group.GroupName1;
                    break;
                case 2:
                    retstr = this.m_data.Group.GroupName2;
                    break;
                case 3:
                    retstr = this.m_data.Group.GroupName3;
                    break;
                case 4:
                    retstr = this.m_data.Group.GroupName4;
                    break;
                case 5:
                    retstr = this.m_data.Group.GroupName5;
                    break;
                case 6:
                    retstr = this.m_data.Group.GroupName6;
                    break;
                default:
                    retstr = this.m_data.Group.GroupName1;
                    break;
            }
            return retstr;
        }


        /// <summary>
        /// ハードディスクの空き容量チェック
        /// </summary>
        public bool HardDiskCheck(Form frm) {
            // The drive is taken from the root of the default settings path of a new PCData. If
            // that root is missing or the drive is not ready, the method returns true without a
            // check.
            PCData _pc = new PCData();
            string path = System.IO.Path.GetPathRoot(_pc.DEFAULT_SETTINGPATH);
            if (System.IO.Directory.Exists(path)) {
                string messagetitle = string.Empty;
                messagetitle = "ワイヤレスウォッチャ";

                DriveInfo myDrive = new DriveInfo(path);

                if (myDrive.IsReady) {
                    // At or below 104,857,600 bytes (100 MB), the user is told and every form is
                    // closed. The UI is locked with only the exit menu left enabled, m_isharddisk
                    // is set, and the method returns false.
                    if (myDrive.TotalFreeSpace <= (1024 * 1024 * 100)) {//100MB以下.
                        m_msg.MessageShowDefault1(frm, "ハードディスクの空き容量が100MB以下になりました。\r\nワイヤレスウォッチャを停止します。\r\nハードディスクの空き容量を確保して下さい。", messagetitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_isharddisk = true;
                        AllFormClose();
                        UserALLLockorUnlock(false);
                        終了ToolStripMenuItem.Enabled = true;
                        return false;
                    }else if (myDrive.TotalFreeSpace <= (1024 * 1024 * 1024)) {//1GB以下.
                        m_msg.MessageShowDefault1(frm, "ハードディスクの空き容量が少なくなっています。\r\nハードディスクの空き容量を確保して下さい。", messagetitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Reached at or below 1,073,741,824 bytes (1 GB) after a warning, or above it
                    // without one. Either way m_isharddisk is cleared.
                    m_isharddisk = false;
                }
            }
            return true;
        }
        /// <summary>
        /// SQLServer2008のDB容量チェック
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="isstart">アプリ起動時ならばtrue</param>
        public bool SQLDBCheck(Form frm, bool isstart) {
            // Always returns true; it only shows warnings. Limits are in the units that
            // SqlGetDBSize returns and depend on the edition string from SQLServerVersion.
            LogDataDb dbclass = new LogDataDb();
            string messagetitle = string.Empty;
            messagetitle = "ワイヤレスウォッチャ";

            //SQL Server SKUを返します (Express、Standard、Enterprise など
            string prg = string.Empty;
            prg = dbclass.SQLServerVersion();

            bool b = false;
            float dbsize = dbclass.SqlGetDBSize();
            //SQL Server 2008 R2 Express Services編の動作要件
            //最大1CPU、1GBメモリ(アプリは1GB)、最大CPUソケット・コア数
            //ハードディスク6GB(インストール4GB、MDB保存2GB)
            //最大10GBデータベースサイズ
            //http://msdn.microsoft.com/ja-jp/library/ms143757.aspx#Services
            //http://msdn.microsoft.com/ja-jp/library/ms143432.aspx
            float intMax = 3994f;
            float intForce = 2 * 1024;
            string strMax = "4G";
            // The Express 2008 edition uses a warning limit of 3994 and a notice limit of 2048.
            // Every other edition uses 10240 and 9830.4. The initial values above already match
            // the first case.
            if (prg == "SQL Server 2008 Express") {
                intMax = 3994f;
                intForce = 2 * 1024;
                strMax = "4G";
            } else {
                intMax = 10 * 1024;
                intForce = 9.6f * 1024;
                strMax = "10G";
            }

            //Enterprise Evaluation (64 ビット)
            //http://www.microsoft.com/ja-jp/sqlserver/trial-software-new.aspx
            //SQL Server にはさまざまなエディションがあります
            //http://msdn.microsoft.com/ja-jp/library/cc707783.aspx

            if (prg == "SQL Server 2012" ||
                prg == "SQL Server 2014" ||
                prg == "SQL Server 2016" ||
                prg == "SQL Server 2017" ||
                prg == "SQL Server 2019") {
                // The five listed edition strings skip the size checks entirely.
                b = true;
            }
            if (!b) {
                // The larger limit is tested first, so the notice branch covers only sizes between
                // the two limits. On Express 2008, 4000 gives the capacity warning and 2500 gives
                // the growth notice.
                if (dbsize >= intMax) {
                    m_msg.MessageShowDefault1(frm, "データベースに保存できる容量が少なくなってきました。\r\n「収録データファイルの分割」または「送信器設定削除(収録データ削除)」を行い、データベースに保存できる容量を増やすことをお勧めします。\r\nデータベース容量が"+ strMax +"Bに達すると収録データ、操作履歴、警報履歴等が保存できなくなります。", messagetitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }else if(dbsize >= intForce) {
                    // The growth notice appears only at application start; the capacity warning
                    // appears on every call.
                    if (isstart) {
                        m_msg.MessageShowDefault1(frm, "データベース容量が増加してきました。\r\nデータベースの容量が増加すると起動、収録データの保存に時間がかかる可能性があります。\r\n「収録データファイルの分割」または「送信器設定削除(収録データ削除)」を行い、データベースに保存できる容量を増やすことをお勧めします。", messagetitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
