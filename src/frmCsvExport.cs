/*
 * Lets the user tick transmitters in a grid, filter rows with six group check boxes, choose a
 * start and end time, and write the chosen transmitters' recorded readings to a Shift_JIS CSV
 * file. On load, InitForm fills the grid from m_data.PC.TbTrn through TransmitterInfoSetting,
 * which also presets the period from the newest record time. The export button collects the ticked
 * visible rows into m_terminal, asks for a path, checks that the path can be opened, locks the
 * controls, sets p_MenuForm.p_IsCSVWrite and starts CSVCreate on a background thread. CSVCreate
 * reads each transmitter's period data, merges it, hands it to WriteCSV, and sends status and
 * messages back to the UI thread with Invoke and BeginInvoke. Its last BeginInvoke unlocks the
 * controls and clears p_IsCSVWrite, which FormClosing checks so the form cannot close while a
 * write is running.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using System.Collections.Generic;

using AnalysisMD.ctl;
using AnalysisMD.uc;

namespace AnalysisMD
{
    /// <summary>
    /// CSV出力
    /// </summary>
    public partial class frmCsvExport : ChildForm
    {
        #region 定数
        /// <summary>
        /// WriteCSV writes at most this many lines per transmitter. CSVCreate raises a notice when
        /// any transmitter's read returns more rows than this.
        /// </summary>
        const int MAXDATANUM = 45000;                   //最大表示量
        #endregion

        /// <summary>
        /// CSVCreate passes these to CSVStatus in order: DATABASEREAD, then CSVWRITE when there is
        /// data, then CANCEL or END.
        /// </summary>
        enum CsvStatus
        {
            DATABASEREAD = 0,
            CSVWRITE = 1,
            CANCEL = 2,
            END = 3

        }

        #region インスタンス
        /// <summary>
        /// Rebuilt on each export click from the ticked visible rows and read by the background
        /// thread, so it must not change while an export runs.
        /// </summary>
        List<ExTreeNode> m_terminal = new List<ExTreeNode>();
        /// <summary>
        /// Set by btnExport_Click before the thread starts, then used by CSVCreate as WriteCSV's
        /// target.
        /// </summary>
        string m_savepath = string.Empty;
        /// <summary>
        /// Holds m_data.PC.TbTrn once InitForm has run. An empty table blocks export.
        /// </summary>
        DataTable m_tb = new DataTable();
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmCsvExport()
        {
            InitializeComponent();
        }

        #region イベント
        /// <summary>
        /// フォームロード
        /// </summary>
        void frmCsvExport_Load(object sender, EventArgs e)
        {
            // The menu item stays disabled while InitForm runs. InitForm's early return on empty
            // data still reaches the re-enable below.
            p_MenuForm.CSV出力ToolStripMenuItem.Enabled = false;
            m_msg.p_Ownerform = this;
            InitForm();
            p_MenuForm.CSV出力ToolStripMenuItem.Enabled = true;

        }
        /// <summary>
        /// 出力ボタンクリック
        /// </summary>
        void btnExport_Click(object sender, EventArgs e)
        {
            // A fresh list on each click keeps a previous export's selection from carrying over.
            m_terminal = new List<ExTreeNode>();
            for (int rowindex = 0; rowindex < dgvTransmitterItiran.RowCount; rowindex++)
            {
                // A row counts only if it is both ticked and visible, so ticked rows that a group
                // filter has hidden are left out.
                if (Convert.ToBoolean(dgvTransmitterItiran.Rows[rowindex].Cells[0].Value) && dgvTransmitterItiran.Rows[rowindex].Visible)
                {
                    ExTreeNode _node = new ExTreeNode();
                    // TransmitterInfoSetting stores the ID as hexadecimal text, so it is parsed
                    // back with base 16, e.g. "1A2B" gives 6699.
                    _node.Transmitter.ID = Convert.ToInt32(dgvTransmitterItiran.Rows[rowindex].Cells["col送信器ID"].Value.ToString(),16);
                    _node.Transmitter.Name = dgvTransmitterItiran.Rows[rowindex].Cells["col送信器名"].Value.ToString();
                    m_terminal.Add(_node);
                }
            }
            // With nothing selected, a message is shown and no save dialog opens.
            if (m_terminal.Count == 0)
            {
                //送信器選択されていません
                m_msg.MessageShow(Message.Select.TransmitterNoSelect, "CSV出力");
                return;
            }
            //保存ファイル名
            clsFileDialog fileDia = new clsFileDialog();
            var subForm = new PCData();

            fileDia.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fileDia.p_Filter = "CSVファイル|*.csv";
            fileDia.p_CheckFileExists = false;
            // An empty path ends the click without exporting.
            m_savepath = fileDia.fnc_strSaveFile();
            if (m_savepath == string.Empty) return;
            // ".csv" is appended only when that text appears nowhere in the path, e.g. "data"
            // becomes "data.csv".
            if (m_savepath.Contains(".csv") == false) m_savepath = m_savepath + ".csv";

            //書き込み可能かどうかのチェック
            var returnstatus = CSVWriteCheck(m_savepath);
            // CSVWriteCheck returns an empty string when the file is absent or can be opened for
            // writing. Any other result is shown as the warning text.
            if (returnstatus != string.Empty)
            {
                //書き込み不可
                m_msg.MessageShowDefault1(this, returnstatus, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Locks selection, groups, period, export and closing so the inputs the thread reads
            // stay fixed. p_IsCSVWrite makes FormClosing cancel. The final BeginInvoke in
            // CSVCreate restores all of these.
            gpSelect.Enabled = false;
            gpGroup.Enabled = false;
            gpPeriod.Enabled = false;
            btnExport.Enabled = false;
            dgvTransmitterItiran.Enabled = false;
            btnExport.Enabled = false;
            ControlBox = false;
            btnClose.Enabled = false;
            p_MenuForm.p_IsCSVWrite = true;
            p_MenuForm.ImportExportMenuDisable();
            // The export runs off the UI thread so the form stays responsive. IsBackground lets
            // the process exit even if the thread is still running.
            Thread _th = new Thread(CSVCreate);
            _th.IsBackground = true;
            _th.Start();

        }
        /// <summary>
        /// 全送信器選択ボタンクリック
        /// </summary>
        void btnAlltransmitter_Click(object sender, EventArgs e)
        {
            // Ticks every row, hidden ones included. Export still skips hidden rows.
            for (int i = 0; i < dgvTransmitterItiran.RowCount; i++)
            {
                dgvTransmitterItiran.Rows[i].Cells[0].Value = true;
            }
        }
        /// <summary>
        /// 全送信器選択解除ボタンクリック
        /// </summary>
        void btnNottransmitter_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvTransmitterItiran.RowCount; i++)
            {
                dgvTransmitterItiran.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// 登録の送信器の選択表示
        /// </summary>
        void chkReg_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 未登録の送信器の選択表示
        /// </summary>
        void chkNoReg_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// グループ1のチェックが変更された
        /// </summary>
        void chkGroup1_CheckedChanged(object sender, EventArgs e)
        {
            // Each group handler passes its box state and its group number, 1 to 6, to
            // GroupRowsVisible.
            GroupRowsVisible(chkGroup1.Checked, 1);
        }
        /// <summary>
        /// グループ2のチェックが変更された
        /// </summary>
        void chkGroup2_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup2.Checked, 2);

        }
        /// <summary>
        /// グループ3のチェックが変更された
        /// </summary>
        void chkGroup3_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup3.Checked, 3);

        }
        /// <summary>
        /// グループ4のチェックが変更された
        /// </summary>
        void chkGroup4_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup4.Checked, 4);

        }
        /// <summary>
        /// グループ5のチェックが変更された
        /// </summary>
        void chkGroup5_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup5.Checked, 5);

        }
        /// <summary>
        /// グループ6のチェックが変更された
        /// </summary>
        void chkGroup6_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup6.Checked, 6);

        }
        /// <summary>
        /// 登録表示の行
        /// </summary>
        void RegRowsVisible(bool isreg,short reg)
        {
            // Hides every row whose col登録 equals reg when isreg is false. When isreg is true, a
            // matching row is shown only if its group's box is checked, so this filter respects
            // the group filter. Rows with a group outside 1 to 6 keep their visibility.
            for (int row = 0; row < dgvTransmitterItiran.RowCount; row++)
            {
                if (Convert.ToInt32(dgvTransmitterItiran.Rows[row].Cells["col登録"].Value) == reg)
                {
                    if (isreg == false)
                    {
                        dgvTransmitterItiran.Rows[row].Visible = false;
                    }
                    else
                    {
                        bool _group = false;
                        switch (Convert.ToInt32(dgvTransmitterItiran.Rows[row].Cells["colグループ"].Value))
                        { 
                            case 1:
                                _group = chkGroup1.Checked;
                                break;
                            case 2:
                                _group = chkGroup2.Checked;
                                break;
                            case 3:
                                _group = chkGroup3.Checked;
                                break;
                            case 4:
                                _group = chkGroup4.Checked;
                                break;
                            case 5:
                                _group = chkGroup5.Checked;
                                break;
                            case 6:
                                _group = chkGroup6.Checked;
                                break;
                        }
                        if (_group)
                        {
                            dgvTransmitterItiran.Rows[row].Visible = true;
                            dgvTransmitterItiran.CurrentCell = dgvTransmitterItiran.Rows[row].Cells[0];
                        }
                    }
                }
            }

        }
        /// <summary>
        /// グループの行
        /// </summary>
        void GroupRowsVisible(bool ongroup, short group)
        {
            // Shows or hides every row whose colグループ equals group. Each row it shows becomes the
            // current cell in turn, so the last one shown ends up current.
            for (int row = 0; row < dgvTransmitterItiran.RowCount; row++)
            {
                if (Convert.ToInt32(dgvTransmitterItiran.Rows[row].Cells["colグループ"].Value) == group)
                {
                    if (ongroup == false)
                    {
                        dgvTransmitterItiran.Rows[row].Visible = false;
                    }
                    else
                    {
                        dgvTransmitterItiran.Rows[row].Visible = true;
                        dgvTransmitterItiran.CurrentCell = dgvTransmitterItiran.Rows[row].Cells[0];
                    }
                }
            }
        }
        /// <summary>
        /// 送信器一覧 クリック
        /// </summary>
        void dgvTransmitterItiran_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 3 is col最新データ時刻, by the grid's column order. Clicking a non-empty time there
            // copies it into the period end.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                object obj = dgvTransmitterItiran.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (obj != null)
                {
                    if (obj.ToString() != string.Empty)
                    {
                        DateTime dtend = Convert.ToDateTime(obj);
                        switch (e.ColumnIndex)
                        {
                            case 3:
                                //最新データ時刻
                                if (dtend.Second > 0)
                                {
                                    // The time pickers hold minutes only, so a time with seconds
                                    // rounds up to the next minute, e.g. 10:15:30 becomes 10:16:30
                                    // and shows as 10:16.
                                    dtend = dtend.AddMinutes(1);
                                }
                                ucPeriod.dtEnd.Value = dtend;
                                ucPeriod.ucEndTime.cmbHour.Text = dtend.Hour.ToString("00");
                                ucPeriod.ucEndTime.cmbMin.Text = dtend.Minute.ToString("00");
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// クローズ
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// フォームクローズ中クリック
        /// </summary>
        void frmCsvExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also blocks closes that do not use the hidden control box, as long as a write
            // is in progress.
            if (p_MenuForm.p_IsCSVWrite)
            {
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// クローズ後
        /// </summary>
        void frmCsvExport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// 画面初期化
        /// </summary>
        void InitForm()
        {
            // Group captions and colours come from m_data.Group. The same colours are used for the
            // grid rows in TransmitterInfoSetting.
            chkGroup1.Text = m_data.Group.GroupName1;
            chkGroup2.Text = m_data.Group.GroupName2;
            chkGroup3.Text = m_data.Group.GroupName3;
            chkGroup4.Text = m_data.Group.GroupName4;
            chkGroup5.Text = m_data.Group.GroupName5;
            chkGroup6.Text = m_data.Group.GroupName6;

            chkGroup1.BackColor = m_data.Group.GroupColor1;
            chkGroup2.BackColor = m_data.Group.GroupColor2;
            chkGroup3.BackColor = m_data.Group.GroupColor3;
            chkGroup4.BackColor = m_data.Group.GroupColor4;
            chkGroup5.BackColor = m_data.Group.GroupColor5;
            chkGroup6.BackColor = m_data.Group.GroupColor6;

            m_tb = m_data.PC.TbTrn;

            // With no transmitter rows, selection, period and export are disabled, a warning is
            // shown, the status is cleared, and the grid is left unfilled. The group box stays
            // enabled.
            if (m_tb.Rows.Count == 0)
            {
                //ＣＳＶ出力可能なデータがありません
                gpSelect.Enabled = false;
                gpPeriod.Enabled = false;
                btnExport.Enabled = false;
                m_msg.MessageShowDefault1(this, "CSV出力可能なデータがありません。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                p_MenuForm.Status1Clear();
                return;
            }

            // Passing true also presets the period from the newest record time.
            TransmitterInfoSetting(m_tb, true);
        }

        #region CSVデータの作成
        /// <summary>
        /// CSVデータ作成
        /// </summary>
        void CSVCreate()
        {
            // When p_MDBopr reports a background save, nothing is read. Only a message is shown
            // before the controls are unlocked.
            if (!p_MenuForm.p_MDBopr.IsBackGroundSaveLogData)
            {
                //データベースの収録データ読み込み
                CSVStatus(CsvStatus.DATABASEREAD);
                // The period controls belong to the UI thread, so they are read through Invoke.
                // Invoke waits for the delegate, so _dt1 and _dt2 are set before they are used
                // below.
                DateTime _dt1 = new DateTime();
                DateTime _dt2 = new DateTime();
                Invoke(new MethodInvoker(delegate
                {
                    // Builds the date as yyyy/MM/dd, then the hour and minute combo text, with
                    // seconds fixed at 00, and parses the result.
                    _dt1 = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucStartTime.cmbHour.Text + ":" + ucPeriod.ucStartTime.cmbMin.Text + ":00");
                    _dt2 = DateTime.Parse(ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucEndTime.cmbHour.Text + ":" + ucPeriod.ucEndTime.cmbMin.Text + ":00");
                }));
                var _mdbopr = p_MenuForm.p_MDBopr;
                bool _isovermax = false;
                // One DataBaseData is reused for every transmitter. Each pass changes p_Terminal,
                // and PeriodData fills p_TableSQL and p_strErrMsg.
                DataBaseData _mdbdata = new DataBaseData();
                _mdbdata.p_dtStart = _dt1;
                _mdbdata.p_dtEnd = _dt2;
                _mdbdata.p_Instance = m_data.Instance;
                _mdbdata.p_pc = m_data.PC;
                ExTreeNode[] _nodes = m_terminal.ToArray();
                DataTable _dttable = new DataTable();
                for (int i = 0; i < _nodes.Length; i++)
                {
                    _mdbdata.p_Terminal = _nodes[i];
                    _mdbopr.PeriodData(_mdbdata);
                    // Merge gathers all transmitters' rows into one table. WriteCSV later splits
                    // them again by 送信器ID.
                    _dttable.Merge((DataTable)_mdbdata.p_TableSQL);
                    // The flag only triggers the notice. Over-limit rows are still merged, and
                    // WriteCSV trims the output to MAXDATANUM lines.
                    if (_mdbdata.p_TableSQL.Rows.Count > MAXDATANUM)
                    {
                        _isovermax = true;
                    }
                    // The first read error stops further transmitters. Rows already merged are
                    // not written, and the error is reported.
                    if (_mdbdata.p_strErrMsg != string.Empty)
                    {
                        break;
                    }
                    //process UI messages
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
                // A read error and a period with no records both skip the write. The
                // message below tells them apart by p_strErrMsg.
                if (_dttable.Rows.Count != 0 && _mdbdata.p_strErrMsg == string.Empty)
                {
                    //CSVファイル出力
                    CSVStatus(CsvStatus.CSVWRITE);
                    // WriteCSV returns an empty string on success, otherwise the text to show.
                    string _message = WriteCSV(m_savepath, _dttable, m_terminal.ToArray(), m_data.PC, true);
                    if (_message != string.Empty)
                    {
                        CSVStatus(CsvStatus.CANCEL);
                        this.BeginInvoke(new MethodInvoker(delegate
                        {
                            m_msg.MessageShowDefault1(this, _message, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }));
                    }
                    else
                    {
                        CSVStatus(CsvStatus.END);
                        // The over-limit notice is queued before the success message.
                        if (_isovermax)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                m_msg.MessageShowDefault1(this, "45000データを超えている収録データは取得できませんでした。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }));
                        }
                        this.BeginInvoke(new MethodInvoker(delegate
                        {
                            m_msg.MessageShow(Message.Select.CSVOK);
                        }));

                    }
                }
                else
                {
                    CSVStatus(CsvStatus.CANCEL);
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        // This runs on the UI thread after the loop has ended, so p_strErrMsg
                        // holds the last transmitter's result.
                        if (_mdbdata.p_strErrMsg != string.Empty)
                        {
                            m_msg.MessageShowDefault1(this, "CSVデータがサーバーから取得できませんでした。\r\n" + _mdbdata.p_strErrMsg, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            m_msg.MessageShow(Message.Select.CSVNG1);
                        }

                    }));

                }
            }
            else
            {
                // The status label is not changed on this path.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    m_msg.MessageShowDefault1(this,  "収録データファイル使用中のためCSV出力できません。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
            }
            // Runs on every path through CSVCreate. It undoes what btnExport_Click locked,
            // re-enables the import and export menus, and clears p_IsCSVWrite so the form can
            // close again.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                ControlBox = true;
                btnClose.Enabled = true;
                gpSelect.Enabled = true;
                gpGroup.Enabled = true;
                gpPeriod.Enabled = true;
                btnExport.Enabled = true;
                dgvTransmitterItiran.Enabled = true;
                p_MenuForm.p_IsCSVWrite = false;
                p_MenuForm.ImportExportMenuEnable();
            }));

        }
        /// <summary>
        /// CSV作成経過
        /// </summary>
        /// <param name="index"></param>
        void CSVStatus(CsvStatus index)
        {
            // Called from the worker thread, so every label change is posted to the UI thread.
            // Text is centred unless a progress state sets it to left-aligned.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                switch (index)
                {
                    // The read state also resets the progress bar. The read and write states each
                    // start the label's watch with their own ProgressNum and text.
                    case CsvStatus.DATABASEREAD:
                        Prog.Value = 0;
                        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        lblStatus.Text = "データ読み込み中";
                        lblStatus.ProgressText = "データ読み込み中";
                        lblStatus.ProgressNum = 6;
                        lblStatus.BackColor = Color.Orange;
                        lblStatus.StartWatch(500);
                        break;
                    case CsvStatus.CSVWRITE:
                        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        lblStatus.Text = "CSVファイル出力中";
                        lblStatus.ProgressText = "CSVファイル出力中";
                        lblStatus.ProgressNum = 5;
                        lblStatus.BackColor = Color.Orange;
                        lblStatus.StartWatch(500);
                        break;
                    // Cancel and end stop the watch and leave a fixed message, yellow for cancel
                    // and blue for completion.
                    case CsvStatus.CANCEL:
                        lblStatus.StopWatch();
                        lblStatus.Text = "CSVファイル出力中止";
                        lblStatus.BackColor = Color.Yellow;
                        break;
                    case CsvStatus.END:
                        lblStatus.StopWatch();
                        lblStatus.Text = "CSVファイル出力完了";
                        lblStatus.BackColor = Color.DodgerBlue;
                        break;
                    // Any value outside the four states clears the label to white.
                    default:
                        lblStatus.StopWatch();
                        lblStatus.Text = String.Empty;
                        lblStatus.BackColor = Color.White;
                        break;
                }
            }));
        }
        /// <summary>
        /// 送信器設定
        /// </summary>
        public void TransmitterInfoSetting(DataTable tb, bool isperiod)
        {

            // Select() returns every row in table order, so grid row i matches _rows[i] until the
            // sort below.
            DataRow[] _rows = tb.Select();
            // Controls are enabled when rows exist. An empty table does not disable them here.
            if (_rows.Length != 0)
            {
                gpSelect.Enabled = true;
                gpPeriod.Enabled = true;
                btnExport.Enabled = true;
            }
            dgvTransmitterItiran.Rows.Clear();
            for (int i = 0; i < _rows.Length; i++)
            {
                dgvTransmitterItiran.Rows.Add();
                dgvTransmitterItiran.Rows[i].Cells["col送信器名"].Value = _rows[i]["送信器名称"];
                // The ID is shown as uppercase hexadecimal, e.g. 6699 gives "1A2B".
                // btnExport_Click parses it back with base 16.
                dgvTransmitterItiran.Rows[i].Cells["col送信器ID"].Value = Convert.ToInt32(_rows[i]["送信器ID"]).ToString("X");
                // A null time leaves an empty cell, which the cell click handler skips.
                if (_rows[i]["最新日付"] != DBNull.Value)
                {
                    dgvTransmitterItiran.Rows[i].Cells["col最新データ時刻"].Value = Convert.ToDateTime(_rows[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    dgvTransmitterItiran.Rows[i].Cells["col最新データ時刻"].Value = string.Empty;
                }
                // N0 adds group separators, e.g. 12345 shows as "12,345" in cultures that use
                // commas.
                dgvTransmitterItiran.Rows[i].Cells["col収録データ数"].Value = Convert.ToInt32(_rows[i]["収録データ数"]).ToString("N0");
                int _group = Convert.ToInt32(_rows[i]["グループ番号"]);
                // A group number outside 1 to 6 keeps the grid's default row colour.
                switch (_group)
                {
                    case 1:
                        dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor1;
                        break;
                    case 2:
                        dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor2;
                        break;
                    case 3:
                        dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor3;
                        break;
                    case 4:
                        dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor4;
                        break;
                    case 5:
                        dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor5;
                        break;
                    case 6:
                        dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor6;
                        break;
                }
                dgvTransmitterItiran.Rows[i].Cells["colグループ"].Value = _group;
                // 0 marks a transmitter that is not among m_data.Terminals.
                dgvTransmitterItiran.Rows[i].Cells["col登録"].Value = 0;

                ExTreeNode[] _terminals = m_data.Terminals;
                for (int j = 0; j < _terminals.Length; j++)
                {
                    // Here 送信器ID is parsed as decimal text, unlike the hex grid cell.
                    if (_terminals[j].Transmitter.ID == Convert.ToInt32(_rows[i]["送信器ID"].ToString()))
                    {
                        dgvTransmitterItiran.Rows[i].Cells[0].Style.BackColor = Color.Aqua;
                        // Earlier entries in Terminals get larger values, e.g. with 5 terminals
                        // index 0 gets 5 and index 4 gets 1. Sorting descending therefore puts
                        // registered transmitters first, in Terminals order, and unregistered ones
                        // (0) last.
                        dgvTransmitterItiran.Rows[i].Cells["col登録"].Value = _terminals.Length - j;
                        break;
                    }
                }

            }
            dgvTransmitterItiran.Sort(dgvTransmitterItiran.Columns["col登録"], ListSortDirection.Descending);
            //期間初期化
            if (isperiod)
            {
                // DataTable sorting puts nulls lowest, so in descending order a null in row 0
                // means no transmitter has a time, and the period is left unchanged.
                DataRow[] rows = tb.Select("", "最新日付 DESC");
                if (rows.Length != 0)
                {
                    if (rows[0]["最新日付"] == DBNull.Value) return;
                    DateTime dtend = new DateTime();
                    dtend = DateTime.Parse(rows[0]["最新日付"].ToString());
                    if (dtend.Second > 0)
                    {
                        dtend = dtend.AddMinutes(1);
                    }
                    // The end is capped at the maximum date, and the start is one day before the
                    // end. E.g. a newest time of 10:15:30 becomes 10:16:30, the start is a day
                    // earlier, and both time pickers show 10:16. The hour and minute come from the
                    // unclamped time.
                    DateTime dtmax = new DateTime(2050, 12, 31, 0, 0, 0);
                    DateTime dtmin = new DateTime(2000, 1, 1, 0, 0, 0);
                    if (dtend < dtmax)
                    {
                        ucPeriod.dtStart.Value = dtend.AddDays(-1.0);
                    }
                    else
                    {
                        ucPeriod.dtStart.Value = dtmax.AddDays(-1.0);
                    }

                    ucPeriod.dtStart.MinDate = dtmin;
                    ucPeriod.ucStartTime.cmbHour.Text = dtend.Hour.ToString("00");
                    ucPeriod.ucStartTime.cmbMin.Text = dtend.Minute.ToString("00");
                    if (dtend < dtmax)
                    {
                        ucPeriod.dtEnd.Value = dtend;
                    }
                    else
                    {
                        ucPeriod.dtEnd.Value = dtmax;
                    }
                    ucPeriod.dtEnd.MinDate = dtmin;
                    ucPeriod.ucEndTime.cmbHour.Text = dtend.Hour.ToString("00");
                    ucPeriod.ucEndTime.cmbMin.Text = dtend.Minute.ToString("00");
                }

            }

        }

        /// <summary>
        /// CSVファイル書き込み
        /// </summary>
        /// <param name="tb">データレコード</param>
        /// <param name="isvisible">プログレスバーの表示</param>
        /// <returns>成功/失敗</returns>
        public string WriteCSV(string csvpath, DataTable tb, ExTreeNode[] terminals, PCData pc, bool isvisible)
        {
            // Output is always Shift_JIS, whatever the system default encoding.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int i;
            int j;
            int col = tb.Columns.Count;
            string _message = String.Empty;
            StreamWriter m_stream;
            // Failures opening the file return a message that includes the exception text instead
            // of throwing. Other exception types are not caught here.
            try
            {
                m_stream = new StreamWriter(csvpath, false, enc);
            }
            catch (FileNotFoundException _ex)
            {
                return "フォルダが見つかりませんでした。" + "\r\n\r\n" + _ex.Message;
            }
            catch (IOException _ex)
            {
                return "ファイルがロックされている可能性があります。" + "\r\n\r\n" + _ex.Message;
            }
            catch (UnauthorizedAccessException _ex)
            {
                return "必要なアクセス許可がありません。" + "\r\n\r\n" + _ex.Message;
            }
            try
            {

                DataRow[] _row;

                CHData[] _CHData = new CHData[2];


                List<DataRow[]> _rowss = new List<DataRow[]>();
                // First pass: for each terminal, take its rows sorted by 日付 and build the list of
                // rows to write, filling gaps. The filter text looks like "6699= 送信器ID".
                for (j = 0; j < terminals.Length; j++)
                {
                    _row = tb.Select(terminals[j].Transmitter.ID.ToString() + "= 送信器ID", "日付");
                    ArrayList _ar = new ArrayList();
                    for (i = 0; i < _row.Length; i++)
                    {
                        // A CH1 of 65536 marks a gap. It is replaced by rows from its own time up
                        // to the next row's time, one every 収録間隔 seconds, with CH1 and, when
                        // present, CH2 set to 32763, which DBParametersChange writes as "***".
                        if (_row[i]["CH1"] != DBNull.Value && (Convert.ToInt32(_row[i]["CH1"]) == 65536))
                        {
                            DateTime _dt1 = Convert.ToDateTime(_row[i]["日付"]);
                            if (i + 1 < _row.Length)
                            {
                                DateTime _dt2 = Convert.ToDateTime(_row[i + 1]["日付"]);
                                int _kankaku = Convert.ToInt32(_row[i]["収録間隔"]);
                                TimeSpan _dt = _dt2 - _dt1;
                                // E.g. a marker at 10:00:00, the next row at 10:05:00 and an
                                // interval of 60 give 300/60 = 5 rows, at 10:00 through 10:04. An
                                // interval of 0 makes the division infinite, Convert.ToInt32
                                // throws, and the outer catch returns the message.
                                int _count = Convert.ToInt32(_dt.TotalSeconds / _kankaku);
                                for (int nodata = 0; nodata < _count; nodata++)
                                {
                                    // New rows are created from tb's schema but not added to tb.
                                    // They live only in this terminal's list.
                                    DataRow _newrow = tb.NewRow();
                                    _newrow["送信器ID"] = _row[i]["送信器ID"];
                                    _newrow["日付"] = _dt1;
                                    _newrow["CH1"] = 32763;
                                    if (_row[i]["CH2"] != DBNull.Value)
                                    {
                                        _newrow["CH2"] = 32763;
                                    }
                                    _ar.Add(_newrow);
                                    _dt1 = _dt1.AddSeconds(_kankaku);
                                }

                            }
                            else
                            {
                                //最終行は無しデータ
                                _row[i]["CH1"] = 32763;
                                if (_row[i]["CH2"] != DBNull.Value)
                                {
                                    _row[i]["CH2"] = 32763;
                                }
                                _ar.Add(_row[i]);
                            }
                        }
                        else
                        {
                            _ar.Add(_row[i]);
                        }
                    }
                    // One array per terminal, in the same order as terminals, so column blocks and
                    // header blocks line up.
                    _rowss.Add((DataRow[])_ar.ToArray(typeof(DataRow)));
                    _message += "送信器ID：" + terminals[j].Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + terminals[j].Transmitter.Name + "\r\n";
                    Application.DoEvents();
                }
                for (j = 0; j < terminals.Length; j++)
                {
                    _row = pc.TbTrn.Select(terminals[j].Transmitter.ID.ToString() + "= 送信器ID");
                    if (_row.Length != 0)
                    {
                        object obj = _row[0]["送信器名称"];
                        if (obj != null)
                        {
                            if (obj.ToString() != string.Empty)
                            {
                                m_stream.Write("送信器名称," + obj.ToString() + ",,");
                            }
                            else
                            {
                                m_stream.Write("送信器名称," + string.Empty + ",,");
                            }
                        }
                        else
                        {
                            m_stream.Write("送信器名称," + string.Empty + ",,");
                        }
                    }
                    else
                    {
                        m_stream.Write("送信器名称," + string.Empty + ",,");
                    }

                }
                m_stream.Write("\r\n");
                for (j = 0; j < terminals.Length; j++)
                {
                    m_stream.Write("送信器ID," + terminals[j].Transmitter.ID.ToString("X") + ",,");
                }
                m_stream.Write("\r\n");
                for (j = 0; j < terminals.Length; j++)
                {
                    _row = tb.Select(terminals[j].Transmitter.ID.ToString() + "= 送信器ID", "日付 DESC");
                    if (_row.Length != 0)
                    {
                        m_stream.Write("日付, CH1 " + _row[0][3] + ",CH2 " + _row[0][5]);
                    }
                    else
                    {
                        m_stream.Write("日付, CH1 " + "" + ",CH2 " + "");
                    }
                    if (j != terminals.Length - 1)
                    {
                        m_stream.Write(",");
                    }
                }
                m_stream.Write("\r\n");

                // _max is the longest transmitter's row count, capped at MAXDATANUM, e.g. counts
                // of 120 and 50000 give 45000.
                DataRow[][] rows = _rowss.ToArray();
                int _max = 0;
                for (i = 0; i < rows.Length; i++)
                {
                    if (rows[i].Length > _max)
                    {
                        if (rows[i].Length > MAXDATANUM) _max = MAXDATANUM;
                        else _max = rows[i].Length;
                    }
                }

                // Progress bar settings are posted to the UI thread because this code runs on the
                // worker thread.
                if (isvisible)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        Prog.Minimum = 0;
                        Prog.Maximum = _max;
                        Prog.Value = 0;
                        Prog.Step = 1;
                    }));

                }
                // Output line i holds the i-th row of every transmitter side by side. A
                // transmitter with fewer rows gets ",," so later blocks stay in their columns.
                for (i = 0; i < _max; i++)
                {
                    if (i < MAXDATANUM)
                    {
                        for (j = 0; j < rows.Length; j++)
                        {

                            if (i < rows[j].Length)
                            {
                                if (rows[j][i] != null)
                                {
                                    // Columns 2 and 4 hold the channel values. Non-empty ones pass
                                    // through DBParametersChange, and null ones stay empty. Column
                                    // 0 is written unchanged.
                                    string _tenmetu = rows[j][i][2].ToString();
                                    string _zetumetu = rows[j][i][4].ToString();
                                    if (_tenmetu != string.Empty)
                                        _tenmetu = DBParametersChange(Convert.ToSingle(_tenmetu));
                                    if (_zetumetu != string.Empty)
                                        _zetumetu = DBParametersChange(Convert.ToSingle(_zetumetu));

                                    m_stream.Write(rows[j][i][0].ToString() + "," + _tenmetu + ","
                                        + _zetumetu);
                                }
                                else
                                {
                                    m_stream.Write(",,");
                                }
                            }
                            else
                            {
                                m_stream.Write(",,");
                            }

                            if (j != rows.Length - 1)
                            {
                                m_stream.Write(",");
                            }
                            Application.DoEvents();
                        }
                        m_stream.Write("\r\n");
                        // The progress bar advances one step per written line, matching the
                        // Maximum of _max.
                        if (isvisible)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                Prog.PerformStep();
                            }));
                        }

                    }
                }
                m_stream.Close();

                return string.Empty;
            }
            catch (Exception _ex)
            {
                m_debug.DebugLog("WriteCSV", _ex);
                return _ex.Message;
            }


        }
        /// <summary>
        /// CSV保存ファイル書込み可能チェック
        /// </summary>
        /// <param name="filepah">ファイル名</param>
        /// <returns></returns>
        public string CSVWriteCheck(string filepah)
        {
            try
            {
                // A file that does not exist yet needs no check.
                if (!File.Exists(filepah)) return string.Empty;
                // Opening the existing file for write and closing it at once tests whether it can
                // be overwritten. Any exception becomes the in-use message.
                FileStream fs = new FileStream(filepah, FileMode.Open, FileAccess.Write, FileShare.Write);
                fs.Close();
            }
            catch (Exception)
            {
                return "ファイルが別のプロセスで使用中のため、上書きできません。";
            }
            return string.Empty;
        }
        /// <summary>
        /// CSV出力時のデータを数値以外に変更 
        /// </summary>
        public string DBParametersChange(float value)
        {
            // Convert.ToInt32 rounds, so 32766.6 becomes 32767 and is written as "↑↑↑". The listed
            // codes are replaced by symbols. Any other value is written with float ToString, e.g.
            // 23.5 gives "23.5".
            int cnv = Convert.ToInt32(value);
            string _return = string.Empty;
            switch (cnv)
            {
                case 32767:
                    _return = "↑↑↑";
                    break;
                case 32769:
                    _return = "↓↓↓";
                    break;
                case 32764:
                case 32765:
                    _return = "ERR";
                    break;
                case 32766:
                    _return = "ERR";
                    break;
                case 32771:
                    _return = "---";
                    break;
                // 32763 shares "***" with 65536, so the gap rows WriteCSV creates print the same
                // way as the marker itself.
                case 32763:
                case 65536:
                    _return = "***";
                    break;
                default:
                    _return = value.ToString();
                    break;
            }
            return _return;
        }
        #endregion

    }
}
