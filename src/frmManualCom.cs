/*
 * Runs one manual wireless test exchange. When the form is shown, it builds the route of nodes for
 * the chosen terminal, waits while a previous manual collection is still flagged, writes the route
 * and a trigger to the device, then polls the flags until the exchange completes, times out or is
 * cancelled. Every m_com call runs between p_MenuForm.ThreadingMonitorEnter and
 * ThreadingMonitorExit. The polling loops call Application.DoEvents, which lets the cancel handler
 * run inside them; it sets m_cancel, which each loop checks on its next pass. On success the
 * returned transmitter info is copied into the route nodes and the network tree is redrawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmManualCom : ctl.ChildForm
    {
        /// <summary>
        /// Status codes for ComStatus: the Shown handler starts at WAIT, and ManualFlagWait moves
        /// to COMMUNICATION, then to COMCOMP or COMTIMEOUT.
        /// </summary>
        private const int COMMUNICATION = 1;
        private const int COMTIMEOUT = 2;
        private const int WAIT = 3;
        private const int COMCOMP = 4;

        /// <summary>
        /// The terminal, flag holder and level are read by the Shown handler and ManualFlagWait, so
        /// they need to be set through their properties before the form is shown.
        /// </summary>
        private ExTreeNode m_terminal = null;
        #region プロパティ
        public ExTreeNode Terminal
        {
            get { return this.m_terminal; }
            set { this.m_terminal = value; }
        }
        #endregion

        private TotalFlag m_flag = null;
        #region プロパティ
        public TotalFlag Flag
        {
            get { return this.m_flag; }
            set { this.m_flag = value; }
        }
        #endregion

        private int m_terminallevel = 0;
        #region プロパティ
        public int TerminalLevel
        {
            get { return this.m_terminallevel; }
            set { this.m_terminallevel = value; }
        }
        #endregion

        /// <summary>
        /// Set by the cancel button; the waiting loops in the Shown handler and ManualFlagWait
        /// return as soon as they see it.
        /// </summary>
        private bool m_cancel = false;

        public frmManualCom()
        {
            InitializeComponent();
        }

        #region Shown
        private void frmManualCom_Shown(object sender, EventArgs e)
        {
            // Route nodes are kept in the order m_data returns them; the same order later pairs
            // each node with its TransmitterInfo.
            ExTreeNode[] tnary = GetRootNode(this.m_terminal);

            // Manual mode is cleared after a completed run or a failed wait, but the early returns
            // for a device error or a cancel leave it set.
            p_MenuForm.p_IsManual = true;
            ComStatus(WAIT);
            
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                // A failed read is reported through WatchComError and the handler returns, with
                // the finally still releasing the monitor; exceptions here are discarded and the
                // handler carries on.
                if (m_com.ManualFlagRead(m_flag) == false)
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }

            // Waits for a manual collection already in progress to end, polling every 100 ms and
            // pumping messages so Cancel can be clicked.
            while (m_flag.IsManualCollect)
            {
                if (m_cancel)
                {
                    return;
                }
                Thread.Sleep(100);
                Application.DoEvents();
            }

            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                bool b = false;
                for (int i = 0; i < tnary.Length; i++)
                {
                    // Bits 16 to 23 of the transmitter ID are compared with 16. For example, ID
                    // 0x00120034 gives 0x12, which is 18, so when m_com.Version is 1 one such node
                    // switches the whole route to the EEPROM write.
                    if ((m_com.Version == 1) && (((tnary[i].Transmitter.ID >> 16) & 0xff) >= 16))
                    {
                        b = true;
                        break;
                    }
                }

                if (!b)
                {
                    if (m_com.ManualRootingWrite(tnary) == false)
                    {
                        p_MenuForm.WatchComError();
                        return;
                    }
                }
                else
                {
                    if (m_com.ManualRootingWriteEEPROM(tnary) == false)
                    {
                        p_MenuForm.WatchComError();
                        return;
                    }
                }
                // The trigger is written only after the route, and the flags are read once more
                // before ManualFlagWait polls them.
                if (m_com.ManualTriggerWrite() == false)
                {
                    p_MenuForm.WatchComError();
                    return;
                }
                if (m_com.ManualFlagRead(m_flag) == false)
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            catch(Exception ex)
            {
                // Exceptions are only logged, and the handler still goes on to ManualFlagWait.
                this.m_debug.DebugLog("マニュアル通信", ex);
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }

            if (!ManualFlagWait())
            {
                p_MenuForm.p_IsManual = false;
                return;
            }

            p_MenuForm.ThreadingMonitorEnter();
            List<TransmitterInfo[]> tninfos = new List<TransmitterInfo[]>();
            try
            {
                if (m_com.ComManualInfoRead(tninfos) == false)
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            // Only the first array is used; entry i goes to route node i, so it needs at least as
            // many entries as tnary.
            TransmitterInfo[] tinfo = tninfos[0];
            for (int i = 0; i < tnary.Length; i++)
            {
                tnary[i].Info = tinfo[i];
            }
            p_MenuForm.treeNetwork.Refresh();

            // The button is relabelled only when the whole sequence reaches this point; the manual
            // flag is also cleared when the wait ends in a timeout or a cancel.
            p_MenuForm.p_IsManual = false;
            btnCancel.Text = "閉じる";
        }
        #endregion

        /// <summary>
        /// Polls m_flag every 100 ms but never refreshes it itself. Stage 0 waits for
        /// IsManualCollect to turn on and starts the progress clock. Stage 1 returns false on
        /// IsManualTimeout, or moves to completion when both flags are off. A cancel returns false
        /// at any stage.
        /// </summary>
        private bool ManualFlagWait()
        {
            // 経過時間
            int wait = 5;

            // 伝送状態
            int status = COMMUNICATION;

            // Estimated duration in seconds for the progress bar is 5 plus a per-level amount, so
            // level 3 gives 5 + 500 = 505; a level outside 1 to 7 leaves 5.
            switch (m_terminallevel)
            {
                case 1:
                    wait += 110;
                    break;
                case 2:
                    wait += 360;
                    break;
                case 3:
                    wait += 500;
                    break;
                case 4:
                    wait += 585;
                    break;
                case 5:
                    wait += 725;
                    break;
                case 6:
                    wait += 810;
                    break;
                case 7:
                    wait += 895;
                    break;
            }
            // After 3600 seconds a debug line is written on every pass, but the loop keeps going.
            int limit = 60 * 60;
            int l_nComStage = 0;
            
            #region 通信設定画面の初期化
            progSetting.Maximum = wait;
            progSetting.Minimum = 0;
            progSetting.Value = 0;
            progSetting.Step = 1;
            #endregion

            Stopwatch swt = new Stopwatch();
            Stopwatch swcommax = new Stopwatch();

            swcommax.Start();
            while (true)
            {
                // swt starts only at stage 1, so the bar stays at 0 until collection is seen;
                // seconds beyond wait are not applied, leaving the bar at its last value.
                int nElapsed = (int)swt.ElapsedMilliseconds / 1000;
                if (nElapsed <= wait && nElapsed >= 0)
                {
                    progSetting.Value = nElapsed;
                }
                if (((int)swcommax.ElapsedMilliseconds / 1000) > limit)
                {
                    this.p_Com.DebugText("\r\n---設定PCTimeOut---\r\n");
                }

                switch (l_nComStage)
                {
                    case 0:
                        if (m_flag.IsManualCollect == true)
                        {
                            swt.Start();
                            ComStatus(status);
                            l_nComStage = 1;
                        }
                        break;
                    case 1:
                        if (m_flag.IsManualTimeout == true)
                        {
                            ComStatus(COMTIMEOUT);
                            progSetting.Value = 0;
                            return false;
                        }
                        else if ((m_flag.IsManualCollect == false) && (m_flag.IsManualTimeout == false))
                        {
                            ComStatus(COMCOMP);
                            l_nComStage = 2;
                        }
                        break;
                }

                if (l_nComStage == 2)
                {
                    break;
                }
                if (m_cancel)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(100);
            }
            // Fills the bar on completion, since the exchange can end before the estimated time.
            progSetting.Value = wait;

            return true;
        }

        /// <summary>
        /// Sets m_cancel before closing so that the polling loop which invoked this handler through
        /// DoEvents returns on its next pass. With m_com.Version 2, a cancel is also sent to the
        /// device under the monitor.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_cancel = true;

            if (this.m_com.Version == 2)
            {
                p_MenuForm.ThreadingMonitorEnter();
                try
                {
                    m_com.CancelTrigger(0x40);
                }
                finally
                {
                    p_MenuForm.ThreadingMonitorExit();
                }
            }

            Close();
        }

        /// <summary>
        /// Copies the ArrayList from m_data.GetRootNode into a typed array in the same order; an
        /// entry that is not an ExTreeNode becomes null.
        /// </summary>
        private ExTreeNode[] GetRootNode(ExTreeNode node)
        {
            ExTreeNode[] rtnsl = new ExTreeNode[0];
            ArrayList al = new ArrayList();
            al = m_data.GetRootNode(node);
            rtnsl = new ExTreeNode[al.Count];
            for (int i = 0; i < al.Count; i++)
            {
                rtnsl[i] = al[i] as ExTreeNode;
            }
            return rtnsl;
        }

        private void ComStatus(int index)
        {
            switch (index)
            {
                case COMMUNICATION:
                    lblStatus.Text = "通信中";
                    lblStatus.BackColor = System.Drawing.Color.Orange;
                    break;
                case COMTIMEOUT:
                    lblStatus.Text = "通信タイムアウト";
                    lblStatus.BackColor = System.Drawing.Color.Yellow;
                    break;
                case WAIT:
                    lblStatus.Text = "通信待機中";
                    lblStatus.BackColor = System.Drawing.Color.White;
                    break;
                case COMCOMP:
                    lblStatus.Text = "通信完了";
                    lblStatus.BackColor = System.Drawing.Color.DodgerBlue;
                    break;
                // Any code other than the four constants blanks the label on a white background.
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = System.Drawing.Color.White;
                    break;
            }
        }

        private void frmManualCom_Load(object sender, EventArgs e)
        {
        }
    }
}
