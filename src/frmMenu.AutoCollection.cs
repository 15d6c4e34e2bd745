/*
 * Periodic duties of the main form: deciding when recorded log data should be collected
 * automatically from transmitter nodes, running that collection, and keeping the warning button
 * and menus in step with what is going on. LogAutoCollectionTrigger and LogAutoCollectionRestart
 * raise the shared flags m_islogDataAuto and m_logonecollect. LogStartWatch acts on those flags by
 * calling LogDataAutoRead, which hands over to LogDataReadStart. LogDataReadStart resets per-run
 * state, prepares every terminal through LogDataReadInit, runs LogDataWatch, then saves the
 * results and writes operation records. WatchComError and WatchComUsual flip m_isWatchError, which
 * blocks automatic collection and the saving step, and most UI changes are queued to the UI thread
 * with BeginInvoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.IO.Compression;
using System.Reflection;
using System.Xml.Serialization;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmMenu : BaseForm
    {
        /// <summary>
        /// Works as a two-step latch on m_iswarningMail and m_onemail, so one mail goes out per
        /// interval window. While a warning or unusual-equipment flag is set, a minute that is not
        /// a multiple of MailInterval sets m_onemail, and a later minute that is a multiple sets
        /// m_iswarningMail. The call after that sends the mail and clears both flags. Example with
        /// interval 10: minute 27 sets m_onemail, minute 30 arms the mail, the next call sends it.
        /// Further calls during minute 30 cannot send again, because m_onemail is now false.
        /// </summary>
        private void MailWarning(ExTreeNode[] terminals)
        {
            // The minute test uses the PC data's base time, not the system clock.
            DateTime dt = m_data.PC.BaseTime;

            if (m_iswarningMail && m_onemail)
            {
                m_iswarningMail = false;
                m_onemail = false;
                SendWarningMail(m_data.PC, (ExTreeNode)(m_nodPC.Nodes[0]), terminals);
            }
            else
            {
                if (m_flag.IsWarning || m_flag.IsUnusualEquipment)
                {
                    // Only the Minutes component is used, which equals dt.Minute because the
                    // TimeSpan is built from hour, minute and second.
                    TimeSpan time = new TimeSpan(dt.Hour, dt.Minute, dt.Second);
                    // A zero interval leaves both flags unchanged, which also keeps the modulo
                    // below from dividing by zero.
                    if (m_data.PC.MailInterval != 0)
                    {
                        if ((time.Minutes % m_data.PC.MailInterval) == 0)
                        {
                            m_iswarningMail = true;
                        }
                        else
                        {
                            m_iswarningMail = false;
                            m_onemail = true;
                        }
                    }
                }
                else
                {
                    // With no warning active, both latches are cleared, so a mail armed earlier is
                    // not sent after the warning ends.
                    m_iswarningMail = false;
                    m_onemail = false;
                }
            }
        }

        /// <summary>
        /// Maps an Alarm value to the warning button, the monitoring menu text and
        /// m_iswarningStart. Report leaves m_iswarningStart as it is and only starts flashing,
        /// taking the sound choice and the sound on/off setting from PC data. Release looks like
        /// Start but also stops flashing, disables the contact-alarm clear menu and empties the
        /// tooltip. Values not listed change nothing.
        /// </summary>
        private void WarningState(Alarm state)
        {
            switch (state)
            {
                case Alarm.Stop:
                    this.警報監視ToolStripMenuItem.Text = "警報監視開始";
                    btnWarning.Text = "警報監視停止中";
                    btnWarning.Blink = false;
                    btnWarning.FlushStop();
                    this.受信器接点警報クリアToolStripMenuItem.Enabled = false;
                    btnWarning.BackColor = System.Drawing.Color.Bisque;
                    m_iswarningStart = false;
                    break;
                case Alarm.Start:
                    this.警報監視ToolStripMenuItem.Text = "警報監視停止";
                    btnWarning.Text = "警報監視中";
                    btnWarning.BackColor = System.Drawing.Color.Cyan;
                    m_iswarningStart = true;
                    break;
                case Alarm.Report:
                    btnWarning.Text = "警報発生中";
                    btnWarning.Blink = true;
                    btnWarning.SoundSelect = m_data.PC.SoundSelect;
                    btnWarning.Sound = m_data.PC.IsWarningSound;
                    btnWarning.FlushStart();
                    break;
                case Alarm.Release:
                    btnWarning.Text = "警報監視中";
                    btnWarning.Blink = false;
                    btnWarning.FlushStop();
                    btnWarning.BackColor = System.Drawing.Color.Cyan;
                    m_iswarningStart = true;
                    this.受信器接点警報クリアToolStripMenuItem.Enabled = false;
                    toolTip1.SetToolTip(btnWarning, "");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Always returns true, and exceptions are only passed to the debug log. When both request
        /// flags are set and there is no communication error, a busy state decides what happens to
        /// the pending request. m_isnotlogcollected keeps it waiting. A running automatic
        /// collection, a disk or DB size condition, or an empty terminal list drops it. A manual
        /// collection, a tree change, an import or an export defers it. Otherwise the flags are
        /// cleared and the collection runs. Without a pending request, the method polls
        /// LogAutoCollectionTrigger instead.
        /// </summary>
        private bool LogStartWatch()
        {
            try
            {
                if (m_islogDataAuto && m_logonecollect && !m_isWatchError)
                {
                    // Returning without clearing the flags keeps the request pending, so a later
                    // call retries it.
                    if (m_isnotlogcollected) 
                    {
                        return true;
                    }
                    if (m_isautologcollected || m_isharddisk || m_issqldbsize || m_data.Terminals.Length == 0)
                    {
                        // Clearing both flags here discards this request; a new one has to come
                        // from the trigger or from LogAutoCollectionRestart.
                        m_islogDataAuto = false;
                        m_logonecollect = false;
                        return true;
                    }
                    else if (m_ismanuallogcollected || m_tree.p_ChangeCheck || p_IsImport || p_IsExport)
                    {
                        return true;
                    }
                    // The flags are cleared before collecting, so a request made during the run is
                    // not merged into this one.
                    m_islogDataAuto = false;
                    m_logonecollect = false;

                    bool _size = true;

                    // The disk and SQL database checks run on the UI thread through BeginInvoke,
                    // which queues the delegate and returns without waiting for it.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        _size = HardDiskCheck(this);
                        _size = SQLDBCheck(this, false);
                    }));
                    if(!_size)
                    {
                        return true;
                    }
                    // The busy flag covers the whole read. The finally block clears it and
                    // restores the status label and menus even if LogDataAutoRead throws.
                    p_IsAutoLogCollected = true;

                    try
                    {
                        LogAutoStatus(false);

                        LogDataAutoRead(m_data.Terminals);
                    }
                    finally
                    {
                        p_IsAutoLogCollected = false;

                        LogAutoStatus(true);
                    }

                    // The last automatic run time is kept in PC data and also written through
                    // LogDataDb, because LogAutoCollectionRestart compares against it.
                    // LogDataAutoRead returns no result, so the time is stored whether or not the
                    // read finished; only an exception skips this step.
                    m_data.PC.dtLogAutoTime = m_data.PC.BaseTime;

                    using (LogDataDb _logdb = new LogDataDb())
                    {
                        _logdb.UpdateAutoTime(m_data.PC.dtLogAutoTime);
                    }
                }
                else
                {
                    // The m_logonecollect latch needs at least one poll where the trigger is false
                    // before a run can start. The trigger stays true for its whole matching
                    // minute, and after a run both flags are false, so repeated polls in the same
                    // minute only set m_islogDataAuto. Once the minute passes, a false trigger
                    // sets the latch, and the next matching minute starts a run.
                    m_islogDataAuto = LogAutoCollectionTrigger();
                    if (!m_islogDataAuto && !m_logonecollect)
                    {
                        m_islogDataAuto = false;
                        m_logonecollect = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            return true;
        }

        /// <summary>
        /// Queued on the UI thread. false shows the auto-collection status text, closes the Export
        /// form if it is open, and disables the import/export menus. true clears the text and calls
        /// ImportExportMenuEnable, which still disables the menus if another job is busy.
        /// </summary>
        private void LogAutoStatus(bool enable)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                string str = "収録データ自動収集中";

                if (enable)
                {
                    this.statuslabel3.Text = string.Empty;
                }
                else
                {
                    this.statuslabel3.Text = str;
                }

                if (enable)
                {
                    ImportExportMenuEnable();
                }
                else
                {
                    if (m_frm.Export.Visible)
                    {
                        m_frm.Export.Close();
                    }
                    ImportExportMenuDisable();
                }
            }));
        }

        /// <summary>
        /// Catches up on an automatic collection that was missed, by comparing the base time
        /// against the stored last run time dtLogAutoTime, and sets both request flags when a run
        /// is overdue. Other cycles, including the three-hour one, are not handled here.
        /// </summary>
        private void LogAutoCollectionRestart()
        {
            PCData pc = m_data.PC;

            DateTime now = pc.BaseTime;

            DateTime _dt = new DateTime();
            // Daily cycle: _dt is today's scheduled time. A run is overdue if today's date is
            // later than the day after the last run, or if today's slot has passed and is later
            // than the last run. Example with an 08:00 schedule and the last run at day D 08:00:
            // at D+1 09:00 the first test fails (D+1 is not after D+1), but _dt = D+1 08:00 lies
            // between the last run and now, so the run is armed. At D+3 the first test alone arms
            // it.
            if (pc.LogCycle == "1日")
            {
                // The string is built with '/' and ':' separators and parsed back by
                // Convert.ToDateTime with the current culture.
                _dt = Convert.ToDateTime(now.Date.ToString("yyyy/MM/dd ") +
                    pc.LogTime.Hour.ToString("00") + ":" +
                    pc.LogTime.Minute.ToString("00") + ":" +
                    pc.LogTime.Second.ToString("00"));

                DateTime _now = new DateTime(now.Year, now.Month, now.Day);
                // _store is the date part, at midnight, of the day after the last automatic run.
                DateTime _store = new DateTime(pc.dtLogAutoTime.AddDays(1).Year, pc.dtLogAutoTime.AddDays(1).Month, pc.dtLogAutoTime.AddDays(1).Day);
                if (_now > _store)
                {
                    m_islogDataAuto = true;
                    m_logonecollect = true;
                }
                else if (now > _dt && _dt > pc.dtLogAutoTime)
                {
                    m_islogDataAuto = true;
                    m_logonecollect = true;
                }
            }
            else if (pc.LogCycle == "1ヶ月")
            {
                // A configured day of 30 or 31 is clamped to the last day of a shorter month: 28
                // or 29 for February depending on the leap year, 30 for April, June, September and
                // November. Other values are used as they are.
                int day = pc.LogDay;
                if ((day == 31) || (day == 30))
                {
                    switch (System.DateTime.Now.Month)
                    {
                        case 2:
                            if (System.DateTime.IsLeapYear(now.Year))
                            {
                                day = 29;
                            }
                            else
                            {
                                day = 28;
                            }
                            break;
                        case 4:
                            day = 30;
                            break;
                        case 6:
                            day = 30;
                            break;
                        case 9:
                            day = 30;
                            break;
                        case 11:
                            day = 30;
                            break;
                        default:
                            break;
                    }
                }
                _dt = Convert.ToDateTime(now.Date.ToString("yyyy/MM") + "/" +
                    day.ToString("00") + " " + pc.LogTime.Hour.ToString("00") + ":" +
                    pc.LogTime.Minute.ToString("00") + ":" +
                    pc.LogTime.Second.ToString("00"));

                DateTime _now = new DateTime(now.Year, now.Month, now.Day);
                // AddMonths keeps the day of month where it can and otherwise clamps to the
                // month's end, so a last run on the 31st gives the 30th of a 30-day following
                // month.
                DateTime _store = new DateTime(pc.dtLogAutoTime.AddMonths(1).Year, pc.dtLogAutoTime.AddMonths(1).Month, pc.dtLogAutoTime.AddMonths(1).Day);
                if (_now > _store)
                {
                    m_islogDataAuto = true;
                    m_logonecollect = true;
                }
                else if (now > _dt && _dt > pc.dtLogAutoTime)
                {
                    m_islogDataAuto = true;
                    m_logonecollect = true;
                }
            }
        }

        /// <summary>
        /// Returns true for every call made during the scheduled minute and false otherwise. "収集無し"
        /// and any unrecognised cycle string never trigger. LogStartWatch's latch stops one minute
        /// from starting two runs.
        /// </summary>
        private bool LogAutoCollectionTrigger()
        {
            PCData pc = m_data.PC;

            DateTime dt = pc.BaseTime;
            bool rtn = false;

            if (pc.LogCycle == "収集無し")
            {
                rtn = false;
            }
            else if (pc.LogCycle == "3時間")
            {
                // The three-hour cycle fires at minute 0 of hours 0, 3, 6, …, 21.
                if ((dt.Hour % 3) == 0 && dt.Minute == 0)
                {
                    rtn = true;
                }
            }
            else if (pc.LogCycle == "1日")
            {
                // The daily cycle matches only hour and minute; seconds are ignored, so the whole
                // minute qualifies.
                if (dt.Hour == pc.LogTime.Hour)
                {
                    if (dt.Minute == pc.LogTime.Minute)
                    {
                        rtn = true;
                    }
                }
            }
            else if (pc.LogCycle == "1ヶ月")
            {
                // The monthly day uses the same 30/31 clamp as LogAutoCollectionRestart, so a
                // configured 31 fires on the 30th of April.
                int day = pc.LogDay;
                if ((day == 31) || (day == 30))
                {
                    switch (System.DateTime.Now.Month)
                    {
                        case 2:
                            if (System.DateTime.IsLeapYear(dt.Year))
                            {
                                day = 29;
                            }
                            else
                            {
                                day = 28;
                            }
                            break;
                        case 4:
                            day = 30;
                            break;
                        case 6:
                            day = 30;
                            break;
                        case 9:
                            day = 30;
                            break;
                        case 11:
                            day = 30;
                            break;
                        default:
                            break;
                    }
                }

                if (dt.Day == day)
                {
                    if (dt.Hour == pc.LogTime.Hour)
                    {
                        if (dt.Minute == pc.LogTime.Minute)
                        {
                            rtn = true;
                        }
                    }
                }
            }
            else
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Budgets 16000 records per terminal: it resets each terminal's trigger, end and step
        /// flags and adds 16000 to LogTotalCount, which becomes the progress maximum. Five
        /// terminals give 80000. It writes a start record, runs LogDataReadStart, and writes the
        /// end record only when the read returns true. Cancel and timeout records are written
        /// inside LogDataReadStart.
        /// </summary>
        private void LogDataAutoRead(ExTreeNode[] _terminals)
        {
            // The warning only appears for 31 or more terminals on the three-hour cycle. It is
            // queued, so collection carries on without waiting for the dialog.
            if (m_data.PC.LogCycle == "3時間" && _terminals.Length > 30)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    m_msg.MessageShowDefault1(null, "送信器の台数が31台以上で、収録データ収集周期が「3時間」の場合、\r\n" +
                        "次回の自動収集が行われない可能性があります。\r\n" +
                        "収録データ収集周期を「１日」または「１ヶ月」にして下さい。", "収録データ自動収集",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                });
            }

            this.LogTotalCount = 0;

            foreach (ExTreeNode _nod in _terminals)
            {
                _nod.LogData.TotalNum = 16000;
                _nod.Transmitter.TotalFlag.IsLogTrigger = false;
                _nod.Transmitter.TotalFlag.IsLogEnd = false;
                _nod.Transmitter.TotalFlag.LogStep = 0;

                this.LogTotalCount += 16000;
            }

            // A default DateTime is passed on purpose. LogDataReadInit only uses startdate for
            // manual collection, and automatic runs take each terminal's start from its stored
            // dates.
            DateTime dt = new DateTime();

            SummaryData summarydata = new SummaryData();
            LogDataDb _logdet = new LogDataDb();

            using (DataBaseData _mdbdata = new DataBaseData())
            {
                _mdbdata.p_User.UserID = "自動動作";
                _mdbdata.p_User.FullName = string.Empty;
                _mdbdata.p_Class = "収録データ自動収集";
                _mdbdata.p_Content = "収録データ自動収集開始";
                _mdbdata.p_Comment = string.Empty;
                _mdbdata.p_Detail = string.Empty;

                m_mdbopr.OperationDataBase(_mdbdata);
            }

            if (!LogDataReadStart(_terminals, dt))
            {
               return;
            }

            using (DataBaseData _mdbdata = new DataBaseData())
            {
                _mdbdata.p_User.UserID = "自動動作";
                _mdbdata.p_User.FullName = string.Empty;
                _mdbdata.p_Class = "収録データ自動収集";
                _mdbdata.p_Content = "収録データ自動収集終了";
                _mdbdata.p_Comment = string.Empty;
                _mdbdata.p_Detail = string.Empty;

                m_mdbopr.OperationDataBase(_mdbdata);
            }
        }

        /// <summary>
        /// Sends a collection trigger to one terminal only when it still has records to fetch, has
        /// neither ended nor started collecting, has not timed out or already been triggered, and
        /// m_logtriggercnt is below the PC's LogTriggerNum limit. Skipped terminals return true;
        /// false comes only from a failed LogTrigger.
        /// </summary>
        private bool LogTriggerProcess(ExTreeNode _terminal)
        {
            if (_terminal.LogData.TotalNum > 0)
            {
                if (!_terminal.Transmitter.TotalFlag.IsLogEnd && !_terminal.Transmitter.TotalFlag.IsLogCollect)
                {
                    if (!(_terminal.Transmitter.TotalFlag.IsLogTimeout || _terminal.Transmitter.TotalFlag.IsLogTrigger || m_logtriggercnt >= m_data.PC.LogTriggerNum))
                    {
                        // The monitor is held around LogTrigger, and the finally block releases it
                        // on the early return as well.
                        ThreadingMonitorEnter();
                        try
                        {
                            if (!LogTrigger(_terminal))
                            {
                                return false;
                            }
                        }
                        finally
                        {
                            ThreadingMonitorExit();
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the log-loss alarm once logwarningCount passes 3000. m_counter.isWatch is a guard
        /// shared with CSVAutoSaveWatch, so while either one is working the other does nothing. It
        /// is cleared again on every path out.
        /// </summary>
        private bool LogDataLossWarningWatch()
        {
            if (!m_counter.isWatch && (m_counter.logwarningCount > 3000))
            {
                m_counter.isWatch = true;

                // During an import or export the counter is not reset, so the alarm is tried again
                // on the next call.
                if (p_IsImport || p_IsExport)
                {
                    m_counter.isWatch = false;
                    return true;
                }

                m_counter.logwarningCount = 0;

                if (!LogDataLossWarningAlarm(false))
                {
                    m_counter.isWatch = false;
                    m_counter.logwarningCount = 0;
                    return false;
                }

                m_counter.isWatch = false;
                m_counter.logwarningCount = 0;
            }
            return true;
        }

        /// <summary>
        /// Runs the automatic CSV save once csvautocount passes 30, using the same isWatch guard.
        /// The counter is reset even when auto CSV is off, so the count starts over either way.
        /// </summary>
        private bool CSVAutoSaveWatch()
        {
            if (!m_counter.isWatch && m_counter.csvautocount > 30)
            {
                m_counter.isWatch = true;

                m_counter.csvautocount = 0;

                if (!m_data.PC.IsCSVAuto)
                {
                    m_counter.isWatch = false;
                    m_counter.csvautocount = 0;
                    return true;
                }

                if (!CSVAutoSave())
                {
                    m_counter.isWatch = false;
                    m_counter.csvautocount = 0;
                    return false;
                }

                m_counter.isWatch = false;
                m_counter.csvautocount = 0;
            }
            return true;
        }

        /// <summary>
        /// Handles a communication error. It closes the transmitter form and stops the list and
        /// data-read views. It sets m_logcancel so a running collection stops, and sets
        /// m_isWatchError, which blocks LogStartWatch and makes LogDataReadStart skip saving.
        /// m_com.IsErrorMessage is set whenever one of these forms was open or the error is new.
        /// </summary>
        public void WatchComError()
        {
            if (m_frmTransmitter.Visible)
            {
                this.BeginInvoke((MethodInvoker)m_frmTransmitter.Close);

                m_com.IsErrorMessage = true;
            }

            // The receiver and terminal arrays and the tree are torn down only on the first error;
            // while m_isWatchError stays set, later calls skip this part until WatchComUsual
            // clears it.
            if (!m_isWatchError)
            {
                //収受信器を初期化
                m_data.Receivers = new ExTreeNode[0];
                
                m_data.Terminals = new ExTreeNode[0];

                this.BeginInvoke((MethodInvoker)(() =>
                {

                    m_nodPC.Nodes.Clear();
                    lstRooting.Clear();

                    //塗りつぶしのある子画面を開いている場合、画面を閉じて、イベントを解除する。
                    this.CloseSettingForm();

                    //構成画面を表示している場合は、更新する。
                    m_tree.CompleteSetting();

                    this.Status2Clear();

                    this.送信器登録NToolStripMenuItem.Enabled = false;
                    this.警報監視ToolStripMenuItem.Enabled = false;

                    // Release gives the warning button its normal monitoring look, whatever state
                    // it was in.
                    WarningState(Alarm.Release);

                    m_oneflush = false;
                }));

                m_com.IsErrorMessage = true;
            }

            //一覧表示中の場合は停止させる。
            if (m_frm.Itiran.Visible)
            {
                this.UpdateItiran(true);
                this.UpdateItiranAnime();

                m_com.IsErrorMessage = true;
            }

            //データ読出し表示中の場合は停止させる。
            if (m_frm.DataRead.Visible)
            {
                this.UpdateDataRead(true);

                m_com.IsErrorMessage = true;
            }

            m_logcancel = true;

            m_isWatchError = true;

            // All watch counters are reset, so a recovery does not pick up old counts.
            m_counter.CountZero();
        }

        /// <summary>
        /// Clears the error state and marks a reconnection. Transmitter registration is re-enabled
        /// only when the communicator reports version 2; the alarm monitoring menu is re-enabled in
        /// every case.
        /// </summary>
        public void WatchComUsual()
        {
            m_isWatchError = false;

            this.m_isReconnection = true;

            this.BeginInvoke((MethodInvoker)(() =>
            {
                this.警報監視ToolStripMenuItem.Enabled = true;

                if (m_com.Version == 2)
                {
                    this.送信器登録NToolStripMenuItem.Enabled = true;
                }
            }));
        }

        public void ItiranMenuEnable()
        {
            this.一覧ToolStripMenuItem.Enabled = true;
            this.一覧ToolStripMenuItem.Text = "一覧(I)";
        }

        public void TrendGraphMenuEnable()
        {
            this.トレンドグラフToolStripMenuItem.Enabled = true;
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ(G)";
        }

        /// <summary>
        /// The disable variants keep the item visible and append the given reason to its label.
        /// </summary>
        public void TrendGraphMenuDisable(string text)
        {
            this.トレンドグラフToolStripMenuItem.Enabled = false;
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ(G)：" + text + "は表示できません。";
        }

        public void CsvExportMenuEnable()
        {
            this.CSV出力ToolStripMenuItem.Enabled = true;
            this.CSV出力ToolStripMenuItem.Text = "CSV出力(C)";
        }

        public void CsvExportMenuDisable(string text)
        {
            this.CSV出力ToolStripMenuItem.Enabled = false;
            this.CSV出力ToolStripMenuItem.Text = "CSV出力(C)：" + text + "は表示できません。";
        }

        public void DataReadMenuEnable()
        {
            this.収録データ収集DToolStripMenuItem.Enabled = true;
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集(D)";
        }

        public void DataReadMenuDisable(string text)
        {
            this.収録データ収集DToolStripMenuItem.Enabled = false;
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集(D)：" + text + "はを表示できません。";
        }

        /// <summary>
        /// Only users with the "管理者" authority get the four import/export items enabled. Other
        /// users only get the labels reset, and Enabled stays as it was. Any busy job or a
        /// cancelled login sends the call to ImportExportMenuDisable.
        /// </summary>
        public void ImportExportMenuEnable()
        {
            if (!m_ismanuallogcollected && 
                !m_isautologcollected && 
                !m_iscsvwrite && 
                !m_isgraphprint &&
                !m_data.IsCancelLogin)
            {
                if (m_data.User.Auth == "管理者")
                {
                    this.収録データファイルの分割ToolStripMenuItem.Enabled = true;
                    this.収録データファイルの結合ToolStripMenuItem.Enabled = true;
                    this.データ転送ToolStripMenuItem.Enabled = true;
                    this.システムバックアップToolStripMenuItem.Enabled = true;
                }

                this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割(E)";
                this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合(P)";
                this.データ転送ToolStripMenuItem.Text = "データ転送(Y)";
                this.システムバックアップToolStripMenuItem.Text = "システムバックアップ(B)";
            }
            else
            {
                this.ImportExportMenuDisable();
            }
        }

        /// <summary>
        /// The reason text names the first busy job in this order: manual collection, automatic
        /// collection, CSV output, graph display. With none busy the reason is empty. When the
        /// login was cancelled, only the labels are reset and Enabled is not touched.
        /// </summary>
        public void ImportExportMenuDisable()
        {
            string text = string.Empty;

            if (m_ismanuallogcollected)
            {
                text = "収録データ収集中";
            }
            else if (m_isautologcollected)
            {
                text = "収録データ自動収集中";
            }
            else if (m_iscsvwrite)
            {
                text = "CSV出力中";
            }
            else if (m_isgraphprint)
            {
                text = "トレンドグラフ表示中";
            }
            
            if (!m_data.IsCancelLogin)
            {
                this.収録データファイルの分割ToolStripMenuItem.Enabled = false;
                this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割(E)：" + text + "はできません。";

                this.収録データファイルの結合ToolStripMenuItem.Enabled = false;
                this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合(P)：" + text + "はできません。";

                this.データ転送ToolStripMenuItem.Enabled = false;
                this.データ転送ToolStripMenuItem.Text = "データ転送(Y)：" + text + "はできません。";

                this.システムバックアップToolStripMenuItem.Enabled = false;
                this.システムバックアップToolStripMenuItem.Text = "システムバックアップ(B)：" + text + "はできません。";
            }
            else
            {
                this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割(E)";
                this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合(P)";
                this.データ転送ToolStripMenuItem.Text = "データ転送(Y)";
                this.システムバックアップToolStripMenuItem.Text = "システムバックアップ(B)";
            }
        }

        /// <summary>
        /// Sets the PC clock value. With clock sync on, it tries the primary SNTP server, then the
        /// secondary. Only a secondary success also sets the system date and time through the
        /// VisualBasic DateAndTime properties. If both fail, it shows a message and uses the local
        /// clock.
        /// </summary>
        public void GetDateTime()
        {
            PCData pc = m_data.PC;
            if (pc.ClockSync)
            {
                DateTime dtmTime = new DateTime();
                clsSntpClient sntpClient = new clsSntpClient(pc.SntpPrimary);
                if (sntpClient.GetCurrentTime(ref dtmTime))
                {
                    pc.Clock = dtmTime;
                }
                else
                {
                    sntpClient.Server = pc.SntpSecondary;
                    if (sntpClient.GetCurrentTime(ref dtmTime))
                    {
                        pc.Clock = dtmTime;

                        Microsoft.VisualBasic.DateAndTime.TimeOfDay = dtmTime;
                        Microsoft.VisualBasic.DateAndTime.Today = dtmTime;
                    }
                    else
                    {
                        this.m_msg.MessageShowDefault1(null, "Sntpサーバーから時刻が取得できませんでした。\nPCの時刻を設定します。", 
                            "日付取得", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        pc.Clock = DateTime.Now;
                    }
                }
            }
            else
            {
                pc.Clock = DateTime.Now;
            }
        }

        /// <summary>
        /// Passes a new ProgressBar and Label that belong to no form, so progress updates go
        /// nowhere visible; the owner is this form.
        /// </summary>
        public bool LogDataReadStart(ExTreeNode[] _logterminals, DateTime startdate)
        {
            ProgressBar _prog = new ProgressBar();
            Label lbl = new Label();

            return LogDataReadStart(_logterminals, startdate, _prog, lbl, this);
        }

        /// <summary>
        /// Runs one collection pass over the given terminals and reports whether it completed. It
        /// first resets shared state: the terminal list, trigger count, cancel flags, stopwatches
        /// and timeout. It then prepares terminals with LogDataReadInit, clears buffers and runs
        /// LogDataWatch. If there is no communication error, it saves the data, reports DB errors,
        /// rebuilds the DB helper and refreshes views. Cancellation returns false, timeout returns
        /// false, and otherwise it returns true.
        /// </summary>
        public bool LogDataReadStart(ExTreeNode[] _logterminals, DateTime startdate, ProgressBar _prog, Label lbl, Form owner)
        {
            m_logcolterminals = new ExTreeNode[0];

            m_logcolterminals = _logterminals;
            
            m_islogfirst = true;
            
            // The trigger count starts at zero; LogTriggerProcess compares it against
            // LogTriggerNum.
            m_logtriggercnt = 0;

            m_lbl = lbl;
            m_prog = _prog;

            m_tree.p_isLogCancel = false;
            m_logcancel = false;

            m_logsw = new Stopwatch();
            m_logsw.Reset();

            m_logendsw = new Stopwatch();
            m_logendsw.Reset();

            m_logtimeout = false;

            DataBaseData _mdbdata = new DataBaseData();
            this.BeginInvoke((MethodInvoker)(() =>
            {
                // The progress maximum comes from LogTotalCount, which the caller has to fill in
                // before this call.
                m_prog.Maximum = this.LogTotalCount;
                m_prog.Value = 0;
            }));
       
            LogDataReadInit(m_logcolterminals, startdate);
            
            if (m_frm.DataRead.Visible && m_ismanuallogcollected)
            {
                m_frm.DataRead.ComStatus(1);
            }

            LogBufferDelete();
            LogDataWatch(m_logcolterminals);

            // LogTotalCount is zeroed after LogDataWatch, so the next pass starts with an empty
            // budget.
            if (this.LogTotalCount != 0)
            {
                this.LogTotalCount = 0;
            }

            if (!m_isWatchError)
            {
                if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                {
                    m_frm.DataRead.ComStatus(5);
                }
                
                if (m_logcancel || m_tree.p_isLogCancel)
                {
                    // The cancel trigger is sent to the device only when DetailedVersion is 535 or
                    // higher, and only while holding the monitor.
                    if (m_com.DetailedVersion >= 535)
                    {
                        ThreadingMonitorEnter();
                        try
                        {
                            m_com.CancelTrigger(16);
                        }
                        finally
                        {
                            ThreadingMonitorExit();
                        }
                    }
                    
                    if (m_isautologcollected)
                    {
                        this.BeginInvoke((MethodInvoker)(() =>
                        {
                            this.statuslabel3.Text = "収録データ自動収集キャンセル中";
                        }));
                    }
                }

                // Array.Clone gives the DB helper its own array holding the same node references.
                _mdbdata.p_Terminals = (ExTreeNode[])m_logcolterminals.Clone();
                _mdbdata.p_pc = m_data.PC;

                m_mdbopr.SaveLogData(_mdbdata);
                m_mdbopr.UpdateTransmitterNumUnit(_mdbdata);

                //DB操作の結果を表示。
                string _errmsg = _mdbdata.p_strErrMsg;
                // The error text is copied into a local first, so the queued delegate reads this
                // value even though _mdbdata is disposed and replaced right after.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    // A DB capacity shortage only shows a message. Any other non-empty error text
                    // is written as an operation record and then shown as LogSaveNG.
                    if (_errmsg == "データベース容量不足")
                    {
                        m_msg.MessageShowDefault1(null, "データベース容量が不足しているため、収録データを保存できませんでした。", "収録データ収集",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (_errmsg != string.Empty)
                    {
                        using (DataBaseData _errdata = new DataBaseData())
                        {
                            _errdata.p_User.UserID = "自動動作";
                            _errdata.p_User.FullName = string.Empty;
                            _errdata.p_Class = "収録データ収集";
                            _errdata.p_Content = "収録データ保存失敗";
                            _errdata.p_Comment = string.Empty;
                            _errdata.p_Detail = _errmsg;

                            m_mdbopr.OperationDataBase(_errdata);
                        }

                        m_msg.MessageShow(Message.Select.LogSaveNG);
                    }
                }));

                //DB操作を初期化
                _mdbdata.Dispose();
                // A fresh DataBaseData and DataBaseOperations are created, and the new helper is
                // given the communicator again. The outcome records below use these new objects.
                _mdbdata = new DataBaseData();
                m_mdbopr.Dispose();
                m_mdbopr = new DataBaseOperations();
                m_mdbopr.p_Com = m_com;

                // A new Stopwatch is not running, so Stop here has no further effect; both
                // stopwatches are just left idle.
                m_logsw = new Stopwatch();
                m_logsw.Stop();

                m_logendsw = new Stopwatch();
                m_logendsw.Stop();

                InsertData();
                
                LogDataLossWarningAll(m_logcolterminals, m_data.PC);

                UpdateDataRead(false);
                UpdateCSV(false);

                // After saving, each terminal's end flag and record dates are cleared, so the next
                // pass starts clean. The shared list is emptied afterwards.
                foreach (ExTreeNode trans in m_logcolterminals)
                {
                    trans.Transmitter.TotalFlag.IsLogEnd = false;
                    trans.LogData.GetChs();
                    trans.LogData.RecordDate = new DateTime[0];
                }

                m_logcolterminals = new ExTreeNode[0];
            }

            this.BeginInvoke((MethodInvoker)(() =>
            {
                statuslabel2.Text = string.Empty;
            }));

            // Cancellation is checked before timeout, so a run that was both cancelled and timed
            // out is reported as cancelled. The finally block disposes _mdbdata and forces a
            // collection on every return path.
            try
            {
                if (m_logcancel || m_tree.p_isLogCancel)
                {
                    if (m_isautologcollected)
                    {
                        // The cancel record names the logged-in user when there is one, and "自動動作"
                        // otherwise.
                        if (m_data.User.UserID != string.Empty)
                        {
                            _mdbdata.p_User.UserID = m_data.User.UserID;
                            _mdbdata.p_User.FullName = m_data.User.FullName;
                        }
                        else
                        {
                            _mdbdata.p_User.UserID = "自動動作";
                            _mdbdata.p_User.FullName = string.Empty;
                        }
                        _mdbdata.p_Class = "収録データ自動収集";
                        _mdbdata.p_Content = "収録データ自動収集キャンセル";
                        _mdbdata.p_Comment = string.Empty;
                        _mdbdata.p_Detail = string.Empty;

                        m_mdbopr.OperationDataBase(_mdbdata);
                    }

                    if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                    {
                        m_frm.DataRead.ComStatus(11);

                        _mdbdata.p_User.UserID = m_data.User.UserID;
                        _mdbdata.p_User.FullName = m_data.User.FullName;
                        _mdbdata.p_Class = "収録データ収集";
                        _mdbdata.p_Content = "収録データ収集キャンセル";
                        _mdbdata.p_Comment = string.Empty;
                        _mdbdata.p_Detail = string.Empty;

                        m_mdbopr.OperationDataBase(_mdbdata);
                    }

                    return false;
                }
                else if (m_logtimeout)
                {
                    if (m_isautologcollected)
                    {
                        _mdbdata.p_User.UserID = "自動動作";
                        _mdbdata.p_User.FullName = string.Empty;
                        _mdbdata.p_Class = "収録データ自動収集";
                        _mdbdata.p_Content = "収録データ自動収集タイムアウト";
                        _mdbdata.p_Comment = string.Empty;
                        _mdbdata.p_Detail = string.Empty;

                        m_mdbopr.OperationDataBase(_mdbdata);
                    }

                    // The timeout message is shown for automatic runs too, with the local time
                    // appended.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        m_msg.MessageShowDefault1(null, "収録データの収集がタイムアウトしました。\r\n" + DateTime.Now, "収録データ収集",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }));

                    if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                    {
                        m_frm.DataRead.ComStatus(10);
                    }
                    
                    return false;
                }
                else
                {
                    if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                    {
                        // The progress fill and ControlBox change go through the data-read form's
                        // own BeginInvoke, because that form owns the controls.
                        m_frm.DataRead.BeginInvoke((MethodInvoker)(() =>
                        {
                            _prog.Value = m_prog.Maximum;
                            m_frm.DataRead.ControlBox = true;
                        }));
                        m_frm.DataRead.ControlEnable(true);

                        m_frm.DataRead.ComStatus(6);

                        if(m_frm.DataRead.Visible && m_ismanuallogcollected)
                        {
                            _mdbdata.p_User.UserID = m_data.User.UserID;
                            _mdbdata.p_User.FullName = m_data.User.FullName;
                            _mdbdata.p_Class = "収録データ収集";
                            _mdbdata.p_Content = "収録データ収集完了";
                            _mdbdata.p_Comment = string.Empty;
                            _mdbdata.p_Detail = string.Empty;
                            
                            m_mdbopr.OperationDataBase(_mdbdata);
                        }
                    }
                }
            }
            finally
            {
                _mdbdata.Dispose();

                System.GC.Collect();
            }
            return true;
        }

        /// <summary>
        /// Prepares every terminal before a pass. Manual runs use no retries and start from
        /// startdate, unless Is00Data is set, in which case the start is a default DateTime.
        /// Automatic runs allow 3 retries and pick a start from stored state. After that, every
        /// terminal's counters, channels, step, status and flags are reset.
        /// </summary>
        private void LogDataReadInit(ExTreeNode[] logterminals, DateTime startdate)
        {
            for (int iTr = 0; iTr < logterminals.Length; iTr++)
            {
                if (m_ismanuallogcollected)
                {
                    logterminals[iTr].LogData.Retry = 0;
                    this.statuslabel2.Text = "収録データ収集中";

                    if (!logterminals[iTr].LogData.Is00Data)
                    {
                        logterminals[iTr].LogData.StartDate = startdate;
                    }
                    else
                    {
                        logterminals[iTr].LogData.StartDate = new DateTime();
                    }
                }
                else if (m_isautologcollected)
                {
                    logterminals[iTr].LogData.Retry = 3;

                    // errDt is the default DateTime and marks an unset LastDate or LossStartDate.
                    DateTime errDt = new DateTime();
                    // The resume logic needs both a known last date and a nonzero sampling period;
                    // without them Is00Data is set.
                    if (errDt.CompareTo(logterminals[iTr].LogData.LastDate) != 0 &&
                        logterminals[iTr].LogData.LastSampling.TotalSec != 0)
                    {
                        // A recorded loss start takes priority as the resume point.
                        if (errDt.CompareTo(logterminals[iTr].LogData.LossStartDate) != 0 )
                        {
                            logterminals[iTr].LogData.Is00Data = false;
                            logterminals[iTr].LogData.StartDate = logterminals[iTr].LogData.LossStartDate;
                        }
                        else
                        {
                            // Estimates how many records have built up since LastDate: elapsed
                            // seconds divided by the sampling period, plus 1. Two hours at a 60 s
                            // period gives 7200/60 + 1 = 121, so reading resumes from LastDate.
                            // Five hours at 1 s gives 18001, which is over the 16000 budget, so
                            // Is00Data is set.
                            Int64 logCount = Convert.ToInt64((DateTime.Now - logterminals[iTr].LogData.LastDate).TotalSeconds / logterminals[iTr].LogData.LastSampling.TotalSec) + 1;
                            if (logCount > 16000)
                            {
                                logterminals[iTr].LogData.Is00Data = true;
                            }
                            else
                            {
                                logterminals[iTr].LogData.Is00Data = false;
                                logterminals[iTr].LogData.StartDate = logterminals[iTr].LogData.LastDate;
                            }
                        }
                    }
                    else
                    {
                        logterminals[iTr].LogData.Is00Data = true;
                    }
                }

                logterminals[iTr].LogData.ChNum = 0;
                logterminals[iTr].LogData.ID = 0;
                logterminals[iTr].LogData.DataNum = 0;
                logterminals[iTr].LogData.IsEnableDeficit = false;

                logterminals[iTr].LogData.LogRecordDate.Clear();

                // Each terminal gets two fresh channel objects, so values from the previous pass
                // do not carry over.
                CHData[] _ch = new CHData[2];
                _ch[0] = new CHData();
                _ch[1] = new CHData();
                logterminals[iTr].LogData.SetChs(_ch);

                logterminals[iTr].Transmitter.TotalFlag.LogStep = 0;
                logterminals[iTr].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Com;

                logterminals[iTr].LogData.IsLogIDMiss = false;
                // IsFirstData and the cleared trigger flag let LogTriggerProcess pick this
                // terminal up again.
                logterminals[iTr].LogData.IsFirstData = true;
                logterminals[iTr].Transmitter.TotalFlag.IsLogTrigger = false;
            }
        }

    }
}
