/*
 * Fills a dropdown with the registered transmitters plus a final "all" entry, then on a button
 * click or each timer tick requests monitoring data for the chosen transmitter or all of them and
 * appends one timestamped line per transmitter to the read-only text box. Each request runs
 * between the menu form's ThreadingMonitorEnter and ThreadingMonitorExit calls.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// モニタリングデータ取得 (選択した送信器のモニタリングデータを受信器から読む)
    /// </summary>
    public partial class frmMonitoring : ctl.ChildForm
    {
        public frmMonitoring()
        {
            InitializeComponent();
        }

        private void frmMonitoring_Load(object sender, EventArgs e)
        {
            ExTreeNode[] terminals = m_data.Terminals;
            for (int i = 0; i < terminals.Length; i++)
            {
                // Item index i maps to terminals[i]; the displayed number is i+1 and the ID is
                // hex.
                cmbTerminal.Items.Add((i + 1).ToString() + " ID:" + terminals[i].Transmitter.ID.ToString("X") + " " + terminals[i].Transmitter.Name);
            }
            // 最後の項目は全送信器
            cmbTerminal.Items.Add("全送信器");
            // With no transmitters, index 0 is the "all" entry.
            cmbTerminal.SelectedIndex = 0;
        }

        /// <summary>
        /// 選択した送信器 (全送信器なら全て) のモニタリングデータを取得して表示する
        /// </summary>
        private void MonitorGet()
        {
            ExTreeNode[] terminals = m_data.Terminals;
            // With 3 transmitters, items 0–2 are single transmitters and index 3 means all, giving
            // start 0 and end 3.
            bool isall = (cmbTerminal.SelectedIndex == cmbTerminal.Items.Count - 1);
            int start = isall ? 0 : cmbTerminal.SelectedIndex;
            int end = isall ? terminals.Length : start + 1;
            // The Length bound also guards against the transmitter list shrinking after the
            // dropdown was filled.
            for (int i = start; i < end && i < terminals.Length; i++)
            {
                p_MenuForm.ThreadingMonitorEnter();
                try
                {
                    if (m_com.MonitoringData(i + 1, terminals[i]) == false)
                    {
                        // Unchecking disables the timer through chkRepeat_CheckedChanged;
                        // returning skips the remaining transmitters, while finally still releases
                        // the lock.
                        chkRepeat.Checked = false;
                        p_MenuForm.WatchComError();
                        return;
                    }
                }
                finally
                {
                    p_MenuForm.ThreadingMonitorExit();
                }

                // モニタリングログ (frmMenu.UpdateMonitoringLog) へは ComMD.MonitoringData が渡す
                BufferData.MonitorData monitor = terminals[i].Monitor;
                bool istimeout = terminals[i].Transmitter.TotalFlag.IsMonitorTimeout;

                string text = monitor.EndDate.ToString("yyyy/MM/dd HH:mm:ss") + " ID:" + terminals[i].Transmitter.ID.ToString("X");
                if (istimeout)
                {
                    text += " TimeOut";
                }
                else
                {
                    CHData[] chs = monitor.GetChs();
                    for (int k = 0; k < chs.Length; k++)
                    {
                        if (chs[k].Enabled)
                        {
                            // Channel numbers stay 1-based even when disabled channels are
                            // skipped.
                            text += "  CH" + (k + 1).ToString() + ":" + p_MenuForm.ParametersChange(chs[k].NearValue, chs[k].Decimal, chs[k].Unit);
                        }
                    }
                }
                txtMonitor.AppendText(text + "\r\n");
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            MonitorGet();
        }

        private void chkRepeat_CheckedChanged(object sender, EventArgs e)
        {
            // The interval is read only on toggle, so a value of 10 gives 10000 ms until repeat is
            // checked again.
            tmrRepeat.Interval = (int)numInterval.Value * 1000;
            tmrRepeat.Enabled = chkRepeat.Checked;
        }

        private void tmrRepeat_Tick(object sender, EventArgs e)
        {
            MonitorGet();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
