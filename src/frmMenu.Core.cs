/*
 * Main form core: it holds the shared application state, runs startup and shutdown, drives the 100
 * ms watch loop, and opens child forms from the menus. Load initializes data and the database,
 * connects to the receiver or falls back to a PC-only tree, and restores automatic work. Shown
 * then logs in, starts the system and installs the inactivity filter. Closing asks for
 * confirmation and sets m_frm.IsClose, which stops the watch ticks, and Closed stops everything
 * and writes the exit history. A null m_tmrWatch marks a form that never got past startup, so both
 * close handlers skip their work then.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AnalysisMD
{
    // ==========================================================================
    // メインフォームの本体
    // ---------------
    // フィールド・プロパティ、コンストラクタ、起動・終了処理、監視タイマー、
    // デザイナーで結び付けたメニューイベント
    // ==========================================================================
    public partial class frmMenu : ctl.BaseForm
    {
        #region フィールド

        private ChildForm m_frm;                                    // 子フォーム
        /// <summary>
        /// Shared with child forms: the menu handlers pass this same instance as their p_data.
        /// </summary>
        private GlobalData m_data = new GlobalData();               // 全データ
        private ComMD m_com;                                        // 受信器通信
        private Counter m_counter;                                  // 監視カウンタ
        private TotalFlag m_flag = new TotalFlag();                 // 受信器フラグ
        private RoutingTree m_tree;                                 // 無線経路ツリー
        private DataBaseOperations m_mdbopr = new DataBaseOperations();
        private Message m_msg;
        private SettingData m_setting;
        private MessageFilter m_msgfilter;                          // 無操作監視

        // 設定画面(Visible を参照するので起動時から生成しておく)
        private frmManualCom m_frmManual;
        /// <summary>
        /// These setting forms are created together with the menu form, so their Visible can be
        /// read at any time.
        /// </summary>
        private frmManualRegTrn m_frmMannualTrn = new frmManualRegTrn();
        private frmPCSetting m_frmPCSetting = new frmPCSetting();
        private frmReceiverSetting m_frmReceiverSetting = new frmReceiverSetting();
        private frmTransmitterSetting m_frmTransmitter = new frmTransmitterSetting();
        private PCData m_PCBackup;

        // 無線経路ツリー
        private ExTreeNode m_nodPC;
        /// <summary>
        /// The tree nodes below are shared between the startup code and the routing tree handling.
        /// </summary>
        private ExTreeNode m_nodeCopy;
        private ExTreeNode[] m_nodNoneTransmitter;

        // 収録データ収集
        private ExTreeNode[] m_logcolterminals;
        private Stopwatch m_logsw;
        private Stopwatch m_logendsw;
        private Label m_lbl;
        private ProgressBar m_prog;
        private int m_logtriggercnt;

        /// <summary>
        /// Stays null until StartSystem runs. The close handlers and frmMenu_Shown's guard depend
        /// on that to tell whether monitoring ever started.
        /// </summary>
        private System.Threading.Timer m_tmrWatch;                  // 監視タイマー(100ms)
        private string m_sendmailformat;
        private string m_strversion = " Ver." + Application.ProductVersion;
        private int m_UserTimeOut;                                  // 無操作経過時間(秒、timer1)
        /// <summary>
        /// An empty string means a normal start. Any other value makes Load use start mode 2.
        /// </summary>
        private string m_restorefile = string.Empty;                // 起動時に復元するバックアップファイル

        // 状態フラグ
        private bool m_IsRestore;
        private bool m_IsRestoreOK;
        private bool m_isGetWarningData;
        private bool m_isListEnable;
        private bool m_isManual;
        private bool m_isModbusRead;
        private bool m_isReconnection;
        private bool m_isTerminalFlagRead;
        private bool m_isWatchError;
        private bool m_isWatchStop;
        private bool m_isautocsvstart;
        private bool m_isautologcollected;
        private bool m_iscsvwrite;
        private bool m_isflagcheck;
        private bool m_isgraphprint;
        private bool m_isharddisk;
        private bool m_islogDataAuto;
        private bool m_islogfirst;
        private bool m_ismanuallogcollected;
        private bool m_isnotlogcollected;
        private bool m_isonecsv;
        private bool m_isregduring;
        private bool m_issqldbsize;
        private bool m_iswarningMail;
        private bool m_iswarningStart;
        private bool m_logcancel;
        private bool m_logonecollect;
        private bool m_logtimeout;
        private bool m_oneflush;
        private bool m_onemail;

        // 操作履歴のコメント長(操作履歴.コメント nvarchar(256))
        private const int CH1UPUP = 256;

        /// <summary>
        /// Public so child forms can read and write these without going through properties.
        /// </summary>
        public bool IsItiranOneMail;                                // 一覧画面データメール送信済み
        public int LogTotalCount;                                   // 収録データ収集の総データ数
        public DateTime dtUserTimeOut;                              // 最後に操作した日時

        #endregion

        #region プロパティ

        /// <summary>
        /// The property accessors here only read or write their backing fields, with no side
        /// effects.
        /// </summary>
        public bool p_IsWatchError
        {
            get { return m_isWatchError; }
            set { m_isWatchError = value; }
        }

        public bool p_IsWatchStop
        {
            get { return m_isWatchStop; }
            set { m_isWatchStop = value; }
        }

        public bool p_IsImport { get; set; }

        public bool p_IsExport { get; set; }

        public bool p_IsCSVWrite
        {
            get { return m_iscsvwrite; }
            set { m_iscsvwrite = value; }
        }

        public bool p_IsGraphPrint
        {
            get { return m_isgraphprint; }
            set { m_isgraphprint = value; }
        }

        public bool p_IsManual
        {
            get { return m_isManual; }
            set { m_isManual = value; }
        }

        public bool p_IsManualLogCollected
        {
            get { return m_ismanuallogcollected; }
            set { m_ismanuallogcollected = value; }
        }

        public bool p_IsLogCancel
        {
            get { return m_logcancel; }
            set { m_logcancel = value; }
        }

        public bool p_IsAutoLogCollected
        {
            get { return m_isautologcollected; }
            set { m_isautologcollected = value; }
        }

        public DataBaseOperations p_MDBopr
        {
            get { return m_mdbopr; }
            set { m_mdbopr = value; }
        }

        /// <summary>
        /// 無操作経過時間(秒)。MessageFilter が操作を検知すると 0 に戻す。
        /// </summary>
        public int UserTimeOut
        {
            get { return m_UserTimeOut; }
            set { m_UserTimeOut = value; }
        }

        #endregion

        public frmMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// バックアップファイルから復元して起動する
        /// </summary>
        public frmMenu(string restorefile) : this()
        {
            m_restorefile = restorefile;
        }

        #region 起動・終了

        /// <summary>
        /// 起動処理:データベース・設定の読み込み、受信器との接続、無線経路ツリーの作成
        /// </summary>
        private void frmMenu_Load(object sender, EventArgs e)
        {
            // Must run before m_com.p_owner is set, because the setting reads just below use
            // m_setting and the code assumes m_com exists after this call.
            InitData();
            m_com.p_owner = this;

            // 起動モード 0:初期設定(設定フォルダが無い) 1:通常 2:バックアップファイルから復元
            int _startmode = 1;
            // A restore file takes precedence over a missing settings folder. With both present,
            // the mode is 2, not 0.
            if (m_restorefile != string.Empty)
            {
                _startmode = 2;
            }
            else if (m_setting.IsDirectoryCheck == false)
            {
                _startmode = 0;
            }

            frmStartWait _frmstart = new frmStartWait();
            _frmstart.Show();
            try
            {
                // The checks short-circuit: if the table check fails, neither InitProcess nor
                // InitGetDBData runs.
                if (InitTableCheck() == false ||
                    InitProcess(_frmstart, _startmode, m_restorefile) == false ||
                    InitGetDBData() == false)
                {
                    // 起動できないので閉じる(m_tmrWatch が無いので終了確認はしない)
                    this.Close();
                    // The finally block below still closes and disposes the wait form after this
                    // early return.
                    return;
                }

                HardDiskCheck(this);
                SQLDBCheck(this, true);
                GetDateTime();

                // ComPortAcsess は受信器が見つかった場合に true
                if (ComPortAcsess() == true && ComFlag() == true)
                {
                    // ComFlag runs only when a receiver was found, because the && stops at the
                    // first false.
                    RootingTreeInit();
                }
                else
                {
                    // PCのみのツリーで起動し、PortErrorWatch で再接続する
                    CreateErrorTreeNode();
                    WatchComError();
                }

                // These run on both the connected path and the error path, so automatic collection
                // and alarm monitoring start even without a receiver.
                InsertData();
                LogDataLossWarningAll(m_data.Terminals, m_data.PC);
                LogAutoCollectionRestart();
                WarningState(Alarm.Start);
                Title();
            }
            finally
            {
                _frmstart.Close();
                _frmstart.Dispose();
            }
        }

        /// <summary>
        /// ログインの後、監視を開始する
        /// </summary>
        private void frmMenu_Shown(object sender, EventArgs e)
        {
            // 起動に失敗して Load で閉じた(Mono は閉じた後にも Shown を送る)
            if (this.IsDisposed)
            {
                return;
            }
            // Login comes first, so StartSystem, which creates the watch timer, starts only after
            // the login screen returns.
            LoginFormStandard();
            StartSystem();

            // 無操作タイムアウト
            timer1.Start();
            m_msgfilter = new MessageFilter();
            m_msgfilter.MenuForm = this;
            // The filter is installed after timer1 starts, and it resets UserTimeOut whenever the
            // user acts.
            Application.AddMessageFilter(m_msgfilter);
        }

        private void frmMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 起動途中(監視開始前)はそのまま閉じる
            if (m_tmrWatch == null)
            {
                // Nothing was started, so the form closes without asking.
                return;
            }
            DialogResult _res;
            // Unsaved routing changes choose a different prompt from the plain exit question.
            if (m_tree.p_ChangeCheck == true)
            {
                // 無線経路の変更を保存していない
                _res = m_msg.MessageShow(Message.Select.TreeChange);
            }
            else
            {
                _res = m_msg.MessageShow(this, "ワイヤレスウォッチャ アプリケーションソフトを終了します。\r\nよろしいですか？",
                    "終了", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            // Anything other than Yes, including closing the dialog box, cancels the close.
            if (_res != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            // 監視タイマーの処理を止める
            m_frm.IsClose = true;
        }

        private void frmMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_tmrWatch == null)
            {
                // The same null check as FormClosing, so a form that closed during Load stops
                // nothing.
                return;
            }
            // Stops timer1 and removes the message filter before StopSystem, so no logout or tick
            // fires during shutdown.
            timer1.Stop();
            Application.RemoveMessageFilter(m_msgfilter);
            StopSystem();

            using (LogDataDb _Class = new LogDataDb())
            {
                _Class.UseDB = this.m_data.UseDB;
                // The exit is written to the operation history only when UseDB is 0.
                if (this.m_data.UseDB == 0)
                {
                    _Class.InsertOperationHistory("N/A", string.Empty, "アプリケーションの起動/終了", "アプリケーションの終了", "");
                }
            }
            // Disposed last, after the history write, which uses its own LogDataDb instance.
            m_mdbopr.Dispose();
        }

        #endregion

        #region 監視

        /// <summary>
        /// 100ms 毎の監視(StartSystem の System.Threading.Timer、スレッドプールで動く)。
        /// 各監視処理は m_counter.isWatch を見て自分で ThreadingMonitorEnter/Exit するので、
        /// ここでは排他しない(前の監視が通信中でも次の監視は動き、収集中のフラグ確認を続ける)。
        /// </summary>
        private void tmrWatch_Tick(object state)
        {
            // Set by FormClosing once the user confirms, so ticks that fire during shutdown do
            // nothing.
            if (m_frm.IsClose)
            {
                return;
            }
            // An exception left unhandled on a thread-pool thread would end the process, so it is
            // logged here and the next tick runs as usual.
            try
            {
                // The counters advance before the watchers run, so the thresholds each watcher
                // checks are reached on this tick.
                m_counter.CountUp();
                // 通信エラー中は再接続までの回数を数える(50回 = 5秒で PortErrorWatch が再接続)
                if (m_isWatchError)
                {
                    m_counter.portopenCount++;
                }
                // The watchers run in a fixed order, every tick, on the thread-pool thread.
                PortErrorWatch();
                WatchClock();
                WatchFlag();
                WatchDebug();
                LogStartWatch();
                LogDataLossWarningWatch();
                CSVAutoSaveWatch();
                DebugFlagCheck();
                UserTimeOutWatch();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
        }

        /// <summary>
        /// 無操作タイムアウトのログアウト(1秒毎)と、ユーザーロックの期間経過による解除(1分毎)
        /// </summary>
        private void UserTimeOutWatch()
        {
            // At one tick every 100 ms, 10 ticks make the one-second check.
            if (m_counter.userlogoutcount >= 10)
            {
                m_counter.userlogoutcount = 0;
                // ログイン中に Security.TimeOut(分) 操作が無ければログアウトしてログイン画面を出す
                if (m_data.PC.Passward != string.Empty && m_data.IsCancelLogin == false &&
                    m_data.Security.TimeOut > 0 && m_UserTimeOut >= m_data.Security.TimeOut * 60)
                {
                    // Reset before the invoke so the next one-second check does not queue a second
                    // logout.
                    m_UserTimeOut = 0;
                    // This method runs on the thread-pool thread, so the logout is queued onto the
                    // UI thread.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        // Skips the logout when the login screen is already showing.
                        if (m_frm.LoginStandard.Visible == false)
                        {
                            ログインアウトToolStripMenuItem_Click(this, EventArgs.Empty);
                        }
                    }));
                }
            }

            // 600 ticks of 100 ms make the one-minute unlock check.
            if (m_counter.userlockcount >= 600)
            {
                m_counter.userlockcount = 0;
                if (m_data.Security.UserLockNum > 0)
                {
                    using (LogDataDb _db = new LogDataDb())
                    {
                        foreach (ds.dsLogData.ユーザー一覧Row _row in _db.ReadUserData().Rows)
                        {
                            // A user locked at 10:00 with a UserLockPeriod of 30 minutes is
                            // unlocked at the first check at or after 10:30. Rows with no lockout
                            // time are left alone.
                            if (_row["ロックアウト日時"] != DBNull.Value &&
                                DateTime.Now >= ((DateTime)_row["ロックアウト日時"]).AddMinutes(m_data.Security.UserLockPeriod))
                            {
                                _db.UpdateUserDataLockRelease(_row.ユーザーID);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 操作メニュー

        //*************************
        // 一覧
        //*************************
        private void 一覧ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An open window is focused and restored from minimized. Otherwise a new instance is
            // created, given the menu form and the shared data, and shown. The other menus below
            // work the same way.
            if (m_frm.Itiran.Visible == true)
            {
                m_frm.Itiran.Focus();
                m_frm.Itiran.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.Itiran = new frmItiran();
                m_frm.Itiran.p_MenuForm = this;
                m_frm.Itiran.p_Com = m_com;
                m_frm.Itiran.p_data = m_data;
                m_frm.Itiran.Show();
            }
        }

        private void 一覧ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Hover text for the status bar. The matching MouseLeave handler clears it.
            statuslabel1.Text = "送信器の一覧を表示する";
        }

        private void 一覧ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // 収録データ収集
        //*************************
        private void 収録データ収集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.DataRead.Visible == true)
            {
                m_frm.DataRead.Focus();
                m_frm.DataRead.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.DataRead = new frmDataRead();
                m_frm.DataRead.p_MenuForm = this;
                m_frm.DataRead.p_data = m_data;
                // The log data text form held by m_frm is handed over too, so the collection form
                // shares that instance.
                m_frm.DataRead.p_frmlogdatatext = m_frm.LogDataText;
                m_frm.DataRead.Show();
            }
        }

        private void データ収集ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "送信器の収録データを収集する";
        }

        private void データ収集ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // CSV出力
        //*************************
        private void CSVコピー出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.CsvExport.Visible == true)
            {
                m_frm.CsvExport.Focus();
                m_frm.CsvExport.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.CsvExport = new frmCsvExport();
                m_frm.CsvExport.p_MenuForm = this;
                m_frm.CsvExport.p_data = m_data;
                m_frm.CsvExport.Show();
            }
        }

        private void CSV出力ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "収録データをCSVファイルに出力する";
        }

        private void CSV出力ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // トレンドグラフ
        //*************************
        private void トレンドグラフToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.TrendGraph.Visible == true)
            {
                m_frm.TrendGraph.Focus();
                m_frm.TrendGraph.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.TrendGraph = new frmGraph();
                m_frm.TrendGraph.p_MenuForm = this;
                m_frm.TrendGraph.p_data = m_data;
                m_frm.TrendGraph.Show();
            }
        }

        private void トレンドグラフToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "収録データのトレンドグラフを表示する";
        }

        private void トレンドグラフToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // 終了
        //*************************
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 確認と終了処理は FormClosing / FormClosed(閉じるボタンと同じ)
            this.Close();
        }

        private void 終了ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "アプリケーションを終了する";
        }

        private void 終了ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        #endregion

        #region 警報出力メニュー

        //*************************
        // 警報監視開始/停止
        //*************************
        private void 警報監視ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string _content = string.Empty;
            // Toggles on m_iswarningStart. Each direction writes its own operation history entry.
            if (m_iswarningStart == true)
            {
                WarningState(Alarm.Stop);
                // 次に開始した時、警報中ならフラッシュをやり直す
                m_oneflush = false;
                // 監視停止中はデータ欠損警報を解除する
                LogDataLossRelease(m_data.Terminals);
                _content = "警報監視停止";
            }
            else
            {
                WarningState(Alarm.Start);
                _content = "警報監視開始";
            }
            using (LogDataDb _ldb = new LogDataDb())
            {
                _ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "警報監視", _content);
            }
        }

        private void 警報監視ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The hover text matches the action the click will take.
            if (m_iswarningStart == true)
            {
                statuslabel1.Text = "警報監視を停止する";
            }
            else
            {
                statuslabel1.Text = "警報監視を開始する";
            }
        }

        private void 警報監視ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // 受信器接点警報クリア
        //*************************
        private void 警報出力クリアToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user answers Yes.
            if (m_msg.MessageShow(Message.Select.WarningCheck) != DialogResult.Yes)
            {
                return;
            }
            ThreadingMonitorEnter();
            try
            {
                // A failed release reports a communication error and returns. The menu item stays
                // enabled and no history is written.
                if (m_com.WarningAbnormalityRelease() == false)
                {
                    WatchComError();
                    return;
                }
            }
            finally
            {
                ThreadingMonitorExit();
            }
            // Disabled after a successful clear, so the item cannot be used again until re-enabled
            // elsewhere.
            受信器接点警報クリアToolStripMenuItem.Enabled = false;
            using (LogDataDb _ldb = new LogDataDb())
            {
                _ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "警報監視", "受信器接点警報クリア");
            }
        }

        private void 警報解除ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "受信器の接点警報出力をクリアする";
        }

        private void 警報解除ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        #endregion

        #region 履歴メニュー

        //*************************
        // 操作履歴
        //*************************
        private void 操作履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An open operation history window is only focused. Unlike the other menus, it is not
            // restored from minimized.
            if (m_frm.OperationSummary.Visible == true)
            {
                m_frm.OperationSummary.Focus();
                return;
            }
            else
            {
                m_frm.OperationSummary = new frmOpSummary();
                m_frm.OperationSummary.p_data = m_data;
                m_frm.OperationSummary.p_MenuForm = this;

                m_frm.OperationSummary.Show();
            }
        }

        private void 操作履歴ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "操作履歴を表示する";
        }

        private void 操作履歴ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        #endregion
    }
}
