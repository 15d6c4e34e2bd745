/*
 * Reads and sets the receiver clock. Shown seeds the picker with the last manual time or now, then
 * reads the ID, version and clock. Write sends either the PC time or the picker time and then
 * reads back, so the label shows the device's clock. Device calls sit between
 * p_MenuForm.ThreadingMonitorEnter and ThreadingMonitorExit, with Exit in finally.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 受信器バージョン 時計 (受信器時計の読込・書込)
    /// </summary>
    public partial class frmReceiverTime : ctl.ChildForm
    {
        public frmReceiverTime()
        {
            InitializeComponent();
        }

        private void frmReceiverTime_Shown(object sender, EventArgs e)
        {
            // 前回指定した時刻があればそれを初期値にする
            dtpClock.Value = (m_data.PC.ManualClock == DateTime.MinValue) ? DateTime.Now : m_data.PC.ManualClock;
            ReceiverRead();
        }

        /// <summary>
        /// 受信器ID・バージョン・時計を読み込んで表示する
        /// </summary>
        private void ReceiverRead()
        {
            // The || short-circuits, so the clock is not read when the ID read fails; on any
            // failure the labels keep their previous text.
            ReceiverData receiver = new ReceiverData();
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (m_com.ReceiverIDRead(receiver) == false || m_com.ClockRead(receiver) == false)
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            lblVersion.Text = m_com.Version.ToString() + " (" + m_com.DetailedVersion.ToString() + ")";
            lblReceiverID.Text = receiver.ID.ToString("X");
            lblClock.Text = receiver.Clock.ToString("yyyy/MM/dd HH:mm:ss");
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReceiverRead();
        }

        /// <summary>
        /// PC時刻または指定時刻を受信器に書き込み、読み直す
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            ReceiverData receiver = new ReceiverData();
            if (rdoManual.Checked)
            {
                // Only a manual time is remembered for the next opening; writing the PC time
                // leaves ManualClock unchanged.
                m_data.PC.ManualClock = dtpClock.Value;
                receiver.Clock = dtpClock.Value;
            }
            else
            {
                // Taken at the moment of the click.
                receiver.Clock = DateTime.Now;
            }
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (m_com.ClockWrite(receiver) == false)
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            // A read-back so the labels show what the receiver now holds.
            ReceiverRead();
        }

        private void rdoManual_CheckedChanged(object sender, EventArgs e)
        {
            // The picker is usable only while a manual time is chosen.
            dtpClock.Enabled = rdoManual.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
