/*
 * Lets the user pick a monitoring period and shows, for each row of the polling grid, the
 * cumulative time at which that row would be reached. ChangeMonitor fills the period list on Load.
 * Choosing an entry converts it to seconds in m_MonitorValue, which MonitorValue exposes, and
 * writes multiples of it into the grid's hidden fourth column. p_Version must be 2 before
 * ChangeMonitor runs for the 3hour and 6hour choices to appear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
  public partial class ucMonitor : UserControl
  {
    int m_version;
    int m_MonitorValue;

    #region Properties
    [Category("オリジナル")]
    [DefaultValue(12)]
    [Description("ポーリング順ヘッダーサイズ")]
    public float PolingHeaderSize
    {
      get { return dgvPoling.ColumnHeadersDefaultCellStyle.Font.Size; }
      // Builds a new font from the current header font's family and style, with only the size
      // changed.
      set { dgvPoling.ColumnHeadersDefaultCellStyle.Font = new Font(dgvPoling.ColumnHeadersDefaultCellStyle.Font.FontFamily, value, dgvPoling.ColumnHeadersDefaultCellStyle.Font.Style); }
    }
    #endregion

    public int p_Version
    {
      get { return m_version; }
      set { m_version = value; }
    }
    public ucMonitor()
    {
      InitializeComponent();
    }

    private void ucMonitor_Load(object sender, EventArgs e)
    {
      ChangeMonitor(1);
    }

    private void cmbMonitorValue_TextChanged(object sender, EventArgs e)
    {
      if (cmbMonitorValue.Text == string.Empty)
        return;
    }
    public int MonitorValue
    {
      get { return m_MonitorValue; }
      set { m_MonitorValue = value; }
    }

    private void cmbMonitorValue_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no rows the loop never runs, so m_MonitorValue keeps its earlier value. Example: with
      // 5min selected, 5 × 60 = 300 seconds, and row index 2 shows 300 × 3 = 900.
      for (int rcnt = 0; rcnt < dgvPoling.Rows.Count; rcnt++)
      {
        switch (cmbMonitorValue.Text)
        {
          case "15sec":
          case "30sec":
            dgvPoling.Columns[3].HeaderText = "時間(sec)";
            m_MonitorValue = Convert.ToInt32(cmbMonitorValue.Text.Replace("sec", ""));
            break;
          case "1min":
          case "5min":
          case "10min":
          case "15min":
          case "20min":
          case "25min":
          case "30min":
            dgvPoling.Columns[3].HeaderText = "時間(sec)";
            m_MonitorValue = Convert.ToInt32(cmbMonitorValue.Text.Replace("min", "")) * 60;
            break;
          case "1hour":
          case "3hour":
          case "6hour":
            dgvPoling.Columns[3].HeaderText = "時間(sec)";
            m_MonitorValue = Convert.ToInt32(cmbMonitorValue.Text.Replace("hour", "")) * 3600;
            break;
          default:
            // The 設定無し entry lands here and yields 0 for every row.
            dgvPoling.Columns[3].HeaderText = "時間";
            m_MonitorValue = 0;
            break;
        }
        dgvPoling.Rows[rcnt].Cells[3].Value = m_MonitorValue * (rcnt + 1);
      }
    }

    private bool HasString(string target, string word)
    {
      if (word == "")
        return false;

      if (target.IndexOf(word) >= 0)
      {
        return true;
      }
      return false;
    }
    #region メソッド
    /// <summary>
    /// モニタリング周期選択肢変更
    /// </summary>
    /// <param name="terminalcnt">端末数</param>
    public void ChangeMonitor(int terminalcnt)
    {
      // Clearing first keeps repeated calls from duplicating entries.
      cmbMonitorValue.Items.Clear();
      cmbMonitorValue.Items.Add("設定無し");
      cmbMonitorValue.Items.Add("1min");
      cmbMonitorValue.Items.Add("5min");
      cmbMonitorValue.Items.Add("10min");
      cmbMonitorValue.Items.Add("15min");
      cmbMonitorValue.Items.Add("20min");
      cmbMonitorValue.Items.Add("30min");
      cmbMonitorValue.Items.Add("1hour");

      // m_version is read at call time, so a later change to p_Version only takes effect on the
      // next call.
      if (m_version == 2)
      {
        cmbMonitorValue.Items.Add("3hour");
        cmbMonitorValue.Items.Add("6hour");
      }
    }
    #endregion
  }
}
