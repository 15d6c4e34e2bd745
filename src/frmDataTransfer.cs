/*
 * Lets the user copy logged readings from one transmitter to another. The user picks a period and
 * a source ID, and the display button reads that source's records into `m_terminal` and the grid.
 * The transfer button then stamps the destination ID on the same `m_terminal` and saves it. So a
 * transfer always sends whatever the last display call loaded. Changing the source combo clears
 * the grid and disables transfer until the data is displayed again. The four date and time
 * controls all route through `DateTimeChanged`, which keeps the end no earlier than the start.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using AnalysisMD.ctl;
using AnalysisMD.ds;

namespace AnalysisMD
{
    public partial class frmDataTransfer : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Shared state between the two buttons: `btnTransferPrint_Click` replaces and fills it,
        /// and `btnTransfer_Click` saves it under the destination ID.
        /// </summary>
        ExTreeNode m_terminal = new ExTreeNode();
        public frmDataTransfer()
        {
            InitializeComponent();
            // Mono draws a cell's text only where the row is 6 px taller than the font: 11.25pt needs 21 px
            if (Environment.OSVersion.Platform == PlatformID.Unix) dgvLogData.RowTemplate.Height = 21;
        }
        private void frmDataTransfer_Load(object sender, EventArgs e)
        {
            // Default period is the last 24 hours, ending now.
            dtStart.Value = DateTime.Now.AddDays(-1);
            dtEnd.Value = DateTime.Now;

            // Both combos list every transmitter as an uppercase hex string, e.g. ID 6699 appears
            // as "1A2B". The handlers parse it back with base 16.
            for (int i = 0; i < m_data.PC.TbTrn.Count; i++)
            {
                cmbTransferID1.Items.Add(m_data.PC.TbTrn[i].送信器ID.ToString("X"));
                cmbTransferID2.Items.Add(m_data.PC.TbTrn[i].送信器ID.ToString("X"));
            }
            // With zero or one transmitter there is no pair to choose, so display is disabled and
            // no item is selected.
            if (m_data.PC.TbTrn.Count <= 1)
            {
                btnTransferPrint.Enabled = false;
            }
            else
            {
                // Setting SelectedIndex raises the SelectedIndexChanged handlers, which fill the
                // name labels. Source and destination start on different transmitters.
                cmbTransferID1.SelectedIndex = 0;
                cmbTransferID2.SelectedIndex = 1;
                btnTransfer.Enabled = false;
            }
        }

        private void frmDataTransfer_Shown(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the source transmitter's name and discards any previously displayed data, since it
        /// belonged to the old source.
        /// </summary>
        private void cmbTransferID1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter compares against the decimal form of the ID, e.g. "1A2B" becomes '6699'.
            // When no row matches, nothing changes.
            DataRow[] wRows = m_data.PC.TbTrn.Select("送信器ID = '" + Convert.ToInt32(cmbTransferID1.Text, 16).ToString() + "'");
            if (wRows.Length > 0)
            {
                if (wRows[0]["送信器名称"] != DBNull.Value)
                {
                    lblName1.Text = wRows[0]["送信器名称"].ToString();
                }
                else
                {
                    lblName1.Text = string.Empty;
                }
                // Transfer is disabled here, so `btnTransfer_Click` can only run after data for
                // the current source has been displayed again.
                dgvLogData.Rows.Clear();
                dgvLogData.Columns[0].HeaderText = "日付";
                this.btnTransfer.Enabled = false;
            }
        }

        /// <summary>
        /// Only updates the destination name. The loaded data does not depend on the destination,
        /// so the transfer stays enabled.
        /// </summary>
        private void cmbTransferID2_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow[] wRows = m_data.PC.TbTrn.Select("送信器ID = '" + Convert.ToInt32(cmbTransferID2.Text, 16).ToString() + "'");
            if (wRows.Length > 0)
            {
                if (wRows[0]["送信器名称"] != DBNull.Value)
                {
                    lblName2.Text = wRows[0]["送信器名称"].ToString();
                }
                else
                {
                    lblName2.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Loads the source's records for the chosen period into a fresh `m_terminal` and into the
        /// grid. Each added row also appends one date to LogRecordDate and, per channel present,
        /// one value and one unit.
        /// </summary>
        private void btnTransferPrint_Click(object sender, EventArgs e)
        {
            DataBaseData wDbData = new DataBaseData();
            DateTime wStartTime = new DateTime();
            DateTime wEndTime = new DateTime();
            frmCsvExport wFrmCsv = new frmCsvExport();
            m_terminal = new ExTreeNode();

            // Builds each bound from the picker's date plus the hour and minute combos, e.g.
            // 2024/05/01 plus "13" and "05" gives 13:05:00.
            wStartTime = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");
            wEndTime = DateTime.Parse(dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucEndTime.cmbHour.Text + ":" + ucEndTime.cmbMin.Text + ":00");

            // Inputs stay locked while loading. The finally block unlocks them on success and on
            // failure alike.
            gpStart.Enabled = false;
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            btnTransferPrint.Enabled = false;
            dgvLogData.Rows.Clear();
            try
            {
                // IsCollection is set to false before the query so the fill reads stored data for
                // this ID and period.
                m_terminal.Transmitter.ID = Convert.ToInt32(cmbTransferID1.Text, 16);
                m_terminal.IsCollection = false;
                wDbData.p_dtStart = wStartTime;
                wDbData.p_dtEnd = wEndTime;
                wDbData.p_Terminal = m_terminal;
                p_MenuForm.p_MDBopr.Period20000Data(wDbData);

                CHData[] wChDatas = m_terminal.LogData.GetChs();
                dsLogData.収録データ_SQLServerRow[] wLogs = (dsLogData.収録データ_SQLServerRow[])wDbData.p_TableSQL.Select();
                Application.DoEvents();
                //収録データ出力用送信器情報取得
                dsLogData.送信器設定Row[] wTrn = (dsLogData.送信器設定Row[])m_data.PC.TbTrn.Select("送信器ID = '" + m_terminal.Transmitter.ID.ToString() + "'");
                // Sampling interval and channel units come from the transmitter settings row.
                // Without a match, the defaults of `m_terminal` stay.
                if (wTrn.Length > 0)
                {
                    //収録間隔取得
                    m_terminal.LogData.Sampling.TotalSec = wTrn[0].収録間隔;

                    if (wTrn[0]["単位1"] != DBNull.Value)
                    {
                        wChDatas[0].Unit = wTrn[0].単位1;
                    }
                    if (wTrn[0]["単位2"] != DBNull.Value)
                    {
                        wChDatas[1].Unit = wTrn[0].単位2;
                    }
                }

                int wrowNo = 0;
                dgvLogData.Columns[0].HeaderText = cmbTransferID1.Text;
                // `wrowNo` counts grid rows, not source records, because one record can produce
                // several rows or none.
                for (int wA = 0; wA < wLogs.Length; wA++)
                {
                    // A CH1 value of 65536 expands into one row per sampling step until the next
                    // record's time. Such a record at the end of the list adds no row.
                    if (wLogs[wA]["CH1"] != DBNull.Value && Convert.ToInt32(wLogs[wA]["CH1"]) == 65536)
                    {
                        DateTime wTime = Convert.ToDateTime(wLogs[wA]["日付"]);
                        if (wA + 1 < wLogs.Length)
                        {
                            DateTime WNext = Convert.ToDateTime(wLogs[wA + 1]["日付"]);
                            int wInt = Convert.ToInt32(wLogs[wA]["収録間隔"]);
                            TimeSpan ts = WNext - wTime;
                            // E.g. 10:00:00 to 10:05:00 with a 60 s interval gives 5 rows, at
                            // 10:00 through 10:04. A quotient of 1 or less adds no row, and
                            // Convert.ToInt32 rounds half to even.
                            int wKan = Convert.ToInt32(ts.TotalSeconds / wInt);
                            if (wKan > 1)
                            {
                                for (int wI = 0; wI < wKan; wI++)
                                {
                                    dgvLogData.Rows.Add();
                                    dgvLogData.Rows[wrowNo].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvLogData.Rows[wrowNo].HeaderCell.Value = (wrowNo + 1).ToString();
                                    dgvLogData.Rows[wrowNo].Cells[0].Value = wTime.ToString("yyyy/MM/dd HH:mm:ss");
                                    m_terminal.LogData.LogRecordDate.Add(wTime);
                                    //受信不良コードをもとに工場調査データに変換
                                    wChDatas[0].Data.Add(32771);
                                    wChDatas[0].UnitList.Add(wLogs[wA].単位1);
                                    // Grid cells show the value after `ParametersChange` with the
                                    // record's unit, while the channel list stores the raw or
                                    // substituted value.
                                    dgvLogData.Rows[wrowNo].Cells[1].Value = p_MenuForm.ParametersChange(32771, wLogs[wA].単位1);
                                    if (wLogs[wA]["CH2"] != DBNull.Value)
                                    {
                                        if (Convert.ToInt32(wLogs[wA]["CH2"]) == 65536)
                                        {
                                            //受信不良コードをもとに工場調査データに変換
                                            wChDatas[1].Data.Add(32771);
                                            wChDatas[1].UnitList.Add(wLogs[wA].単位2);
                                            dgvLogData.Rows[wrowNo].Cells[2].Value = p_MenuForm.ParametersChange(32771, wLogs[wA].単位2);
                                        }
                                    }
                                    wTime = wTime.AddSeconds(wInt);
                                    wrowNo++;
                                    if (wrowNo == 19999)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Each normal record gives exactly one row. A channel is marked Enabled
                        // only when at least one such record has a value for it.
                        dgvLogData.Rows.Add();
                        dgvLogData.Rows[wrowNo].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvLogData.Rows[wrowNo].HeaderCell.Value = (wrowNo + 1).ToString();
                        //日付格納
                        dgvLogData.Rows[wrowNo].Cells[0].Value = wLogs[wA].日付.ToString("yyyy/MM/dd HH:mm:ss");
                        m_terminal.LogData.LogRecordDate.Add(wLogs[wA].日付);
                        if (wLogs[wA]["CH1"] != DBNull.Value)
                        {
                            float wVal = wLogs[wA].CH1;
                            dgvLogData.Rows[wrowNo].Cells[1].Value = p_MenuForm.ParametersChange(wVal, wLogs[wA].単位1);
                            // The grid already shows the value as read. Only the stored copy gets
                            // 32771 when the value is 32763 or 65536.
                            int wDat = Convert.ToInt32(wVal);
                            //受信不良コードチェック
                            if (wDat == 32763 || wDat == 65536)
                            {
                                //受信不良コードをもとに工場調査データに変換
                                wVal = 32771;
                            }
                            wChDatas[0].Data.Add(wVal);
                            wChDatas[0].UnitList.Add(wLogs[wA].単位1);
                            wChDatas[0].Enabled = true;
                        }
                        if (wLogs[wA]["CH2"] != DBNull.Value)
                        {
                            float wVal = wLogs[wA].CH2;
                            dgvLogData.Rows[wrowNo].Cells[2].Value = p_MenuForm.ParametersChange(wLogs[wA].CH2, wLogs[wA].単位2);
                            int wDat = Convert.ToInt32(wVal);
                            //受信不良コードチェック
                            if (wDat == 32763 || wDat == 65536)
                            {
                                //受信不良コードをもとに工場調査データに変換
                                wVal = 32771;
                            }
                            wChDatas[1].Data.Add(wVal);
                            wChDatas[1].UnitList.Add(wLogs[wA].単位2);
                            wChDatas[1].Enabled = true;
                        }
                        wrowNo++;
                    }
                    // Stops reading once 20000 rows exist, so DataNum never exceeds 20000.
                    if (wrowNo == 20000)
                    {
                        break;
                    }
                }
                if (wrowNo <= 20000)
                {
                    m_terminal.LogData.DataNum = wrowNo;
                }
                else
                {
                    m_msg.MessageShow(this, "指定した期間のデータ数が20,000データを超えました。" + "\r\n" + "20,000データを超えた期間のデータは転送できません。", "データ転送",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                    m_terminal.LogData.DataNum = 20000;
                }
                // Transfer is enabled only when the query returned records.
                if (wLogs.Length == 0)
                {
                    btnTransfer.Enabled = false;
                }
                else
                {
                    btnTransfer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and shown, and transfer is disabled so
                // partial data cannot be sent.
                m_debug.DebugLog("btnTransferPrint_Click", ex);
                btnTransfer.Enabled = false;
                m_msg.MessageShow(this, ex.Message, "データ転送", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
            finally
            {
                gpStart.Enabled = true;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                btnTransferPrint.Enabled = true;
            }
        }

        /// <summary>
        /// Rejects a destination equal to the source or of a different type, then saves the loaded
        /// data under the destination ID.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            int wTrn1 = Convert.ToInt32(cmbTransferID1.Text, 16);
            // The destination ID is written into LogData.ID, so the save files the source's
            // records under that transmitter.
            m_terminal.LogData.ID = Convert.ToInt32(cmbTransferID2.Text, 16);

            if (wTrn1 == m_terminal.LogData.ID)
            {
                m_msg.MessageShow(this, "転送元と同じIDを選択できません。", "データ転送", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                return;
            }
            // Bits 16 to 19 of the ID give the type, e.g. 0x31234 >> 16 = 3.
            int wType1 = (wTrn1 >> 16) & 0xF;
            int wType2 = (m_terminal.LogData.ID >> 16) & 0xF;
            if (wType1 != wType2)
            {
                m_msg.MessageShow(this, "転送元と転送先の機器種別が一致していません。", "データ転送", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                return;
            }

            // The whole form is disabled during the save, and the status label animates every 500
            // ms.
            this.Enabled = false;
            btnTransferPrint.Enabled = false;
            btnTransfer.Enabled = false;

            lblStatus.Text = "データ転送中";
            lblStatus.ProgressText = "データ転送中";
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            lblStatus.BackColor = Color.Orange;
            this.lblStatus.StartWatch(500);
            DataBaseData wDbData = new DataBaseData();
            wDbData.p_Terminals = new ExTreeNode[]{m_terminal};
            wDbData.p_pc = m_data.PC;
            // Saves first, then updates the transmitter's count and unit, both with the same
            // `wDbData`. Any error text is left in p_strErrMsg.
            m_mdbopr.SaveLogData(wDbData);
            m_mdbopr.UpdateTransmitterNumUnit(wDbData);

            // Loss warnings are recomputed for all terminals after the save.
            p_MenuForm.LogDataLossWarningAll(m_data.Terminals, m_data.PC);
            this.lblStatus.StopWatch();

            lblStatus.Text = "データ転送完了";
            lblStatus.BackColor = Color.DodgerBlue;
            btnTransferPrint.Enabled = true;
            btnTransfer.Enabled = true;
            this.Enabled = true;
            // Controls were re-enabled above, so both error returns leave the form usable. A
            // capacity error gets its own message, and any other non-empty text gets the generic
            // save failure.
            if (wDbData.p_strErrMsg == "データベース容量不足")
            {
                m_msg.MessageShowDefault1(this, "データベース容量が不足しているため、データ転送できませんでした。", "収録データ収集", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (wDbData.p_strErrMsg != string.Empty)
            {
                m_msg.MessageShow(Message.Select.LogSaveNG);
                return;
            }
            //操作履歴登録
            using (LogDataDb db = new LogDataDb())
            {
                //データ転送
                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "データ転送", "データ転送完了", string.Empty, string.Empty);
            }
            // The history entry and the success message appear only when p_strErrMsg is empty.
            m_msg.MessageShowDefault1(this, "収録データを転送しました。" + "\r\n",
                "データ転送", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Every date or time control change goes through `DateTimeChanged`.
        /// </summary>
        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }
        
        private void dtEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucStartTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucEndTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        /// <summary>
        /// 開始、終了日付、時間からDateTimeを出力
        /// </summary>
        private void DateTimeChanged()
        {
            // While any hour or minute combo is empty, no range check is made.
            if (ucStartTime.cmbHour.Text == string.Empty || ucStartTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            if (ucEndTime.cmbHour.Text == string.Empty || ucEndTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            DateTime wStart = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");
            DateTime wEnd = DateTime.Parse(dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucEndTime.cmbHour.Text + ":" + ucEndTime.cmbMin.Text + ":00");

            if (wStart.Year > 2099)
            {
                dtStart.Value = new DateTime(2099, wStart.Month, wStart.Day);
            }
            if (wEnd.Year > 2099)
            {
                dtEnd.Value = new DateTime(2099, wEnd.Month, wEnd.Day);
            }
            // When the end is before the start, the end takes the start's date, hour and minute.
            // Setting dtEnd.Value raises dtEnd_ValueChanged, which calls this method again.
            if (wEnd < wStart)
            {
                dtEnd.Value = dtStart.Value;
                ucEndTime.cmbHour.Text = ucStartTime.cmbHour.Text;
                ucEndTime.cmbMin.Text = ucStartTime.cmbMin.Text;
            }
        }
    }
}
