/*
 * Builds the trend-graph settings dialog. The user picks up to six transmitters from a grid, a
 * start/end period, a measurement unit with range and standard-line limits for the left and right
 * axes, plot visibility and which of six groups are shown. The caller must assign table, tbunit,
 * tbtrunit and Graph before the form loads, because Load reads them at once. Load calls
 * LogDataSet, which fills the grid, default period and unit combos, then restores any saved
 * GraphData on top and runs both unit handlers. btnOk_Click validates the input, then writes
 * m_graph, m_terminals, m_isCheck and the group flags in m_data.Group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using AnalysisMD.ctl;
using System.Drawing;
using System.Globalization;
using AnalysisMD.ds.dsLogDataTableAdapters;

namespace AnalysisMD
{
    public partial class frmGraphSetting : ctl.ChildForm
    {
        /// <summary>
        /// Transmitter list shown in the grid. TransmitterInfoSetting reads its columns 送信器ID,
        /// 送信器名称, 最新日付 and グループ番号, and LogDataSet reads Rows.Count before anything else, so it must
        /// be set before the form loads.
        /// </summary>
        public System.Data.DataTable table
        {
            get { return m_tb; }
            set { m_tb = value; }
        }
        private System.Data.DataTable m_tb = null;
        /// <summary>
        /// 単位リスト
        /// </summary>
        public AnalysisMD.ds.dsLogData.トレンドグラフ単位一覧DataTable tbunit
        {
            get { return m_tbunit; }
            set { m_tbunit = value; }
        }
        /// <summary>
        /// Must be set before Load. It is queried by 単位 to pick the first-time left unit, sorted by
        /// NO to fill both unit combos, and looked up by NO and 単位 to get 少数点位置 for the range
        /// boxes.
        /// </summary>
        private AnalysisMD.ds.dsLogData.トレンドグラフ単位一覧DataTable m_tbunit = null;
        /// <summary>
        /// 単位リスト(登録されているもの)
        /// </summary>
        public AnalysisMD.ds.dsLogData.送信器単位一覧DataTable tbtrunit
        {
            get { return m_tbtrunit; }
            set { m_tbtrunit = value; }
        }
        /// <summary>
        /// Pairs 送信器ID with 単位. Both unit handlers query it to bold grid rows whose transmitter has
        /// the left or the right selected unit.
        /// </summary>
        private AnalysisMD.ds.dsLogData.送信器単位一覧DataTable m_tbtrunit = null;
        public bool IsAppMode { get { return m_isappmode; } set { m_isappmode = value; } }
        /// <summary>
        /// Defaults to true. When false, Load disables txtRange and btnRangeSetting_Click skips
        /// saving through LogDataDb.
        /// </summary>
        private bool m_isappmode = true;
        public bool[] IsCheck
        { get { return m_isCheck; } set { m_isCheck = value; } }
        /// <summary>
        /// One flag per grid row index, rebuilt by btnOk_Click. Load puts it back into column 0
        /// only when Graph.IsFirst is false, and only for indices below its length, so a shorter
        /// array leaves the remaining rows unchecked.
        /// </summary>
        private bool[] m_isCheck = new bool[] { };
        /// <summary>
        /// Set by the caller through TransmitterId. btnOk_Click replaces it with new nodes that
        /// carry only the transmitter ID of each checked visible row.
        /// </summary>
        private ExTreeNode[] m_terminals;
        /// <summary>
        /// Returns whatever array was last stored. It is null until TransmitterId or a successful
        /// OK sets it.
        /// </summary>
        public ExTreeNode[] Terminals()
        {
            return m_terminals;
        }
        public void TransmitterId(ExTreeNode[] terminals)
        {
            m_terminals = terminals;
        }

        public GraphData Graph { get { return m_graph; } set { m_graph = value; } }
        /// <summary>
        /// Starts as a fresh GraphData, which Load reads with IsFirst deciding between restoring
        /// and defaulting. OK, the range apply button and both unit handlers write to it.
        /// </summary>
        private GraphData m_graph = new GraphData();

        public frmGraphSetting()
        {
            InitializeComponent();
        }

        private void frmGraphSetting_Load(object sender, EventArgs e)
        {
            // Clearing the current cell leaves no row highlighted when the dialog opens.
            dgvGraph.CurrentCell = null;
            m_msg.p_Ownerform = this;

            // Runs before the saved values are restored, so the period and unit defaults it sets
            // are overwritten below whenever IsFirst is false.
            LogDataSet();
            txtRange.Text = m_graph.Range.ToString();

            // Uses the ja-JP culture with its calendar forced to Gregorian, so the picker floor
            // string below parses as a Gregorian year.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("ja-JP");
            culture.DateTimeFormat.Calendar = new GregorianCalendar();

            // Both pickers share the same floor date that the range calculations in the click
            // handlers clamp to.
            ucPeriod.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", culture);
            ucPeriod.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", culture);

            // Restores a saved period. Only the date part goes into each picker, and the hour and
            // minute go to the time combos as two digits; for example 09:05 becomes "09" and "05".
            if (!m_graph.IsFirst)
            {
                ucPeriod.dtStart.Value = DateTime.Parse(m_graph.StartDate.ToString("yyyy/MM/dd"));
                ucPeriod.ucStartTime.cmbHour.Text = m_graph.StartDate.Hour.ToString("00");
                ucPeriod.ucStartTime.cmbMin.Text = m_graph.StartDate.Minute.ToString("00");
                ucPeriod.dtEnd.Value = DateTime.Parse(m_graph.EndDate.ToString("yyyy/MM/dd"));
                ucPeriod.ucEndTime.cmbHour.Text = m_graph.EndDate.Hour.ToString("00");
                ucPeriod.ucEndTime.cmbMin.Text = m_graph.EndDate.Minute.ToString("00");
                
                // Checks are put back by row position. This matches only while the grid order
                // equals the order at the last OK, which TransmitterInfoSetting sets by sorting on
                // column 5.
                for (int i = 0; i < dgvGraph.Rows.Count; i++)
                {
                    if (m_isCheck.Length > i)
                        dgvGraph.Rows[i].Cells[0].Value = m_isCheck[i];
                }
            }
            else
            {
                // First use: the left axis defaults to ℃ if tbunit has it, else %RH, else 設定無し.
                // This replaces the index picked in TransmitterInfoSetting once it is written to
                // the combo below.
                if (m_tbunit.Rows.Count > 0)
                {
                    if (m_tbunit.Select("単位 = '℃'").Length > 0)
                        m_graph.Measurement1 = "℃";
                    else if (m_tbunit.Select("単位 = '%RH'").Length > 0)
                        m_graph.Measurement1 = "%RH";
                    else
                        m_graph.Measurement1 = "設定無し";
                }
                else
                    m_graph.Measurement1 = "設定無し";
               
            }
            // Only one button can be checked, so the pair always mirrors IsPlot.
            rdoPlotOn.Checked = m_graph.IsPlot;
            rdoPlotOff.Checked = !m_graph.IsPlot;
            // Setting Text on these drop-down lists selects the matching item, and that raises
            // SelectedIndexChanged whenever the index changes.
            cmbMeasurement1.Text = m_graph.Measurement1;
            cmbMeasurement2.Text = m_graph.Measurement2;


            // In non-app mode the day count stays at the value loaded from Graph.Range.
            if(!m_isappmode)
                txtRange.Enabled = false;

            // Group names, colours and use flags come from the shared m_data.Group. Setting
            // Checked raises CheckedChanged, which hides the grid rows of unused groups through
            // GroupRowsVisible.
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

            chkGroup1.Checked = m_data.Group.GroupUse1;
            chkGroup2.Checked = m_data.Group.GroupUse2;
            chkGroup3.Checked = m_data.Group.GroupUse3;
            chkGroup4.Checked = m_data.Group.GroupUse4;
            chkGroup5.Checked = m_data.Group.GroupUse5;
            chkGroup6.Checked = m_data.Group.GroupUse6;

            // Called directly so the limits, labels, decimal settings and bold rows apply even
            // when setting Text did not change the index. These handlers reset manual ranges to
            // 5/0 and checked standard lines to 0/0, which is why the saved values are written
            // only after them.
            cmbMeasurement1_SelectedIndexChanged(sender, e);
            cmbMeasurement2_SelectedIndexChanged(sender, e);


                // Saved manual limits replace the handler defaults only when auto range is off;
                // with auto on, the boxes keep whatever the handler left.
                ucGraphRange1.chkAuto.Checked = m_graph.AutoRange1;

                if (!m_graph.AutoRange1)
                {
                    ucGraphRange1.txtUp.Text = m_graph.Max1.ToString();
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.Text = m_graph.Min1.ToString();
                    ucGraphRange1.txtLower.FormatPrepares();
                }

                ucGraphRange2.chkAuto.Checked = m_graph.AutoRange2;

                if (!m_graph.AutoRange2)
                {
                    ucGraphRange2.txtUp.Text = m_graph.Max2.ToString();
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.Text = m_graph.Min2.ToString();
                    ucGraphRange2.txtLower.FormatPrepares();
                }

                // Standard-line values are restored whether or not the line is enabled. When the
                // unit is 設定無し this overwrites the empty text the handler set.
                ucStandardLline1.txtLine1.Text = m_graph.StandardLineStart1_1.ToString();
                ucStandardLline1.txtLine1.FormatPrepares();
                ucStandardLline1.txtLine2.Text = m_graph.StandardLineStart1_2.ToString();
                ucStandardLline1.txtLine2.FormatPrepares();

                // Unit labels use the form "[unit]", or "[ ]" when no unit is chosen, matching the
                // labels set by the unit handler.
                if (m_graph.Measurement1 != "設定無し")
                {
                    ucStandardLline1.lblLine1.Text = "[" + m_graph.Measurement1 + "]";
                    ucStandardLline1.lblLine2.Text = "[" + m_graph.Measurement1 + "]";
                }
                else
                {
                    ucStandardLline1.lblLine1.Text = "[ ]";
                    ucStandardLline1.lblLine2.Text = "[ ]";
                }
                ucStandardLline1.chkLine.Checked = m_graph.IsStandardLineStart1;

                ucStandardLline2.txtLine1.Text = m_graph.StandardLineStart2_1.ToString();
                ucStandardLline2.txtLine1.FormatPrepares();
                ucStandardLline2.txtLine2.Text = m_graph.StandardLineStart2_2.ToString();
                ucStandardLline2.txtLine2.FormatPrepares();

                if (m_graph.Measurement2 != "設定無し")
                {
                    ucStandardLline2.lblLine1.Text = "[" + m_graph.Measurement2 + "]";
                    ucStandardLline2.lblLine2.Text = "[" + m_graph.Measurement2 + "]";
                }
                else
                {
                    ucStandardLline2.lblLine1.Text = "[ ]";
                    ucStandardLline2.lblLine2.Text = "[ ]";
                }
                ucStandardLline2.chkLine.Checked = m_graph.IsStandardLineStart2;
        }

        /// <summary>
        /// Drops the selection when focus leaves the grid.
        /// </summary>
        private void dgvGraph_Leave(object sender, EventArgs e)
        {
            dgvGraph.CurrentCell = null;
        }

        /// <summary>
        /// Clicking a filled cell in column 3 (latest data time) moves the period end to that time.
        /// The start moves back only when it would not come before the new end.
        /// </summary>
        private void dgvGraph_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                object v = dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (v != null && v.ToString() != string.Empty)
                {
                    // The cell holds text written by TransmitterInfoSetting as "yyyy/MM/dd
                    // HH:mm:ss", parsed here with the current culture.
                    DateTime dtnew = Convert.ToDateTime(v);
                    switch (e.ColumnIndex)
                    {
                        case 3: //[送信終了時刻]

                            // Rounds partial minutes up. For example, 10:15:30 becomes 10:16:30,
                            // and the end combos then show 10 and 16.
                            if (dtnew.Second > 0)
                            {
                                dtnew = dtnew.AddMinutes(1);
                            }

                            // Combines the current start date with the new end's hour and minute.
                            // If that is not earlier than the new end, the start is pushed back
                            // Range days.
                            DateTime dtstart = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + dtnew.Hour.ToString("00") + ":" + dtnew.Minute.ToString("00") + ":00");

                            if (dtstart >= dtnew)
                            {
                                // txtRange is limited by the designer to whole numbers 1 to 366
                                // with at most three characters.
                                int m_Range = Convert.ToInt32(txtRange.Text);

                                dtstart = dtnew.AddDays(-m_Range);

                                // Clamp to the picker floor date so the value stays within the
                                // MinDate set in Load.
                                if (dtstart < Convert.ToDateTime("2000/01/01 00:00:00")) dtstart = Convert.ToDateTime("2000/01/01 00:00:00");

                                ucPeriod.dtStart.Value = DateTime.Parse(dtstart.ToString("yyyy/MM/dd"));
                                ucPeriod.ucStartTime.cmbHour.Text = dtstart.Hour.ToString("00");
                                ucPeriod.ucStartTime.cmbMin.Text = dtstart.Minute.ToString("00");
                            }
                            // The picker gets the full time value, but only the hour and minute
                            // combos express the end time used by OK.
                            ucPeriod.dtEnd.Value = dtnew;
                            ucPeriod.ucEndTime.cmbHour.Text = dtnew.Hour.ToString("00");
                            ucPeriod.ucEndTime.cmbMin.Text = dtnew.Minute.ToString("00");
                            break;
                    }
                }
            }
        }

        private void dgvGraph_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Commits a checkbox change at once, so CellContentClick reads the new value instead of
        /// the old one.
        /// </summary>
        private void dgvGraph_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //現在のセルに未確定の変更がある場合、チェックボックスはすぐに確定する
            if (dgvGraph.IsCurrentCellDirty)
            {
                dgvGraph.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Enforces at most six checked transmitters. The count covers every row, hidden ones
        /// included, and stops as soon as it passes six. For example, with six already checked,
        /// checking a seventh gives a count of 7; the cell is set back to 0 (false) and a message
        /// is shown.
        /// </summary>
        private void dgvGraph_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0) // 表示
            {
                if (Convert.ToBoolean(dgvGraph[e.ColumnIndex, e.RowIndex].Value))
                {
                    int TransmitterCnt = 0;
                    for (int i = 0; i < dgvGraph.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvGraph.Rows[i].Cells[e.ColumnIndex].Value))
                            TransmitterCnt += 1;
                        if (TransmitterCnt > 6)
                            break;
                    }

                    if (TransmitterCnt > 6)
                    {
                        dgvGraph.BeginEdit(false);
                        dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                        
                        dgvGraph.EndEdit();
                        dgvGraph.Refresh();

                        m_msg.MessageShowDefault1(this, "グラフを表示できる送信器台数は6台までです。", "トレンドグラフ設定"
                                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }            
        }

        /// <summary>
        /// Sets the start to the current end minus txtRange days, clamped to the picker floor. It
        /// stores the day count in m_graph and, in app mode, saves the GraphData through LogDataDb.
        /// For example, an end of 12:30 with 7 days gives a start 7 days earlier at 12:30.
        /// </summary>
        private void btnRangeSetting_Click(object sender, EventArgs e)
        {
            DateTime dtend = DateTime.Parse(ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucEndTime.cmbHour.Text + ":" + ucPeriod.ucEndTime.cmbMin.Text + ":00");

            int m_Range = Convert.ToInt32(txtRange.Text);

            DateTime dtstart = dtend.AddDays(-m_Range);

            if (dtstart < Convert.ToDateTime("2000/01/01 00:00:00")) dtstart = Convert.ToDateTime("2000/01/01 00:00:00");

            ucPeriod.dtStart.Value = DateTime.Parse(dtstart.ToString("yyyy/MM/dd"));
            ucPeriod.ucStartTime.cmbHour.Text = dtstart.Hour.ToString("00");
            ucPeriod.ucStartTime.cmbMin.Text = dtstart.Minute.ToString("00");


            // 表示範囲(日数)
            m_graph.Range = Convert.ToInt32(txtRange.Text);


            // 表示範囲を保存する
            btnRangeSetting.Enabled = false;

            // LogDataDb receives m_graph itself, so everything currently in it is saved, including
            // values changed by earlier handlers.
            LogDataDb logdata = new LogDataDb();

            string Errmsg = string.Empty;

            // The button is disabled during the save and re-enabled in finally, so it comes back
            // even if UpdateGraphData throws. A non-empty returned string is shown to the user as
            // the error.
            try
            {
                if (m_isappmode)
                {
                    logdata.Graph = m_graph;
                    Errmsg = logdata.UpdateGraphData();
                    if (Errmsg != string.Empty)
                    {
                        m_msg.MessageShowDefault1(this, "トレンドグラフ設定データが更新できませんでした。" + "\r\n" + Errmsg, "トレンドグラフ"
                                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            finally
            {
                btnRangeSetting.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the period and selection, then commits everything. Any early return leaves
        /// m_graph, m_terminals and m_isCheck unchanged, although Decimal1/2 and Range may already
        /// have been written by other handlers.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DataTable dtexistent = new DataTable();
            List<ExTreeNode> tmp = new List<ExTreeNode>();
            // Start and end are rebuilt from each picker's date plus the hour and minute combos,
            // with seconds set to 00.
            DateTime date_after = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucStartTime.cmbHour.Text + ":" + ucPeriod.ucStartTime.cmbMin.Text + ":00");
            DateTime date_before = DateTime.Parse(ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucEndTime.cmbHour.Text + ":" + ucPeriod.ucEndTime.cmbMin.Text + ":00");

            // The end must be no earlier than the start and at most one calendar year later. An
            // end exactly one year after the start at the same minute passes, and one minute later
            // fails.
            DateTime lastday = date_after.AddYears(1);  // 実質1年
            if (date_before < date_after || date_before > lastday)
            {
                m_msg.MessageShowDefault1(this, "範囲を１年以内で設定して下さい。", "トレンドグラフ設定"
                                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Sized to the full row count. Hidden rows keep the default false, and only visible
            // checked rows produce terminals.
            m_isCheck = new bool[dgvGraph.RowCount];
            for (int i = 0; i < dgvGraph.RowCount; i++)
            {
                if (dgvGraph.Rows[i].Visible)
                {
                        // Column 2 holds the ID as hex text written by TransmitterInfoSetting, so
                        // it is parsed with base 16; for example "1A" becomes 26.
                        if (Convert.ToBoolean(dgvGraph.Rows[i].Cells[0].Value))
                        {
                            // 新しい送受信器情報を生成
                            ExTreeNode tmpNode = new ExTreeNode();
                            // ID
                            tmpNode.Transmitter.ID = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                            tmp.Add(tmpNode);

                            m_isCheck[i] = true;
                        }
                        else
                            m_isCheck[i] = false;
                }
            }

            // At least one transmitter must be chosen.
            if (tmp.Count == 0)
            {
                m_msg.MessageShow(Message.Select.GraphNg1);
                return;
            }

            // Both axes cannot use the same unit. This also rejects both set to 設定無し.
            if (cmbMeasurement1.Text == cmbMeasurement2.Text)
            {
                m_msg.MessageShow(Message.Select.GraphNg2);
                return;
            }

            // Reached only after every check passes, so all settings below are committed together.
            m_terminals = tmp.ToArray();

            m_graph.IsFirst = false;
            m_graph.StartDate = date_after;
            m_graph.EndDate = date_before;
            m_graph.Range = Convert.ToInt32(txtRange.Text);
            m_graph.IsPlot = rdoPlotOn.Checked;
            m_graph.Measurement1 = cmbMeasurement1.Text;
            m_graph.Measurement2 = cmbMeasurement2.Text;

            // Auto flags are always saved. Manual limits and standard lines are saved only when
            // that axis has a unit, and limits only when auto is off; otherwise the earlier
            // m_graph values stay.
            m_graph.AutoRange1 = ucGraphRange1.chkAuto.Checked;
            if (m_graph.Measurement1 != "設定無し")
            {
                if (!m_graph.AutoRange1)
                {
                    m_graph.Max1 = Convert.ToDouble(ucGraphRange1.txtUp.Text);
                    m_graph.Min1 = Convert.ToDouble(ucGraphRange1.txtLower.Text);
                }
                m_graph.IsStandardLineStart1 = ucStandardLline1.chkLine.Checked;
                if (m_graph.IsStandardLineStart1)
                {
                    m_graph.StandardLineStart1_1 = Convert.ToDouble(ucStandardLline1.txtLine1.Text);
                    m_graph.StandardLineStart1_2 = Convert.ToDouble(ucStandardLline1.txtLine2.Text);
                }
            }
            m_graph.AutoRange2 = ucGraphRange2.chkAuto.Checked;
            if (m_graph.Measurement2 != "設定無し")
            {
                if (!m_graph.AutoRange2)
                {
                    m_graph.Max2 = Convert.ToDouble(ucGraphRange2.txtUp.Text);
                    m_graph.Min2 = Convert.ToDouble(ucGraphRange2.txtLower.Text);
                }
                m_graph.IsStandardLineStart2 = ucStandardLline2.chkLine.Checked;
                if (m_graph.IsStandardLineStart2)
                {
                    m_graph.StandardLineStart2_1 = Convert.ToDouble(ucStandardLline2.txtLine1.Text);
                    m_graph.StandardLineStart2_2 = Convert.ToDouble(ucStandardLline2.txtLine2.Text);
                }
            }

            
            // Group visibility is written back to the shared m_data.Group, not to m_graph.
            m_data.Group.GroupUse1 = chkGroup1.Checked;
            m_data.Group.GroupUse2 = chkGroup2.Checked;
            m_data.Group.GroupUse3 = chkGroup3.Checked;
            m_data.Group.GroupUse4 = chkGroup4.Checked;
            m_data.Group.GroupUse5 = chkGroup5.Checked;
            m_data.Group.GroupUse6 = chkGroup6.Checked;

            // DialogResult OK tells the caller that m_graph and Terminals now hold new settings.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing any grid, period or axis setting.
            this.Close();
        }

        /// <summary>
        /// Bolds every row whose transmitter has the left or the right unit in tbtrunit. It then
        /// enables and configures the left axis boxes for the chosen unit, or disables and empties
        /// them for 設定無し.
        /// </summary>
        private void cmbMeasurement1_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvGraph.Rows.Count; i++)
            {
                int tr_id = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                // The hex ID from column 2 is turned back into an integer for the filter. Single
                // quotes in unit names are doubled so they stay inside the DataTable string
                // literal.
                var r = m_tbtrunit.Select("送信器ID = " + tr_id + " and (単位 = '" + cmbMeasurement1.Text.Replace("'", "''")
                                            + "' or 単位 = '" + cmbMeasurement2.Text.Replace("'", "''") + "')");

                // The row font is rebuilt with the same name and size; only the style switches
                // between Bold and Regular.
                string f_name = dgvGraph.Rows[i].DefaultCellStyle.Font.Name;
                float f_size = dgvGraph.Rows[i].DefaultCellStyle.Font.Size;        
                
                if (r.Length > 0)
                { 
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(f_name, f_size, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(f_name, f_size, System.Drawing.FontStyle.Regular);
                }

            }
            if (cmbMeasurement1.Text != "設定無し")
            {
                ucGraphRange1.Enabled = true;
                ucStandardLline1.Enabled = true;
                string gpName = "[" + cmbMeasurement1.Text + "]";

                ucGraphRange1.lblUp.Text = gpName;
                ucGraphRange1.lblLow.Text = gpName;
                ucStandardLline1.lblLine1.Text = gpName;
                ucStandardLline1.lblLine2.Text = gpName;

                int decimalval = 0;
                // The unit's decimal places are looked up by NO equal to the combo index. Because
                // index 0 is 設定無し and the items follow NO order, a unit matches only when its NO
                // equals its position counted from 1. With no match the count stays 0.
                var selrows = m_tbunit.Select("NO = '" + cmbMeasurement1.SelectedIndex + "' AND 単位 = '" + cmbMeasurement1.Text.Replace("'", "''") + "'");

                if (selrows.Length > 0)
                    decimalval = ((AnalysisMD.ds.dsLogData.トレンドグラフ単位一覧Row)selrows[0]).少数点位置;

                // Stored in m_graph immediately, even if the dialog is later closed without OK.
                m_graph.Decimal1 = decimalval;

                if (decimalval <= 0)
                {
                    ucGraphRange1.txtUp.pDecimal = false;
                    ucGraphRange1.txtLower.pDecimal = false;
                    ucStandardLline1.txtLine1.pDecimal = false;
                    ucStandardLline1.txtLine2.pDecimal = false;
                }
                else
                {
                    ucGraphRange1.txtUp.pDecimal = true;
                    ucGraphRange1.txtLower.pDecimal = true;
                    ucStandardLline1.txtLine1.pDecimal = true;
                    ucStandardLline1.txtLine2.pDecimal = true;
                }

                // i_min is the smallest gap kept between upper and lower: n over 10 to the number
                // of decimals. For 0, 1, 2 and 3 decimals this gives 5, 0.5, 0.05 and 0.02 (n
                // becomes 20 for three decimals).
                int n = 5;
                if (decimalval == 3) n = 20;

                double i_min = n / Math.Pow(10.0, decimalval);


                // Limits per unit: %RH 0 to 100, ℃ -300 to 3000, V -20 to 20, anything else
                // ±31000. The upper bound cannot go below floor plus i_min and the lower bound
                // cannot go above ceiling minus i_min. Standard lines may use the full span.
                if (cmbMeasurement1.Text == "%RH")
                {
                    ucGraphRange1.txtUp.pMaxNum = 100;
                    ucGraphRange1.txtUp.pMinNum = 0 + i_min;
                    ucGraphRange1.txtLower.pMaxNum = 100 - i_min;
                    ucGraphRange1.txtLower.pMinNum = 0;
                    ucStandardLline1.txtLine1.pMaxNum = 100;
                    ucStandardLline1.txtLine1.pMinNum = 0;
                    ucStandardLline1.txtLine2.pMaxNum = 100;
                    ucStandardLline1.txtLine2.pMinNum = 0;
                }
                else if (cmbMeasurement1.Text == "℃")
                {
                    ucGraphRange1.txtUp.pMaxNum = 3000;
                    ucGraphRange1.txtUp.pMinNum = -300 + i_min;
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.pMaxNum = 3000 - i_min;
                    ucGraphRange1.txtLower.pMinNum = -300;
                    ucGraphRange1.txtLower.FormatPrepares();
                    ucStandardLline1.txtLine1.pMaxNum = 3000;
                    ucStandardLline1.txtLine1.pMinNum = -300;
                    ucStandardLline1.txtLine2.pMaxNum = 3000;
                    ucStandardLline1.txtLine2.pMinNum = -300;
                }
                else if (cmbMeasurement1.Text == "V")
                {
                    ucGraphRange1.txtUp.pMaxNum = 20;
                    ucGraphRange1.txtUp.pMinNum = -20 + i_min;
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.pMaxNum = 20 - i_min;
                    ucGraphRange1.txtLower.pMinNum = -20;
                    ucGraphRange1.txtLower.FormatPrepares();
                    ucStandardLline1.txtLine1.pMaxNum = 20;
                    ucStandardLline1.txtLine1.pMinNum = -20;
                    ucStandardLline1.txtLine2.pMaxNum = 20;
                    ucStandardLline1.txtLine2.pMinNum = -20;
                }
                else
                {
                    ucGraphRange1.txtUp.pMaxNum = 31000;
                    ucGraphRange1.txtUp.pMinNum = -31000 + i_min;
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.pMaxNum = 31000 - i_min;
                    ucGraphRange1.txtLower.pMinNum = -31000;
                    ucGraphRange1.txtLower.FormatPrepares();
                    ucStandardLline1.txtLine1.pMaxNum = 31000;
                    ucStandardLline1.txtLine1.pMinNum = -31000;
                    ucStandardLline1.txtLine2.pMaxNum = 31000;
                    ucStandardLline1.txtLine2.pMinNum = -31000;
                }

                // Every box shows as many decimals as the unit row gives, 0 when none was found.
                ucGraphRange1.txtUp.pDecimalLength = decimalval;
                ucGraphRange1.txtLower.pDecimalLength = decimalval;
                ucStandardLline1.txtLine1.pDecimalLength = decimalval;
                ucStandardLline1.txtLine2.pDecimalLength = decimalval;

                // Changing the unit resets a manual range to 5/0 and an enabled standard line to
                // 0/0. Load writes the saved values after calling this.
                if (!ucGraphRange1.chkAuto.Checked)
                {
                    ucGraphRange1.txtUp.Text = "5";
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.Text = "0";
                    ucGraphRange1.txtLower.FormatPrepares();
                }

                if (ucStandardLline1.chkLine.Checked)
                {
                    ucStandardLline1.txtLine1.Text = "0";
                    ucStandardLline1.txtLine1.FormatPrepares();
                    ucStandardLline1.txtLine2.Text = "0";
                    ucStandardLline1.txtLine2.FormatPrepares();
                }
            }
            else
            {
                // With no unit the axis controls are disabled and emptied, and btnOk_Click does
                // not read them.
                ucGraphRange1.Enabled = false;
                ucStandardLline1.Enabled = false;

                string txt = "[ ]";
                ucGraphRange1.lblUp.Text = txt;
                ucGraphRange1.lblLow.Text = txt;
                ucStandardLline1.lblLine1.Text = txt;
                ucStandardLline1.lblLine2.Text = txt;
                
                ucGraphRange1.txtUp.Text = "";
                ucGraphRange1.txtLower.Text = "";
                ucStandardLline1.txtLine1.Text = "";
                ucStandardLline1.txtLine2.Text = "";
            }
        }

        // 選択変更
        private void cmbMeasurement2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same bolding as the left handler, since both query tbtrunit with both selected
            // units.
            for (int i = 0; i < dgvGraph.Rows.Count; i++)
            {
                int tr_id = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                var r = m_tbtrunit.Select("送信器ID = " + tr_id + " and (単位 = '" + cmbMeasurement1.Text.Replace("'", "''")
                                            + "' or 単位 = '" + cmbMeasurement2.Text.Replace("'", "''") + "')");

                string f_name = dgvGraph.Rows[i].DefaultCellStyle.Font.Name;
                float f_size = dgvGraph.Rows[i].DefaultCellStyle.Font.Size;

                if (r.Length > 0)
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(f_name, f_size, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(f_name, f_size, System.Drawing.FontStyle.Regular);
                }
            }

            // Mirrors the left handler for the right axis: decimals go to Decimal2 and the same
            // unit limits and resets apply to ucGraphRange2 and ucStandardLline2.
            if (cmbMeasurement2.Text != "設定無し")
            {
                ucGraphRange2.Enabled = true;
                ucStandardLline2.Enabled = true;
                string gpName = "[" + cmbMeasurement2.Text + "]";

                ucGraphRange2.lblUp.Text = gpName;
                ucGraphRange2.lblLow.Text = gpName;
                ucStandardLline2.lblLine1.Text = gpName;
                ucStandardLline2.lblLine2.Text = gpName;

                int decimalval = 0;
                // Same NO and index matching as the left lookup. The combos hold identical items,
                // so the same unit yields the same decimal count.
                var selrows = m_tbunit.Select("NO = '" + cmbMeasurement2.SelectedIndex + "' AND 単位 = '" + cmbMeasurement2.Text.Replace("'", "''") + "'");

                if (selrows.Length > 0)
                    decimalval = ((AnalysisMD.ds.dsLogData.トレンドグラフ単位一覧Row)selrows[0]).少数点位置;

                m_graph.Decimal2 = decimalval;

                if (decimalval <= 0)
                {
                    ucGraphRange2.txtUp.pDecimal = false;
                    ucGraphRange2.txtLower.pDecimal = false;
                    ucStandardLline2.txtLine1.pDecimal = false;
                    ucStandardLline2.txtLine2.pDecimal = false;
                }
                else
                {
                    ucGraphRange2.txtUp.pDecimal = true;
                    ucGraphRange2.txtLower.pDecimal = true;
                    ucStandardLline2.txtLine1.pDecimal = true;
                    ucStandardLline2.txtLine2.pDecimal = true;
                }

                // Same gap rule as the left axis; for example, one decimal gives 0.5.
                int n = 5;
                if (decimalval == 3) n = 20;

                double i_min = n / Math.Pow(10.0, decimalval);


                if (cmbMeasurement2.Text == "%RH")
                {
                    ucGraphRange2.txtUp.pMaxNum = 100;
                    ucGraphRange2.txtUp.pMinNum = 0 + i_min;
                    ucGraphRange2.txtLower.pMaxNum = 100 - i_min;
                    ucGraphRange2.txtLower.pMinNum = 0;
                    ucStandardLline2.txtLine1.pMaxNum = 100;
                    ucStandardLline2.txtLine1.pMinNum = 0;
                    ucStandardLline2.txtLine2.pMaxNum = 100;
                    ucStandardLline2.txtLine2.pMinNum = 0;
                }
                else if (cmbMeasurement2.Text == "℃")
                {
                    ucGraphRange2.txtUp.pMaxNum = 3000;
                    ucGraphRange2.txtUp.pMinNum = -300 + i_min;
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.pMaxNum = 3000 - i_min;
                    ucGraphRange2.txtLower.pMinNum = -300;
                    ucGraphRange2.txtLower.FormatPrepares();
                    ucStandardLline2.txtLine1.pMaxNum = 3000;
                    ucStandardLline2.txtLine1.pMinNum = -300;
                    ucStandardLline2.txtLine2.pMaxNum = 3000;
                    ucStandardLline2.txtLine2.pMinNum = -300;
                }
                else if (cmbMeasurement2.Text == "V")
                {
                    ucGraphRange2.txtUp.pMaxNum = 20;
                    ucGraphRange2.txtUp.pMinNum = -20 + i_min;
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.pMaxNum = 20 - i_min;
                    ucGraphRange2.txtLower.pMinNum = -20;
                    ucGraphRange2.txtLower.FormatPrepares();
                    ucStandardLline2.txtLine1.pMaxNum = 20;
                    ucStandardLline2.txtLine1.pMinNum = -20;
                    ucStandardLline2.txtLine2.pMaxNum = 20;
                    ucStandardLline2.txtLine2.pMinNum = -20;
                }
                else
                {
                    m_graph.Decimal2 = decimalval;
                    ucGraphRange2.txtUp.pMaxNum = 31000;
                    ucGraphRange2.txtUp.pMinNum = -31000 + i_min;
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.pMaxNum = 31000 - i_min;
                    ucGraphRange2.txtLower.pMinNum = -31000;
                    ucGraphRange2.txtLower.FormatPrepares();
                    ucStandardLline2.txtLine1.pMaxNum = 31000;
                    ucStandardLline2.txtLine1.pMinNum = -31000;
                    ucStandardLline2.txtLine2.pMaxNum = 31000;
                    ucStandardLline2.txtLine2.pMinNum = -31000;
                }

                ucGraphRange2.txtUp.pDecimalLength = decimalval;
                ucGraphRange2.txtLower.pDecimalLength = decimalval;
                ucStandardLline2.txtLine1.pDecimalLength = decimalval;
                ucStandardLline2.txtLine2.pDecimalLength = decimalval;

                // The reset rules match the left axis: 5/0 for a manual range and 0/0 for an
                // enabled standard line.
                if (!ucGraphRange2.chkAuto.Checked)
                {
                    ucGraphRange2.txtUp.Text = "5";
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.Text = "0";
                    ucGraphRange2.txtLower.FormatPrepares();
                }

                if (ucStandardLline2.chkLine.Checked)
                {
                    ucStandardLline2.txtLine1.Text = "0";
                    ucStandardLline2.txtLine1.FormatPrepares();
                    ucStandardLline2.txtLine2.Text = "0";
                    ucStandardLline2.txtLine2.FormatPrepares();
                }
            }
            else
            {
                // With 設定無し the right-axis values are not read by OK and stay as they were in
                // m_graph.
                ucGraphRange2.Enabled = false;
                ucStandardLline2.Enabled = false;

                string txt = "[ ]";
                ucGraphRange2.lblUp.Text = txt;
                ucGraphRange2.lblLow.Text = txt;
                ucStandardLline2.lblLine1.Text = txt;
                ucStandardLline2.lblLine2.Text = txt;

                ucGraphRange2.txtUp.Text = "";
                ucGraphRange2.txtLower.Text = "";
                ucStandardLline2.txtLine1.Text = "";
                ucStandardLline2.txtLine2.Text = "";
            }
        }

        // グループ表示
        private void chkGroup1_CheckedChanged(object sender, EventArgs e)
        {
            // Each group checkbox passes its number, 1 to 6, to compare with the group stored in
            // grid column 4.
            GroupRowsVisible(chkGroup1.Checked, 1);
        }

        private void chkGroup2_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup2.Checked, 2);
        }

        private void chkGroup3_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup3.Checked, 3);
        }

        private void chkGroup4_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup4.Checked, 4);
        }

        private void chkGroup5_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup5.Checked, 5);
        }

        private void chkGroup6_CheckedChanged(object sender, EventArgs e)
        {
            GroupRowsVisible(chkGroup6.Checked, 6);
        }

        // 登録済
        private void RegRowsVisible(bool isreg, short reg)
        {
            for (int i = 0; i < dgvGraph.RowCount; i++)
            {
                if(Convert.ToInt32(dgvGraph.Rows[i].Cells[5].Value) == reg)
                {
                    if (!isreg)
                        dgvGraph.Rows[i].Visible = false;
                        
                    else
                    {
                        bool ongroup = false;
                        switch(Convert.ToInt32(dgvGraph.Rows[i].Cells[4].Value))
                        {
                            case 1: ongroup = chkGroup1.Checked; break;
                            case 2: ongroup = chkGroup2.Checked; break;
                            case 3: ongroup = chkGroup3.Checked; break;
                            case 4: ongroup = chkGroup4.Checked; break;
                            case 5: ongroup = chkGroup5.Checked; break;
                            case 6: ongroup = chkGroup6.Checked; break;
                        }

                        if (ongroup)
                        {
                            dgvGraph.Rows[i].Visible = true;
                            dgvGraph.CurrentCell = dgvGraph.Rows[i].Cells[0];
                        }
                    }
                }
            }
        }

        // グループ
        private void GroupRowsVisible(bool ongroup, short group)
        {
            // Hides or shows the rows of one group by column 4. When showing, each row's checkbox
            // cell becomes current in turn, so the last shown row ends up selected.
            for (int i = 0; i < dgvGraph.RowCount; i++)
            {
                if (Convert.ToInt32(dgvGraph.Rows[i].Cells[4].Value) == group)
                {
                    if (!ongroup)
                        dgvGraph.Rows[i].Visible = false;

                    else
                    {
                        dgvGraph.Rows[i].Visible = true;
                        dgvGraph.CurrentCell = dgvGraph.Rows[i].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// ログデータファイルから送受信器情報を取得
        /// </summary>
        private void LogDataSet()
        {
            // ログデータファイルの指定が無いときはスキップ
            if (m_tb.Rows.Count <= 0) return;

            // 送受信器情報
            TransmitterInfoSetting();
        }

        /// <summary>
        /// 送受信器情報をセットする
        /// ログファイルから該当送受信器データを検索、リストに表示
        /// </summary>
        private void TransmitterInfoSetting()
        {
            // グループ
            ExTreeNode[] tmpTerminals = m_data.Terminals;   
            // 送信器一覧
            DataRow[] rows = m_tb.Select("");

            // リスト項目を一旦消去
            dgvGraph.Rows.Clear();

            // The first pass adds one row per table row: unchecked box, trimmed name, ID as
            // uppercase hex, and the latest time as text or empty when DBNull.
            for (int i = 0; i < rows.Length; i++)
            {
                // 行list追加
                dgvGraph.Rows.Add();
                // 表示
                dgvGraph.Rows[i].Cells[0].Value = false;

                // 送信器ID
                string t_id = rows[i]["送信器ID"].ToString().Trim();
                dgvGraph.Rows[i].Cells[1].Value = rows[i]["送信器名称"].ToString().Trim();
                dgvGraph.Rows[i].Cells[2].Value = (Convert.ToInt32(t_id)).ToString("X");       //送信機ID
                //最新データ時刻
                if (rows[i]["最新日付"] != System.DBNull.Value)
                    dgvGraph.Rows[i].Cells[3].Value = Convert.ToDateTime(rows[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                else
                    dgvGraph.Rows[i].Cells[3].Value = string.Empty;

                // Lets the UI process pending messages between row additions while a long list is
                // filled.
                System.Windows.Forms.Application.DoEvents();
            }

            // The second pass stores the group number, colours the row for groups 1 to 6 (others
            // keep the default colour), and ranks registered transmitters.
            for (int i = 0; i < rows.Length; i++)
            {
                // グループ
                int grp = Convert.ToInt32(rows[i]["グループ番号"]);
                dgvGraph.Rows[i].Cells[4].Value = grp;

                switch(grp)
                {
                    case 1: dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor1; break;
                    case 2: dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor2; break;
                    case 3: dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor3; break;
                    case 4: dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor4; break;
                    case 5: dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor5; break;
                    case 6: dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group.GroupColor6; break;
                }

                dgvGraph.Rows[i].Cells[5].Value = 0;
                dgvGraph.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.White;
                for (int j = 0; j < tmpTerminals.Length; j++)
                {
                    if (tmpTerminals[j].Transmitter.ID == Convert.ToInt32(rows[i]["送信器ID"].ToString().Trim()))
                    {
                        // The rank counts down from the start of m_data.Terminals. With three
                        // terminals, a match at index 0 gives 3 and at index 2 gives 1, and
                        // unmatched rows keep 0. A matched row's checkbox cell is coloured aqua.
                        dgvGraph.Rows[i].Cells[5].Value = tmpTerminals.Length - j;
                        dgvGraph.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Aqua;
                    }
                }
            }
            // Sorting column 5 in descending order puts registered transmitters first in their
            // terminal order, then all unregistered rows.
            dgvGraph.Sort(dgvGraph.Columns[5], ListSortDirection.Descending);
            // The newest 最新日付 becomes the default period end, and DateTime.Now is used when that
            // value is DBNull.
            DataRow[] RowGetDay = m_tb.Select("", "最新日付 DESC");
            
            if (RowGetDay.Length > 0)
            {
                DateTime lastday;  // DESCで最新日付を取得する
                lastday = new DateTime();
                if (RowGetDay[0]["最新日付"] != System.DBNull.Value)
                    lastday = DateTime.Parse(RowGetDay[0]["最新日付"].ToString());
                else
                    lastday = System.DateTime.Now;

                // Rounds partial minutes up, as in the grid click handler, then the start is set
                // Range days before it.
                if (lastday.Second > 0) lastday = lastday.AddMinutes(1);

                DateTime dtfirst = lastday.AddDays(-m_graph.Range);

                DateTime dtstart = dtfirst;

                // dtnow is a fixed upper cap. A start at or past it is replaced by the cap minus
                // Range days, or by the cap minus one day if that would not be after the picker
                // floor.
                DateTime dtnow = Convert.ToDateTime("2050/12/31 00:00:00");

                if (dtstart < dtnow)
                {
                    ucPeriod.dtStart.Value = DateTime.Parse(dtstart.ToString("yyyy/MM/dd"));
                }
                else
                {
                    dtfirst = dtnow.AddDays(-m_graph.Range);    // 暫定

                    if (dtfirst > Convert.ToDateTime("2000/01/01 00:00:00"))
                        ucPeriod.dtStart.Value = dtfirst;
                    else
                        ucPeriod.dtStart.Value = dtnow.AddDays(-1);
                }
                // The start time combos always take dtstart's hour and minute, even when the
                // capped branch set a different date.
                ucPeriod.ucStartTime.cmbHour.Text = dtstart.Hour.ToString("00");
                ucPeriod.ucStartTime.cmbMin.Text = dtstart.Minute.ToString("00");

                // The end picker is capped the same way, while the end time combos still show
                // lastday's hour and minute.
                if (lastday < dtnow)
                    ucPeriod.dtEnd.Value = lastday;
                else
                    ucPeriod.dtEnd.Value = dtnow;
                    
                ucPeriod.ucEndTime.cmbHour.Text = lastday.Hour.ToString("00");
                ucPeriod.ucEndTime.cmbMin.Text = lastday.Minute.ToString("00");
            }

            // Both combos list 設定無し first, then every tbunit unit in NO order. For example, units
            // ℃ and %RH give 設定無し, ℃, %RH, and the left axis starts on %RH (index 2). With one
            // unit the left axis takes it, and with none it stays on 設定無し. Each selection raises
            // its handler.
            cmbMeasurement1.Items.Clear();
            cmbMeasurement2.Items.Clear();
            cmbMeasurement1.Items.Add("設定無し");
            cmbMeasurement2.Items.Add("設定無し");

            foreach (var rowUnit in m_tbunit.Select("", "NO ASC"))
            {
                cmbMeasurement1.Items.Add(rowUnit["単位"].ToString());
                cmbMeasurement2.Items.Add(rowUnit["単位"].ToString());
            }

            if (cmbMeasurement1.Items.Count > 2)
                cmbMeasurement1.SelectedIndex = 2;
            else if (cmbMeasurement1.Items.Count > 1)
                cmbMeasurement1.SelectedIndex = 1;
            else
                cmbMeasurement1.SelectedIndex = 0;

            cmbMeasurement2.SelectedIndex = 0;  // 設定無し
        }

        /// <summary>
        /// テストデータセット
        /// </summary>
        /// <returns></returns>
        private CHData[][] TestDataSet()
        {
            CHData[][] cHDatas = new CHData[2][];

            // ParseExact with a null provider uses the current culture, so the "/" separators in
            // this fixed pattern follow that culture's date separator.
            string format = "yyyy/MM/dd HH:mm:ss";

            DateTime dt1 = DateTime.ParseExact("2011/07/22 12:22:33", format, null);
            DateTime dt2 = DateTime.ParseExact("2011/07/27 12:00:00", format, null);

            List<GraphData.LogValue> values = new List<GraphData.LogValue>();
            List<GraphData.LogValue> values2 = new List<GraphData.LogValue>();
            List<GraphData.LogValue> values3 = new List<GraphData.LogValue>();
            List<GraphData.LogValue> values4 = new List<GraphData.LogValue>();
            // logval is reused for every sample; each Add receives logval.Clone() taken after
            // LogData and LogDate are set for that sample.
            GraphData.LogValue logval = new GraphData.LogValue();

            logval.LogData = 8;
            logval.LogDate = dt1;
            values.Add(logval.Clone());

            logval.LogData = 23;
            logval.LogDate = DateTime.ParseExact("2011/07/23 07:15:21", format, null);
            values.Add(logval.Clone());
            logval.LogData = 20;
            logval.LogDate = DateTime.ParseExact("2011/07/23 09:15:21", format, null);
            values.Add(logval.Clone());
            logval.LogData = 3.2;
            logval.LogDate = DateTime.ParseExact("2011/07/24 09:14:25", format, null);
            values.Add(logval.Clone());
            logval.LogData = 31;
            logval.LogDate = DateTime.ParseExact("2011/07/27 03:15:24", format, null);
            values.Add(logval.Clone());
            logval.LogData = 0.1;
            logval.LogDate = DateTime.ParseExact("2011/07/27 05:22:24", format, null);
            values.Add(logval.Clone());
            logval.LogData = 55.3;
            logval.LogDate = DateTime.ParseExact("2011/07/27 12:00:00", format, null);
            values.Add(logval.Clone());

            cHDatas[0][0].Unit = "℃";
            cHDatas[0][0].Graph.SetLogData(values.ToArray());

            logval.LogData = -999;
            logval.LogDate = dt1;
            values2.Add(logval.Clone());
            logval.LogData = 11.7;
            logval.LogDate = DateTime.ParseExact("2011/07/23 07:15:21", format, null);
            values2.Add(logval.Clone());
            logval.LogData = 8.5;
            logval.LogDate = DateTime.ParseExact("2011/07/23 08:14:25", format, null);
            values2.Add(logval.Clone());
            logval.LogData = 9.1;
            logval.LogDate = DateTime.ParseExact("2011/07/23 09:15:21", format, null);
            values2.Add(logval.Clone());
            logval.LogData = 5.1;
            logval.LogDate = DateTime.ParseExact("2011/07/23 11:15:21", format, null);
            values2.Add(logval.Clone());
            logval.LogData = -999;
            logval.LogDate = DateTime.ParseExact("2011/07/23 21:14:25", format, null);
            values2.Add(logval.Clone());
            logval.LogData = 6.1;
            logval.LogDate = DateTime.ParseExact("2011/07/24 09:14:25", format, null);
            values2.Add(logval.Clone());
            logval.LogData = 3.1;
            logval.LogDate = DateTime.ParseExact("2011/07/24 12:14:25", format, null);
            values2.Add(logval.Clone());

            cHDatas[0][1].Unit = "%RH";
            cHDatas[0][1].Graph.SetLogData(values2.ToArray());

            return(cHDatas);
        }
    }
}
