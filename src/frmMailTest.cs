/*
 * Sends a run of test mails on a background thread and logs each attempt's result, EHLO text and
 * timings. btnStart reads every input on the UI thread and passes the values to SendLoop. The
 * worker never touches controls itself but queues updates through Post. m_stop is the only state
 * shared between the threads: the stop button and form closing set it, and the loop checks it
 * between mails and during waits.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// テストメール連続送信 (PC設定のメール設定で指定数のメールを送り、EHLOログを表示する)
    /// </summary>
    public partial class frmMailTest : ctl.ChildForm
    {
        private Thread m_thread = null;
        /// <summary>
        /// volatile makes the worker see the UI thread's write to this flag without a cached value.
        /// </summary>
        private volatile bool m_stop = false;

        public frmMailTest()
        {
            InitializeComponent();
        }

        private void frmMailTest_Load(object sender, EventArgs e)
        {
            // 宛先は送信先設定の最初のアドレス
            foreach (MailSetting mail in m_data.PC.Mails)
            {
                // The first non-empty send address is used; if there is none, the field stays
                // empty.
                if (mail.SendAddress != string.Empty)
                {
                    txtTo.Text = mail.SendAddress;
                    break;
                }
            }
            txtSubject.Text = "テストメール";
            txtBody.Text = "テストメールです。";
            txtCount.Text = "3";
            txtInterval.Text = "0";
            btnStop.Enabled = false;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            PCData pc = m_data.PC;
            // Addresses may be separated by commas or semicolons, and empty entries are dropped,
            // for example "a@x;;b@y," gives two addresses.
            string[] to = txtTo.Text.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            string subject = txtSubject.Text;
            string body = txtBody.Text;
            int count = txtCount.nValue;
            int interval = txtInterval.nValue;

            // Resetting here keeps an earlier stop from ending the new run at once.
            m_stop = false;
            ControlEnable(false);
            m_thread = new Thread(() => SendLoop(pc, to, subject, body, count, interval));
            // As a background thread it does not keep the process alive after the application
            // exits.
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        /// <summary>
        /// 別スレッドで count 通送る。最初の失敗で止め、WarningMailNG で表示する。
        /// </summary>
        private void SendLoop(PCData pc, string[] to, string subject, string body, int count, int interval)
        {
            string error = string.Empty;
            for (int i = 0; i < count && !m_stop; i++)
            {
                string ehlo = string.Empty;
                long conntime = 0;
                Stopwatch sw = Stopwatch.StartNew();
                // The subject gets the sequence number, for example "テストメール 2". ehlo and conntime
                // are filled through ref, and an empty error means success.
                error = p_MenuForm.SendMailData(pc, pc.FromAddress, to, subject + " " + (i + 1).ToString(), body, ref ehlo, ref conntime);
                sw.Stop();
                PostLog("[" + (i + 1).ToString() + "/" + count.ToString() + "] " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                    + (error == string.Empty ? " 送信成功" : " 送信失敗 " + error) + "\r\n" + ehlo
                    + "\r\n接続時間:" + conntime.ToString() + " 所要時間:" + sw.ElapsedMilliseconds.ToString() + "ms\r\n\r\n");
                if (error != string.Empty)
                {
                    break;
                }
                // The wait runs in 100 ms slices so a stop takes effect quickly, for example
                // interval 5 gives 50 sleeps. There is no wait after the last mail.
                for (int w = 0; w < interval * 10 && !m_stop && i < count - 1; w++)
                {
                    Thread.Sleep(100);
                }
            }
            // Runs once the loop ends, whether it finished, was stopped or failed, and restores
            // the buttons on the UI thread.
            Post(delegate ()
            {
                ControlEnable(true);
                if (error != string.Empty)
                {
                    m_msg.p_Ownerform = this;
                    m_msg.MessageShow(AnalysisMD.Message.Select.WarningMailNG, error, "テストメール連続送信");
                }
            });
        }

        private void PostLog(string text)
        {
            Post(delegate () { txtLog.AppendText(text); });
        }

        /// <summary>
        /// UI スレッドへ渡す。閉じた後なら捨てる。
        /// </summary>
        private void Post(MethodInvoker method)
        {
            try
            {
                // BeginInvoke queues the call without waiting. It throws InvalidOperationException
                // once the window handle is gone, and that update is dropped.
                this.BeginInvoke(method);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void ControlEnable(bool enable)
        {
            btnStart.Enabled = enable;
            // Stop is enabled only while a run is active.
            btnStop.Enabled = !enable;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            m_stop = true;
        }

        private void frmMailTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing does not wait for the thread; the loop ends at its next check, and later
            // posts are dropped.
            m_stop = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
