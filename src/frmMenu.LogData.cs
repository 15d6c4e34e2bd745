/*
 * Collects recorded log data from transmitters through m_com, then keeps data-loss alarms up to
 * date from the database. LogDataWatch is the polling loop. For each terminal it calls
 * LogTriggerProcess, and when the terminal's IsLogEnd flag is set it reads a batch through
 * LogDataReadProcess and LogBufferRead. Those two move StartDate forward and decrease TotalNum and
 * the shared LogTotalCount until every terminal has no records left. LogTrigger requests the next
 * batch of at most 2000 records, and LogFlagCheck moves a terminal's LogStep from 0 to 1 to -1.
 * The stopwatches m_logsw and m_logendsw, m_logtriggercnt and LogTotalCount are shared by these
 * methods, while the loss half writes history through LogDataDb and switches the warning output on
 * or off.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using static AnalysisMD.BufferData;
using static Microsoft.VisualBasic.Strings;

namespace AnalysisMD
{
    partial class frmMenu
    {

        /// <summary>
        /// Runs only when the shared counter m_counter.logtriggercount is above 250, or on the
        /// first call after m_islogfirst is set; otherwise it returns true and sends nothing. It
        /// returns false only when a trigger command fails, after calling WatchComError; an
        /// exception is logged and still gives true.
        /// </summary>
        private bool LogTrigger(ExTreeNode _logterminal)
        {
            if (m_counter.logtriggercount > 250 || m_islogfirst)
            {
                m_islogfirst = false;
                m_logtriggercnt += 1;
                m_counter.logtriggercount = 0;
                _logterminal.Transmitter.TotalFlag.IsLogTrigger = true;
                m_com.DebugText("\r\n\r\n" + "ＩＤ：" + _logterminal.Transmitter.ID.ToString("X") + "収録データ収集開始" + "\r\n");
                try
                {

                    // Requests at most 2000 records per batch. For example, TotalNum 4500 gives
                    // Num 2000 now, LogDataReadProcess later subtracts that, and the next batch
                    // asks for the rest.
                    if (_logterminal.LogData.TotalNum > 2000)
                        _logterminal.LogData.Num = 2000;
                    else
                        _logterminal.LogData.Num = _logterminal.LogData.TotalNum;
                    // m_logsw measures the time since this trigger and is checked against 3600
                    // seconds in LogDataWatch. Reset stops and zeroes m_logendsw, and LogDataWatch
                    // restarts it in its finally block after each read.
                    m_logsw.Start();
                    m_logendsw.Reset();
                    // Status 1 is shown on the read dialog only during a manual collection.
                    if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                        m_frm.DataRead.ComStatus(1);
                    // A terminal for which AllVersion1IDCheck is false gets one collection
                    // command; the others go through the EEPROM loop below.
                    if (!AllVersion1IDCheck(_logterminal.Transmitter.ID))
                    {

                        // When monitor cancelling is on and the detailed version is 535 or higher,
                        // the monitor trigger is cancelled first. The thread then sleeps
                        // MonitorWait milliseconds before sending the collection command.
                        if (m_data.PC.IsMonitorCancel && m_com.DetailedVersion >= 535)
                        {
                            if (!m_com.CancelTrigger(8))
                            {
                                WatchComError();
                                return false;
                            }

                            System.Threading.Thread.Sleep(m_data.PC.MonitorWait);
                        }
                        // Is00Data selects collection from the start of the buffer; otherwise
                        // collection resumes from StartDate, which LogBufferRead moves forward
                        // after each batch. LogDataReadProcess clears Is00Data after the first
                        // successful read.
                        if (_logterminal.LogData.Is00Data)
                        {
                            if (!m_com.LogBeginCollectionTrigger(_logterminal.Transmitter.ID, _logterminal.LogData.Num))
                            {
                                WatchComError();
                                return false;
                            }
                        }
                        else
                        {
                            if (!m_com.LogCollectionTrigger(_logterminal.Transmitter.ID, _logterminal.LogData.StartDate, _logterminal.LogData.Num))
                            {
                                WatchComError();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Sends the same request for EEPROM 1 and then EEPROM 2 (eepromcnt + 1); a
                        // failure on either one returns before flagCount is set.
                        for (int eepromcnt = 0, loopTo = 2 - 1; eepromcnt <= loopTo; eepromcnt++)
                        {
                            if (_logterminal.LogData.Is00Data)
                            {
                                if (!m_com.LogBeginCollectionTriggerEEPROM(_logterminal.Transmitter.ID, _logterminal.LogData.Num, eepromcnt + 1))
                                {
                                    WatchComError();
                                    return false;
                                }
                            }
                            else
                            {
                                if (!m_com.LogCollectionTriggerEEPROM(_logterminal.Transmitter.ID, _logterminal.LogData.StartDate, _logterminal.LogData.Num, eepromcnt + 1))
                                {
                                    WatchComError();
                                    return false;
                                }
                            }
                        }
                    }

                    // Reached only when every command succeeded.
                    m_counter.flagCount = 50;
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                }
                finally
                {
                    // Restarts the 250-count wait before the next trigger, also when the method
                    // returned early from inside the try.
                    m_counter.logtriggercount = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Polls all terminals until each has finished, the collection is cancelled, or a timeout
        /// occurs. _endcount counts terminals whose remaining TotalNum reached zero, and the method
        /// returns when it equals terminals.Length. With an empty array the inner loop never runs,
        /// so only the 21600-second check ends the method.
        /// </summary>
        private void LogDataWatch(ExTreeNode[] terminals)
        {
            int _endcount = 0;
            int _logtotal = LogTotalCount;
            var sw = new Stopwatch();
            sw.Start();
            while (true)
            {
                // 21600 seconds is six hours on the local stopwatch sw. When it runs out,
                // LogTotalCount is cleared and the messages are queued onto the form's thread with
                // BeginInvoke.
                if ((int)sw.ElapsedMilliseconds / 1000 > 21600)
                {
                    m_logtimeout = true;
                    LogTotalCount = 0;
                    this.BeginInvoke((MethodInvoker)(() =>
                                                     {
                                                         m_com.DebugText("\r\n" + DateTime.Now.ToString() + "収集永久ループタイムアウト(While)" + "\r\n");
                                                         m_debug.DebugLog("収録データ収集", "収集永久ループタイムアウト(While)\r\n" + "収集終了端末数：" + _endcount);
                                                     }));
                    return;
                }
                for (int i = 0; i < terminals.Length; i++)
                {
                    int logStopwatchTotalsec, logEndStopwatchTotalsec;
                    logStopwatchTotalsec = (int)m_logsw.ElapsedMilliseconds / 1000;
                    logEndStopwatchTotalsec = (int)m_logendsw.ElapsedMilliseconds / 1000;
                    // Any cancel flag aborts the whole collection, as do one hour (3600 s) on
                    // m_logsw since the last trigger or two hours (7200 s) on m_logendsw since the
                    // last finished read. Only the current terminal's TotalNum and LogStep are
                    // cleared.
                    if (m_logcancel || m_tree.p_isLogCancel || logStopwatchTotalsec > 3600 || logEndStopwatchTotalsec > 7200)
                    {
                        // Both values are taken before clearing so that the diagnostic text can
                        // report them.
                        int t_logtotal = LogTotalCount;
                        int logstep = terminals[i].Transmitter.TotalFlag.LogStep;
                        terminals[i].LogData.TotalNum = 0;
                        terminals[i].Transmitter.TotalFlag.LogStep = 0;
                        LogTotalCount = 0;
                        if (logStopwatchTotalsec > 3600)
                        {
                            m_logtimeout = true;
                            this.BeginInvoke((MethodInvoker)(() =>
                                                             {
                                                                 m_com.DebugText("\r\n" + DateTime.Now.ToString() + "自動収集リセットタイムアウト" + "\r\n");
                                                                 m_debug.DebugLog("収録データ収集", "収集リセットタイムアウト");
                                                             }));
                        }
                        else if (logEndStopwatchTotalsec > 7200)
                        {
                            string _text = string.Empty;
                            // Writes the flags of every terminal into the debug text; the LogStep
                            // value printed is the one taken from terminal i, repeated for each
                            // entry.
                            for (int j = 0; j < terminals.Length; j++)
                                _text += "送信器ID：" + terminals[j].Transmitter.ID.ToString("X") + "\r\nIsLogCollect：" + terminals[j].Transmitter.TotalFlag.IsLogCollect.ToString() + "\r\nIsLogTimeout：" + terminals[j].Transmitter.TotalFlag.IsLogTimeout.ToString() + "\r\nIsLogTrigger：" + terminals[j].Transmitter.TotalFlag.IsLogTrigger.ToString() + "\r\nTotalNum：" + terminals[j].LogData.TotalNum.ToString() + "\r\nLogStatus：" + terminals[j].LogData.LogStatus.ToString() + "\r\nLogStep：" + logstep.ToString() + "\r\nIsLogEnd：" + terminals[j].Transmitter.TotalFlag.IsLogEnd.ToString() + "\r\n\r\n";
                            m_logtimeout = true;
                            _text += "m_logtriggercnt：" + m_logtriggercnt.ToString() + "\r\nLogTotalCount:" + t_logtotal.ToString() + "\r\n収集終了端末数：" + _endcount.ToString() + "\r\n";
                            this.BeginInvoke((MethodInvoker)(() =>
                                                             {
                                                                 m_com.DebugText("\r\n" + DateTime.Now.ToString() + "自動収集永久ループタイムアウト" + "\r\n");
                                                                 m_debug.DebugLog("収録データ収集", "収集永久ループタイムアウト\r\n" + _text);
                                                             }));
                        }
                        return;
                    }

                    // LogTriggerProcess moves this terminal's state forward and sets IsLogEnd when
                    // a batch is ready to read.
                    LogTriggerProcess(terminals[i]);
                    if (terminals[i].Transmitter.TotalFlag.IsLogEnd)
                    {
                        // The read and status commands below run inside ThreadingMonitorEnter. The
                        // finally block always leaves the monitor and clears the terminal's flags,
                        // including on the early returns.
                        ThreadingMonitorEnter();
                        // Reset stops and zeroes both collection stopwatches; m_logsw starts again
                        // at the next LogTrigger and m_logendsw in the finally block.
                        m_logsw.Reset();
                        m_logendsw.Reset();
                        sw.Reset();
                        // Balances the increment made in LogTrigger.
                        m_logtriggercnt -= 1;
                        try
                        {
                            // A Failure or Deficit status skips reading and writes off all records
                            // still outstanding for this terminal, removing them from
                            // LogTotalCount.
                            if (terminals[i].LogData.LogStatus != LogData.LogStatusIndex.Failure && terminals[i].LogData.LogStatus != LogData.LogStatusIndex.Deficit)
                            {
                                // A communication failure during the read ends the whole watch
                                // loop.
                                if (!LogDataReadProcess(terminals[i])) return;
                            }
                            else
                            {
                                int cnt = terminals[i].LogData.TotalNum;
                                LogTotalCount -= cnt;
                                terminals[i].LogData.TotalNum = 0;
                                m_com.DebugText("\r\n\r\n" + "ID:" + terminals[i].Transmitter.ID.ToString("X") + "\r\nLogStatus:" + terminals[i].LogData.LogStatus.ToString() + "\r\nIsEnableDeficit:" + terminals[i].LogData.IsEnableDeficit.ToString() + "\r\nLogTotalCount:" + LogTotalCount.ToString() + "\r\nIsLogIDMiss:" + terminals[i].LogData.IsLogIDMiss + "\r\nRetry:" + terminals[i].LogData.Retry.ToString() + "\r\nTotalNum:" + cnt + "\r\nendcount:" + _endcount + "\r\n\r\n");
                            }

                            // An ID mismatch with retries left collects the same range again.
                            // TotalNum and StartDate were not changed by the read, and the
                            // terminal is not counted as finished.
                            if (terminals[i].LogData.IsLogIDMiss && terminals[i].LogData.Retry > 0)
                            {
                                terminals[i].LogData.IsLogIDMiss = false;
                                terminals[i].LogData.IsEnableDeficit = false;
                                terminals[i].LogData.Retry -= 1;
                            }
                            else
                            {
                                // The progress bar shows the records collected so far as Maximum
                                // minus the remaining LogTotalCount. The value is copied into
                                // t_cnt before it is passed to BeginInvoke.
                                if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                                {
                                    int t_cnt = LogTotalCount;
                                    m_frm.DataRead.BeginInvoke((MethodInvoker)(() => m_prog.Value = m_prog.Maximum - t_cnt));
                                }

                                // Zero remaining records means this terminal is finished. A
                                // pending deficit takes priority over Success, and a terminal
                                // still in Com becomes Success.
                                if (terminals[i].LogData.TotalNum == 0)
                                {
                                    _endcount += 1;
                                    if (terminals[i].LogData.IsEnableDeficit)
                                    {
                                        terminals[i].LogData.LogStatus = LogData.LogStatusIndex.Deficit;
                                    }
                                    else if (terminals[i].LogData.LogStatus == LogData.LogStatusIndex.Com)
                                    {
                                        terminals[i].LogData.LogStatus = LogData.LogStatusIndex.Success;
                                    }

                                    MenuUpdate(UpdateType.Tree);
                                    // Codes 2, 3 and 4 passed to ComStatus go with Success,
                                    // Deficit and Failure; UpdateStatus receives TerminalNo - 1 as
                                    // its row index.
                                    switch (terminals[i].LogData.LogStatus)
                                    {
                                        case LogData.LogStatusIndex.Success:
                                            {
                                                if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                                                {
                                                    m_frm.DataRead.ComStatus(2, "ID:" + terminals[i].Transmitter.ID.ToString("X") + "\r\n");
                                                    m_frm.DataRead.UpdateStatus(terminals[i].Transmitter.TerminalNo - 1, terminals[i]);
                                                }

                                                break;
                                            }

                                        case LogData.LogStatusIndex.Deficit:
                                            {
                                                if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                                                {
                                                    m_frm.DataRead.ComStatus(3, "ID:" + terminals[i].Transmitter.ID.ToString("X") + "\r\n");
                                                    m_frm.DataRead.UpdateStatus(terminals[i].Transmitter.TerminalNo - 1, terminals[i]);
                                                }

                                                break;
                                            }

                                        case LogData.LogStatusIndex.Failure:
                                            {
                                                if (m_frm.DataRead.Visible && m_ismanuallogcollected)
                                                {
                                                    m_frm.DataRead.ComStatus(4, "ID:" + terminals[i].Transmitter.ID.ToString("X") + "\r\n");
                                                    m_frm.DataRead.UpdateStatus(terminals[i].Transmitter.TerminalNo - 1, terminals[i]);
                                                }

                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    // Records remain, so the terminal goes back to Com and is
                                    // triggered again on a later pass.
                                    terminals[i].LogData.IsLogIDMiss = false;
                                    terminals[i].LogData.LogStatus = LogData.LogStatusIndex.Com;
                                }
                            }

                            // After each batch the terminal's status is read again, and for
                            // communication version 2 its monitor data too; a failure stops the
                            // whole loop.
                            if (!ComStatusOne(terminals[i].Transmitter.TerminalNo, terminals[i]))
                            {
                                WatchComError();
                                return;
                            }

                            if (m_com.Version == 2 && !ComMonitorData(terminals[i].Transmitter.TerminalNo, terminals[i]))
                            {
                                WatchComError();
                                return;
                            }

                            // After an ID mismatch, m_com.SaveText writes to a file named after
                            // the transmitter ID in hexadecimal under DEFAULT_SETTINGPATH.
                            if (terminals[i].LogData.IsLogIDMiss)
                            {
                                m_com.SaveText(m_data.PC.DEFAULT_SETTINGPATH + "/ID不一致modbus_" + terminals[i].Transmitter.ID.ToString("X") + ".txt");
                            }
                        }
                        catch (Exception ex)
                        {
                            m_debug.DebugLog(ex);
                        }
                        finally
                        {
                            terminals[i].Transmitter.TotalFlag.IsLogEnd = false;
                            terminals[i].Transmitter.TotalFlag.IsLogTrigger = false;
                            terminals[i].Transmitter.TotalFlag.LogStep = 0;
                            // Restarts the two-hour idle watch, counted from the end of this read.
                            m_logendsw.Start();
                            ThreadingMonitorExit();
                        }

                    }

                    // Checked after every terminal rather than only at the end of a pass, so the
                    // method returns as soon as the last terminal finishes.
                    if (_endcount == terminals.Length)
                    {
                        terminals[i].Transmitter.TotalFlag.IsLogEnd = false;
                        m_logsw.Stop();
                        m_logendsw.Stop();
                        sw.Stop();
                        return;
                    }

                    Thread.Sleep(1);

                }

                // Waits 70 ms between passes and calls Application.DoEvents so that queued window
                // messages are handled while the loop runs.
                Thread.Sleep(70);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// State machine on TotalFlag.LogStep. Step 0 waits for IsLogCollect and moves to 1; step 1
        /// moves to -1 on a timeout without retries or when collection stops. Returns true only on
        /// the move to -1; every other step value, including -1, returns false.
        /// </summary>
        private bool LogFlagCheck(ExTreeNode terminal)
        {
            TransmitterData t_trans = terminal.Transmitter;
            switch (t_trans.TotalFlag.LogStep)
            {
                case var @case when @case == 0:
                    {
                        if (t_trans.TotalFlag.IsLogCollect)
                        {
                            t_trans.TotalFlag.LogStep = 1;
                        }

                        // A timeout in step 0 is only logged; no flag is cleared here.
                        if (t_trans.TotalFlag.IsLogTimeout)
                        {
                            m_com.DebugText("------" + "Step0で収録データ収集タイムアウト" + "------" + "\r\n" + "送信器ID：" + terminal.Transmitter.ID.ToString("X") + "\r\n" + "Retry：" + terminal.LogData.Retry.ToString() + "\r\n");
                        }

                        break;
                    }

                case var case1 when case1 == 1:
                    {
                        if (t_trans.TotalFlag.IsLogTimeout)
                        {
                            m_com.DebugText("------" + "収録データ収集タイムアウト" + "------" + "\r\n" + "送信器ID：" + terminal.Transmitter.ID.ToString("X") + "\r\n" + "Retry：" + terminal.LogData.Retry.ToString() + "\r\n");
                            // With retries left, the terminal goes back to step 0 with its trigger
                            // flag cleared, so the batch is requested again. m_logtriggercnt is
                            // decremented and both stopwatches are stopped and zeroed.
                            if (terminal.LogData.Retry > 0)
                            {
                                terminal.LogData.Retry -= 1;
                                m_logtriggercnt -= 1;
                                t_trans.TotalFlag.IsLogCollect = false;
                                t_trans.TotalFlag.IsLogTimeout = false;
                                t_trans.TotalFlag.LogStep = 0;
                                t_trans.TotalFlag.IsLogTrigger = false;
                                m_logsw.Reset();
                                m_logendsw.Reset();
                                return false;
                            }

                            // With no retries left, a terminal that has no data yet (IsFirstData)
                            // gets Failure and any other gets Deficit; IsLogTimeout stays set.
                            if (terminal.LogData.IsFirstData)
                            {
                                terminal.LogData.LogStatus = LogData.LogStatusIndex.Failure;
                            }
                            else
                            {
                                terminal.LogData.LogStatus = LogData.LogStatusIndex.Deficit;
                            }

                            t_trans.TotalFlag.IsLogCollect = false;
                            t_trans.TotalFlag.LogStep = -1;
                            return true;
                        }
                        else if (!t_trans.TotalFlag.IsLogCollect && !t_trans.TotalFlag.IsLogTimeout)
                        {
                            t_trans.TotalFlag.LogStep = -1;
                            return true;
                        }

                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// Reads one batch and updates the remaining counts. Returns false only when LogBufferRead
        /// reports a communication failure; on an ID mismatch with retries left it returns true
        /// before changing any count.
        /// </summary>
        private bool LogDataReadProcess(ExTreeNode _terminal)
        {
            var templog = new LogData();
            if (!LogBufferRead(_terminal, templog, null, null))
                return false;
            if (_terminal.LogData.IsLogIDMiss && _terminal.LogData.Retry > 0)
                return true;
            if (templog.DataNum > 0)
            {
                int cnt = 0;
                // A loss point inside the batch, with retries left, counts only the records before
                // it. LossStartNum 501 gives cnt 500, so TotalNum 3000 becomes 2500, and the rest
                // is requested again from a StartDate that LogBufferRead moved forward by 500
                // samples.
                if (templog.LossStartNum > 0 && _terminal.LogData.Retry > 0)
                {
                    cnt = templog.LossStartNum - 1;
                    _terminal.LogData.TotalNum -= cnt;
                    _terminal.LogData.Retry -= 1;
                    _terminal.LogData.IsEnableDeficit = false;
                }
                else if (templog.DataNum < 2000)
                {
                    cnt = _terminal.LogData.TotalNum;
                    _terminal.LogData.TotalNum = 0;
                }
                else
                {
                    // A full batch subtracts Num, the count LogTrigger requested.
                    cnt = _terminal.LogData.Num;
                    _terminal.LogData.TotalNum -= cnt;
                }

                // LogTotalCount is the remaining total across all terminals and drives the
                // progress bar in LogDataWatch.
                LogTotalCount -= cnt;
            }
            else
            {
                // No records were returned, so all remaining records of this terminal are written
                // off.
                LogTotalCount -= _terminal.LogData.TotalNum;
                _terminal.LogData.TotalNum = 0;
            }

            // After the first read, later triggers use the StartDate form instead of reading from
            // the start, and a later timeout gives Deficit rather than Failure.
            if (_terminal.LogData.IsFirstData)
                _terminal.LogData.IsFirstData = false;
            if (_terminal.LogData.Is00Data)
                _terminal.LogData.Is00Data = false;
            return true;
        }

        /// <summary>
        /// Deletes all logged buffer data while holding the thread monitor. Returns false only when
        /// the command fails; an exception is logged and gives true.
        /// </summary>
        private bool LogBufferDelete()
        {
            try
            {
                ThreadingMonitorEnter();
                if (!m_com.LogDataBufferAllDelete())
                {
                    WatchComError();
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogBufferDelete", ex);
            }
            finally
            {
                ThreadingMonitorExit();
            }

            return true;
        }

        /// <summary>
        /// Reads one batch into templog through m_com.GetLogData and checks that it belongs to this
        /// transmitter and buffer. It then moves _logterminal.LogData.StartDate forward by the time
        /// the batch covers. Returns false only when GetLogData fails; an exception from it is
        /// logged and the checks go on with whatever templog holds.
        /// </summary>
        public bool LogBufferRead(ExTreeNode _logterminal, LogData templog, ProgressBar prog, Label lbl)
        {
            // The first receiver's ID is stored when a receiver exists; with none, ReceiverID
            // keeps its earlier value.
            if (m_data.Receivers.Length > 0)
            {
                _logterminal.LogData.ReceiverID = m_data.Receivers[0].Receiver.ID;
            }

            string unmatchedID = string.Empty;
            try
            {
                if (!m_com.GetLogData(templog, _logterminal.LogData, prog, lbl, _logterminal.Transmitter.ID, ref unmatchedID, this))
                {
                    WatchComError();
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogBufferRead", ex);
            }

            // Data from another transmitter is thrown away by zeroing DataNum and LossStartNum.
            if (templog.ID != _logterminal.Transmitter.ID)
            {
                try
                {
                    _logterminal.LogData.IsLogIDMiss = true;
                    templog.DataNum = 0;
                    templog.LossStartNum = 0;
                    // With no retries left, a terminal with no data yet fails outright; otherwise
                    // the batch is marked as a deficit, and StartDate still moves forward below.
                    if (_logterminal.LogData.Retry <= 0)
                    {
                        if (_logterminal.LogData.IsFirstData)
                        {
                            _logterminal.LogData.LogStatus = LogData.LogStatusIndex.Failure;
                            m_com.DebugText("\r\n不一致全欠損\r\n");
                        }
                        else
                        {
                            _logterminal.LogData.IsEnableDeficit = true;
                        }
                    }
                    else
                    {
                        // With retries left the method returns before StartDate is moved, so the
                        // same range is read again.
                        m_com.DebugText("\r\n\r\n不一致リトライ:" + (_logterminal.LogData.Retry - 2).ToString() + "\r\n\r\n");
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("不一致処理", ex);
                }
            }
            else if (templog.BufferUniqueID != _logterminal.LogData.BufferUniqueID || templog.BufferUniqueID > 100)
            {
                _logterminal.LogData.IsLogIDMiss = true;
                _logterminal.LogData.DataNum = 0;
                templog.DataNum = 0;
                templog.LossStartNum = 0;
                _logterminal.LogData.LogStatus = LogData.LogStatusIndex.Failure;
                CHData[] logch = _logterminal.LogData.GetChs();
                logch[0].Data.Clear();
                logch[1].Data.Clear();
                _logterminal.LogData.LogRecordDate.Clear();
                m_com.DebugText("\r\nユニークID不一致全欠損\r\n");
            }

            TimeSpan timeSpan = new TimeSpan();
            // StartDate moves forward by the number of samples times Sampling.TotalSec. A loss
            // point with retries left skips only the good records: LossStartNum 501 at 60 s
            // sampling gives 500 × 60 = 30000 s. In every other case the full requested count is
            // skipped: Num 2000 at 60 s gives 120000 s.
            if (templog.LossStartNum > 0)
            {
                if (!_logterminal.LogData.IsEnableDeficit)
                    _logterminal.LogData.IsEnableDeficit = true;
                if (_logterminal.LogData.Retry > 0)
                {
                    int num = templog.LossStartNum - 1;
                    timeSpan = new TimeSpan(0, 0, Convert.ToInt32(num * _logterminal.LogData.Sampling.TotalSec));
                }
                else
                    timeSpan = new TimeSpan(0, 0, Convert.ToInt32(_logterminal.LogData.Num * _logterminal.LogData.Sampling.TotalSec));
            }
            else
                timeSpan = new TimeSpan(0, 0, Convert.ToInt32(_logterminal.LogData.Num * _logterminal.LogData.Sampling.TotalSec));
            _logterminal.LogData.StartDate = _logterminal.LogData.StartDate.Add(timeSpan);
            return true;
        }

        /// <summary>
        /// Fills the terminal's own LogData with Num filler samples of value 32763 for each channel
        /// below ChNum and marks it as a deficit. Record dates start at StartDate and step by
        /// Sampling.TotalSec. Channels at or beyond ChNum are left unchanged, and an exception is
        /// logged.
        /// </summary>
        public void LogDataAllLoss(ExTreeNode _logterminal)
        {
            try
            {
                LogData _templog = _logterminal.LogData;
                CHData[] chl = _logterminal.LogData.GetChs();
                DateTime dDate = _templog.StartDate;
                _templog.IsEnableDeficit = true;
                // A zero sampling interval produces no data, but IsEnableDeficit stays set.
                if (_templog.Sampling.TotalSec == 0)
                {
                    _templog.DataNum = 0;
                    return;
                }
                _templog.DataNum = _logterminal.LogData.Num;
                _templog.RecordDate = new DateTime[_templog.DataNum];
                for (int i = 0, loopTo = chl.Length - 1; i <= loopTo; i++)
                {
                    if (i < _templog.ChNum)
                    {
                        chl[i].Data.Clear();
                        int num2 = _logterminal.LogData.Num;
                        for (int j = 0; j < num2; j++)
                        {
                            chl[i].Data.Add(32763);
                            // Dates are built only once, while channel 0 is filled. StartDate
                            // 10:00 with 60 s sampling gives 10:00, 10:01, 10:02 and so on.
                            if (i == 0)
                            {
                                _templog.RecordDate[j] = dDate;
                                var timeSpan = new TimeSpan(0, 0, _templog.Sampling.TotalSec);
                                dDate = dDate.Add(timeSpan);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("全欠損データ追加", ex);
            }
        }
        #region データベースアクセス関係
        /// <summary>
        /// Makes sure the first receiver and every terminal's transmitter have rows in the
        /// database, then reloads the cached tables in m_data.PC. TbTrn is always reloaded, TbRcv
        /// only when a row was inserted.
        /// </summary>
        private void InsertData()
        {
            ExTreeNode[] terminals = m_data.Terminals;
            if (m_data.Receivers.Length > 0)
            {
                ExTreeNode receiver = m_data.Receivers[0];
                // 受信器の設定
                if (m_data.PC.TbRcv.Select("受信器ID = '" + receiver.Receiver.ID.ToString() + "'").Length == 0)
                {
                    // Runs only when DataTable.Select finds no row with this receiver ID; the
                    // table is then read again so that the next call finds the row.
                    using (var dba = new LogDataDb())
                    {
                        dba.InsertReciverData(receiver.Receiver.ID);
                        m_data.PC.TbRcv = dba.ReadReciverData();
                    }
                }
            }

            // 送信器の設定
            var t_terminals = terminals;
            // Collects the IDs missing from TbTrn so they are inserted in one call;
            // ToArray(typeof(int)) requires every stored ID to be an int.
            var l_terminals = new ArrayList();
            for (int i = 0, loopTo = t_terminals.Length - 1; i <= loopTo; i++)
            {
                if (m_data.PC.TbTrn.Select("送信器ID = '" + t_terminals[i].Transmitter.ID.ToString() + "'").Length == 0)
                    l_terminals.Add(t_terminals[i].Transmitter.ID);
            }

            using (var dba = new LogDataDb())
            {
                if (l_terminals.Count > 0)
                {
                    dba.InsertTransmitterData((int[])l_terminals.ToArray(typeof(int)));
                }

                m_data.PC.TbTrn = dba.ReadTransmitterData();
            }
        }
        /// <summary>
        /// Passes m_data.PC through DataBaseData to m_mdbopr.TransmitterIDMdbData and takes back
        /// whatever PCData it leaves there. Always returns true.
        /// </summary>
        private bool LogDataTransmitterIDSQLServer()
        {
            using (var dba = new DataBaseData())
            {
                dba.p_pc = m_data.PC;
                m_mdbopr.TransmitterIDMdbData(dba);
                m_data.PC = dba.p_pc;
            }

            return true;
        }

        /// <summary>
        /// Recalculates loss data in the database for all terminals through DataLossAllMdbData,
        /// then forces a garbage collection.
        /// </summary>
        private void LogDataAllLossDB(ExTreeNode[] _terminals, PCData pc)
        {
            using (var db = new DataBaseOperations())
            using (var dba = new DataBaseData())
            {
                dba.p_Terminals = _terminals;
                db.p_Com = m_com;
                dba.p_pc = pc;
                db.DataLossAllMdbData(dba);
                dba.Dispose();
            }
            GC.Collect();
        }

        /// <summary>
        /// Same as LogDataAllLossDB, but for a single terminal through DataLossMdbData.
        /// </summary>
        private void LogDataLossDB(ExTreeNode _terminal, PCData pc)
        {
            using (var db = new DataBaseOperations())
            using (var dba = new DataBaseData())
            {
                dba.p_Terminal = _terminal;
                dba.p_pc = pc;
                db.p_Com = m_com;
                db.DataLossMdbData(dba);
                dba.Dispose();
            }
            GC.Collect();
        }

        #endregion

        /// <summary>
        /// Refreshes the transmitter IDs in the PC data, then rebuilds loss data and alarms for all
        /// terminals; it returns the result of LogDataLossWarningAlarm.
        /// </summary>
        public bool UpdateTerminalsData(ExTreeNode[] _terminals)
        {
            LogDataTransmitterIDSQLServer();
            return LogDataLossWarningAll(_terminals, m_data.PC);
        }

        /// <summary>
        /// Acts only when loss detection is off (DataLoss 0) or warning output has not started.
        /// Then each terminal in loss gets a recovery history row, the global flag is cleared, a
        /// notice is sent and the warning output is released. Otherwise, or with no receiver, it
        /// returns true and changes nothing.
        /// </summary>
        private bool LogDataLossRelease(ExTreeNode[] _terminals)
        {
            if (m_data.PC.DataLoss == 0 || !m_iswarningStart)
            {
                if (m_data.Receivers.Length == 0)
                    return true;
                for (int c = 0, loopTo = _terminals.Length - 1; c <= loopTo; c++)
                {
                    if (_terminals[c].Transmitter.TotalFlag.IsLossLogData)
                    {
                        _terminals[c].Transmitter.TotalFlag.IsLossLogDataMail = true;
                        _terminals[c].Transmitter.TotalFlag.IsLossLogData = false;
                        using (var dba = new LogDataDb())
                        {
                            dba.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, _terminals[c].Transmitter, false);
                        }
                    }
                    else
                        _terminals[c].Transmitter.TotalFlag.IsLossLogDataMail = false;
                }

                m_flag.IsLossLogData = false;

                // Uses the first receiver, whose existence was checked above.
                SendDataLoss(m_data.PC, m_data.Receivers[0], _terminals);

                ThreadingMonitorEnter();
                try
                {
                    // Returns false only when the release command fails; the finally block still
                    // leaves the monitor.
                    if (!m_com.WarningAbnormalityRelease())
                    {
                        return false;
                    }
                }
                finally
                {
                    ThreadingMonitorExit();
                }
            }

            return true;
        }

        /// <summary>
        /// Recalculates all terminals in the database, then evaluates alarms without the
        /// terminal-count flag.
        /// </summary>
        public bool LogDataLossWarningAll(ExTreeNode[] _terminals, PCData pc)
        {
            LogDataAllLossDB(_terminals, pc);
            return LogDataLossWarningAlarm(false);
        }

        /// <summary>
        /// Recalculates one terminal in the database, then evaluates alarms for all terminals;
        /// isterminalcount is passed on to the screen updates.
        /// </summary>
        public bool LogDataLossWarning(ExTreeNode _terminal, PCData pc, bool isterminalcount)
        {
            LogDataLossDB(_terminal, pc);
            return LogDataLossWarningAlarm(isterminalcount);
        }

        /// <summary>
        /// Refreshes each terminal's loss information from the database, then decides for each
        /// terminal whether it has newly gone into loss or recovered, and drives the shared warning
        /// output. It works on a shallow copy of m_data.Terminals, so flags set here land on the
        /// same ExTreeNode objects. Returns false only when a warning command fails; exceptions are
        /// logged and give true.
        /// </summary>
        private bool LogDataLossWarningAlarm(bool isterminalcount)
        {
            var dba = new LogDataDb();
            var _terminals = (ExTreeNode[])m_data.Terminals.Clone();
            try
            {
                m_com.DebugText("\r\n\r\n" + "全端末のデータ欠損情報更新開始" + "\r\n\r\n");
                for (int i = 0, loopTo = _terminals.Length - 1; i <= loopTo; i++)
                {
                    // G-36で有効/無効を追加したので、updatedategが異なっていれば、欠損の再計算が必要
                    // trueを渡すと、中の処理が入る関係上、一応更新日が異なっているかどうかの確認条件を入れた
                    dba.GetBeforeDate(_terminals[i], m_data.PC);
                    var dt = default(DateTime);
                    // A BeforeDate still at default(DateTime) means no earlier date was found, and
                    // the loss recalculation is skipped.
                    if (dt.CompareTo(_terminals[i].LogData.BeforeDate) != 0)
                    {
                        dba.GetDataLossInfo(_terminals[i]);
                    }
                }

                // With warnings not started or loss detection off, the global flag is cleared and
                // nothing is raised; the finally block still refreshes the screens.
                if (!m_iswarningStart || m_data.PC.DataLoss == 0)
                {
                    m_flag.IsLossLogData = false;
                    return true;
                }

                // 警報出力開始なら
                int warningcount = 0;
                int warningrecount = 0;
                bool isloss = false;

                var dt20 = default(DateTime);
                // 当日作成、最終データが限界値を超えた場合は、欠損情報取得
                for (int i = 0, loopTo1 = _terminals.Length - 1; i <= loopTo1; i++)
                {
                    // LossStartDate takes priority over LastDate as the reference time. A terminal
                    // with neither date that was in loss is treated as recovered.
                    if (dt20.CompareTo(_terminals[i].LogData.LossStartDate) != 0)
                    {
                        _terminals[i].Transmitter.TotalFlag.IsLossLogData = DataLossCheck(_terminals[i], _terminals[i].LogData.LossStartDate, ref warningcount, ref warningrecount);
                    }
                    else if (dt20.CompareTo(_terminals[i].LogData.LastDate) != 0)
                    {
                        _terminals[i].Transmitter.TotalFlag.IsLossLogData = DataLossCheck(_terminals[i], _terminals[i].LogData.LastDate, ref warningcount, ref warningrecount);
                    }
                    else if (_terminals[i].Transmitter.TotalFlag.IsLossLogData)
                    {
                        _terminals[i].Transmitter.TotalFlag.IsLossLogDataMail = true;
                        _terminals[i].Transmitter.TotalFlag.IsLossLogData = false;
                        dba.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, _terminals[i].Transmitter, false);
                        warningrecount += 1;
                    }
                    else
                        _terminals[i].Transmitter.TotalFlag.IsLossLogDataMail = false;
                    // isloss ends up true if any terminal is still in loss.
                    isloss = isloss || _terminals[i].Transmitter.TotalFlag.IsLossLogData;
                }

                ThreadingMonitorEnter();
                m_flag.IsLossLogData = isloss;
                try
                {
                    // New alarms switch the output on. The output is released only when something
                    // recovered and no terminal remains in loss, so one recovered terminal does
                    // not clear another's alarm.
                    if (warningcount > 0)
                    {
                        if (!m_com.WarningAbnormalityOutput())
                        {
                            return false;
                        }
                    }

                    if (warningrecount > 0 && !isloss)
                    {
                        if (!m_com.WarningAbnormalityRelease())
                        {
                            return false;
                        }
                    }

                    // The notice goes to the first receiver and is sent only when at least one
                    // terminal changed state.
                    if (warningcount > 0 || warningrecount > 0)
                        SendDataLoss(m_data.PC, m_data.Receivers[0], _terminals);
                }
                finally
                {
                    ThreadingMonitorExit();
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                // Runs on every exit path: repaints the form through BeginInvoke, updates both
                // screens and disposes the database object.
                this.BeginInvoke((MethodInvoker)(() => this.Refresh()));
                UpdateItiran(isterminalcount);
                UpdateDataRead(isterminalcount);
                dba.Dispose();
                _terminals = new ExTreeNode[0];
                m_com.DebugText("\r\n\r\n" + "全端末のデータ欠損情報更新終了" + "\r\n\r\n");
            }

            return true;
        }

        /// <summary>
        /// Decides whether a terminal is in loss from the number of sampling intervals between dt
        /// and m_data.PC.BaseTime; the caller stores the result in IsLossLogData. Returns true
        /// while that number lies within DataLoss intervals of 16000, and counts warningcount up
        /// only on entering that state. In every other case it returns false, and a terminal that
        /// was in loss records a recovery and counts warningrecount up.
        /// </summary>
        private bool DataLossCheck(ExTreeNode terminal, DateTime dt, ref int warningcount, ref int warningrecount)
        {
            var dba = new LogDataDb();

            // データ欠損判定データ数取得
            TimeSpan ts = m_data.PC.BaseTime - dt;
            int sampling = terminal.LogData.LastSampling.TotalSec;
            // Zero sampling, or a dt more than a second after BaseTime (TotalSeconds -1 or less),
            // skips the count and goes to the recovery handling at the end.
            if (sampling != 0 && ts.TotalSeconds > -1d)
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour, so 60 s sampling and 960000 s elapsed give 16000. With DataLoss 100
                // the alarm range is 15901 to 16000 intervals, and 16001 or more falls through to
                // recovery.
                terminal.Transmitter.TotalFlag.LogDataElapsedNum = Convert.ToInt32(ts.TotalSeconds / sampling);

                // 16000欠損情報を先にチェック
                if (terminal.Transmitter.TotalFlag.LogDataElapsedNum > 16000 - m_data.PC.DataLoss && terminal.Transmitter.TotalFlag.LogDataElapsedNum < 16001)
                {
                    // Only the first entry into the loss state writes a history row and counts a
                    // new alarm; a terminal already in loss just has its mail flag cleared.
                    if (!terminal.Transmitter.TotalFlag.IsLossLogData)
                    {
                        terminal.Transmitter.TotalFlag.IsLossLogDataMail = true;
                        dba.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, terminal.Transmitter, true);
                        warningcount += 1;
                    }
                    else
                        terminal.Transmitter.TotalFlag.IsLossLogDataMail = false;
                    return true;
                }

                // データ欠損情報復旧処理
                if (terminal.Transmitter.TotalFlag.IsLossLogData)
                {
                    // Outside the alarm range, a terminal that was in loss gets a recovery history
                    // row and counts toward releasing the warning.
                    terminal.Transmitter.TotalFlag.IsLossLogDataMail = true;
                    dba.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, terminal.Transmitter, false);
                    // アラーム解除
                    warningrecount += 1;
                }

                else
                    terminal.Transmitter.TotalFlag.IsLossLogDataMail = false;
                return false;
            }

            // データ欠損情報復旧処理
            if (terminal.Transmitter.TotalFlag.IsLossLogData)
            {
                // The same recovery handling, used when no interval count could be taken.
                terminal.Transmitter.TotalFlag.IsLossLogDataMail = true;
                dba.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, terminal.Transmitter, false);
                // アラーム解除
                warningrecount += 1;
            }
            else
                terminal.Transmitter.TotalFlag.IsLossLogDataMail = false;
            return false;
        }
    }
}
