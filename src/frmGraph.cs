/*
 * Draws a trend graph of recorded values for transmitters chosen in a settings dialog, on a panel
 * and on previewed or printed pages, and can write an encrypted CSV record before opening the
 * preview in signature mode. GraphSetting fetches the transmitter and unit tables, runs
 * frmGraphSetting, then GraphDataRead, which loads each transmitter's period values into m_graph
 * and the last value before the start into m_before. DrawGraph serves both the panel's Paint and
 * PrintPage; it maps minutes since StartDate to x and values to up to two y axes, whose ranges
 * come from AxisRange. m_graph is the shared state, handed to the data display and preview forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// トレンドグラフ
    /// </summary>
    public partial class frmGraph : ChildForm
    {
        #region フィールド
        //グラフ左・上・右・下の余白(pixel)
        private const int LEFT = 70;
        /// <summary>
        /// DrawGraph refuses an area no larger than these margins; the plot is the area minus them,
        /// e.g. a 1000x700 area leaves 860x616.
        /// </summary>
        private const int TOP = 44;
        private const int RIGHT = 70;
        private const int BOTTOM = 40;
        //送信器毎の色(最大6台)
        private static readonly Color[] COLORS = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Magenta, Color.DarkCyan };

        //グラフ設定とデータ
        private GraphData m_graph = new GraphData();
        //設定画面のチェック状態
        private bool[] m_isCheck = new bool[] { };
        //表示する送信器
        private ExTreeNode[] m_terminals = new ExTreeNode[0];
        //送信器設定
        private DataTable m_tbtrn = new DataTable();
        //開始日時の1個前のデータ [送信器][CH]
        private GraphData.LogValue[][] m_before = new GraphData.LogValue[0][];
        //グラフデータ表示フォーム
        private frmGraphDataDisplay m_frmDataDisplay = new frmGraphDataDisplay();
        //印刷プレビュー・電子記録画面
        private frmGraphPreview m_previewform = new frmGraphPreview();
        #endregion

        #region プロパティ
        /// <summary>
        /// 印刷プレビュー・電子記録画面 (frmMenu.AllFormClose が未表示でも参照するので null にしない)
        /// </summary>
        public frmGraphPreview PreviewForm
        {
            get { return m_previewform; }
            set { m_previewform = value; }
        }
        #endregion

        public frmGraph()
        {
            InitializeComponent();
        }

        #region フォームイベント
        private void frmGraph_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            //表示中は分割・結合・転送・バックアップ不可
            p_MenuForm.p_IsGraphPrint = true;
            p_MenuForm.ImportExportMenuDisable();
        }

        private void frmGraph_Shown(object sender, EventArgs e)
        {
            //初回は設定画面を開く
            if (m_graph.GetTransmitterData().Length == 0)
                GraphSetting();
        }

        private void frmGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the graph also closes its child views, then drops the print flag set in
            // frmGraph_Load and re-enables the menu items.
            if (PreviewForm.Visible)
                PreviewForm.Close();
            if (m_frmDataDisplay.Visible)
                m_frmDataDisplay.Close();
            p_MenuForm.p_IsGraphPrint = false;
            p_MenuForm.ImportExportMenuEnable();
            p_MenuForm.TrendGraphMenuEnable();
        }

        private void pnlGraph_Paint(object sender, PaintEventArgs e)
        {
            // The same routine draws the printed page; here it uses panel client coordinates and
            // the panel's font.
            DrawGraph(e.Graphics, pnlGraph.ClientRectangle, pnlGraph.Font);
        }

        private void pnlGraph_Resize(object sender, EventArgs e)
        {
            // A full repaint redraws the graph at the new size rather than only the newly exposed
            // strip.
            pnlGraph.Invalidate();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            GraphSetting();
        }

        private void btnDataList_Click(object sender, EventArgs e)
        {
            // Only one data display at a time: a visible one gets focus, otherwise a new form is
            // made, because a closed form cannot be shown again.
            if (m_frmDataDisplay.Visible)
            {
                m_frmDataDisplay.Focus();
                return;
            }
            m_frmDataDisplay = new frmGraphDataDisplay();
            m_frmDataDisplay.p_Graph = m_graph;
            m_frmDataDisplay.Show();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview needs loaded data; an empty set shows GraphNg3.
            if (m_graph.GetTransmitterData().Length == 0)
            {
                m_msg.MessageShow(Message.Select.GraphNg3);
                return;
            }
            PreviewOpen(false);
        }

        /// <summary>
        /// 電子記録ファイルを作成して電子記録・署名画面を開く
        /// </summary>
        private void btnESign_Click(object sender, EventArgs e)
        {
            if (m_graph.GetTransmitterData().Length == 0)
            {
                m_msg.MessageShow(Message.Select.GraphNg3);
                return;
            }
            // The signer is shown by user ID or by full name, depending on the security setting.
            string name = m_data.Security.IsUserIDView ? m_data.User.UserID : m_data.User.FullName;
            // Slot 0 of Esignature becomes "作成,time,name,", so Split(',') in PrintPage yields the
            // time at [1] and the name at [2]; slots 1 to 3 start empty.
            string datetime = DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒");
            // The file name carries the current time to the second: TrendGraph_, 14 digits, then
            // .csv.
            m_graph.FileName = "TrendGraph_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            //[0]作成 [1]低 [2]中 [3]高
            m_graph.Esignature = new string[] { "作成," + datetime + "," + name + ",", string.Empty, string.Empty, string.Empty };

            // The plain CSV goes to temp.csv in the file directory, with backslashes turned into
            // the platform separator, and is encrypted to the final name before being deleted.
            string tempfile = GlobalData.FILEDIRECTRY.Replace('\\', Path.DirectorySeparatorChar) + @"/temp.csv";
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(tempfile));
                // Shift_JIS, overwriting any earlier temp file.
                using (StreamWriter sw = new StreamWriter(tempfile, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write("作成, 日付, 名前, コメント\r\n" + m_graph.Esignature[0] + "\r\n");
                    sw.Write("期間," + m_graph.StartDate.ToString("yyyy/MM/dd HH:mm") + "," + m_graph.EndDate.ToString("yyyy/MM/dd HH:mm") + "\r\n");
                    sw.Write("送信器ID,送信器名称,CH,日付,値,単位\r\n");
                    // Created here only for DBParametersChange, which formats each value, status
                    // codes included, for the CSV.
                    frmCsvExport csv = new frmCsvExport();
                    foreach (TransmitterData tr in m_graph.GetTransmitterData())
                    {
                        CHData[] chs = tr.GetChs();
                        for (int k = 0; k < chs.Length; k++)
                        {
                            foreach (GraphData.LogValue v in chs[k].Graph.GetLogData())
                            {
                                // One row per value: hex ID, name, channel from 1, timestamp,
                                // formatted value, unit; e.g. ID 26 on the second channel starts
                                // "1A,name,CH2,".
                                sw.Write(tr.ID.ToString("X") + "," + tr.Name + ",CH" + (k + 1) + "," + v.LogDate.ToString("yyyy/MM/dd HH:mm:ss") + ","
                                    + csv.DBParametersChange(Convert.ToSingle(v.LogData)) + "," + v.Unit + "\r\n");
                            }
                        }
                    }
                }
                // The temp file is deleted only after encryption succeeds; any failure in writing
                // or encrypting reports and returns before the history entry and the preview.
                new clsCommonKey().EncryptFile(tempfile, GlobalData.FILEDIRECTRY + "/" + m_graph.FileName, "ENCRYPTION_KEY_PLACEHOLDER");
                File.Delete(tempfile);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                m_msg.MessageShowDefault1(this, "電子記録ファイルを作成できませんでした。\r\n" + ex.Message, "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The operation history records the name of the created record file.
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_data.Instance;
                db.DBTimeOut = m_data.PC.DBTimeOut;
                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子記録", "電子記録作成", string.Empty,
                    "[作成したファイル名]\r\n" + m_graph.FileName);
            }
            // Opens the preview in view mode, so PrintPage draws the signature block.
            PreviewOpen(true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ファンクション
        /// <summary>
        /// 設定画面を開き、設定適用ならデータを読み込む
        /// </summary>
        private void GraphSetting()
        {
            DataBaseData mdb = new DataBaseData();
            mdb.p_Instance = m_data.Instance;
            mdb.p_pc = m_data.PC;
            //送信器設定・単位一覧(PC.TbTrUnit/TbUnit)
            p_MenuForm.p_MDBopr.GetTransmitterData(mdb);
            if (mdb.p_strErrMsg == string.Empty)
                p_MenuForm.p_MDBopr.ReadTransmitterUnit(mdb);
            if (mdb.p_strErrMsg != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "送信器設定データがサーバーから取得できませんでした。\r\n" + mdb.p_strErrMsg, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //収録データのある送信器が無い
            if (m_graph.UnitGroup(mdb.p_TbTrn).Rows.Count == 0)
            {
                m_msg.MessageShow(Message.Select.GraphNg3);
                return;
            }
            // m_tbtrn is replaced only after both checks pass; GraphDataRead later looks up
            // transmitter names in it.
            m_tbtrn = mdb.p_TbTrn;
            //表示範囲(日数)の既定値
            if (m_graph.IsFirst)
            {
                // On first use the stored graph settings are read into m_graph before the dialog
                // shows them.
                using (LogDataDb db = new LogDataDb())
                {
                    db.InstanceName = m_data.Instance;
                    db.DBTimeOut = m_data.PC.DBTimeOut;
                    db.Graph = m_graph;
                    db.ReadGraphData();
                }
            }
            //設定変更中のプレビューは閉じる
            if (PreviewForm.Visible)
                PreviewForm.Close();

            using (frmGraphSetting frm = new frmGraphSetting())
            {
                frm.p_data = m_data;
                frm.p_MenuForm = p_MenuForm;
                frm.table = m_tbtrn;
                frm.tbunit = m_data.PC.TbUnit;
                frm.tbtrunit = m_data.PC.TbTrUnit;
                frm.Graph = m_graph;
                frm.IsCheck = m_isCheck;
                frm.TransmitterId(m_data.Terminals);
                // A cancelled dialog keeps the current data and tick state.
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                // The tick state is kept for the next opening; the chosen terminals drive
                // GraphDataRead.
                m_isCheck = frm.IsCheck;
                m_terminals = frm.Terminals();
            }
            GraphDataRead();
        }

        /// <summary>
        /// 期間内の収録データを送信器毎に読み込む
        /// </summary>
        private void GraphDataRead()
        {
            // The form is disabled and the wait cursor shown while each transmitter is queried
            // synchronously on the UI thread; both are restored before any message box.
            Cursor.Current = Cursors.WaitCursor;
            this.Enabled = false;
            DataBaseData mdb = new DataBaseData();
            mdb.p_Instance = m_data.Instance;
            mdb.p_pc = m_data.PC;
            // One DataBaseData serves all transmitters; the period stays fixed and only terminal
            // and ID change per pass.
            mdb.p_dtStart = m_graph.StartDate;
            mdb.p_dtEnd = m_graph.EndDate;
            TransmitterData[] trs = new TransmitterData[m_terminals.Length];
            m_before = new GraphData.LogValue[m_terminals.Length][];
            int count = 0;
            string err = string.Empty;
            // The loop stops after the first transmitter whose query sets an error.
            for (int i = 0; i < m_terminals.Length && err == string.Empty; i++)
            {
                int id = m_terminals[i].Transmitter.ID;
                trs[i] = new TransmitterData();
                trs[i].ID = id;
                // The name comes from the settings table; a transmitter missing there gets an
                // empty name.
                DataRow[] rows = m_tbtrn.Select("送信器ID = " + id);
                trs[i].Name = rows.Length > 0 ? rows[0]["送信器名称"].ToString().Trim() : string.Empty;

                mdb.p_Terminal = m_terminals[i];
                p_MenuForm.p_MDBopr.PeriodData(mdb);
                DataTable tb = mdb.p_TableSQL;
                err = mdb.p_strErrMsg;
                // count sums the rows over all transmitters so an empty period can be reported.
                count += tb.Rows.Count;
                //開始日時の1個前(グラフ左端へつなぐ線用)
                mdb.p_ID = id;
                // LogBeforeData overwrites p_TableSQL, so tb must be taken before this call; after
                // it, tb holds the period rows and p_TableSQL the earlier value.
                p_MenuForm.p_MDBopr.LogBeforeData(mdb);

                // GetChs fixes the channel count; each channel gets its own period values and its
                // own earlier value.
                CHData[] chs = trs[i].GetChs();
                m_before[i] = new GraphData.LogValue[chs.Length];
                for (int k = 0; k < chs.Length; k++)
                {
                    GraphData.LogValue[] values = LogValues(tb, k);
                    chs[k].Graph.SetLogData(values);
                    if (values.Length > 0)
                        chs[k].Unit = values[values.Length - 1].Unit;
                    GraphData.LogValue[] before = LogValues(mdb.p_TableSQL, k);
                    // Only the first earlier row is used; null when that channel has no value
                    // there, and the line then starts at the first period value.
                    m_before[i][k] = before.Length > 0 ? before[0] : null;
                }
            }
            if (err != string.Empty)
                trs = new TransmitterData[0];
            m_graph.SetTransmitterData(trs);
            // New data clears the record file name and signatures, so PrintPage draws no signature
            // block until btnESign_Click runs again.
            m_graph.FileName = string.Empty;
            m_graph.Esignature = new string[0];
            this.Enabled = true;
            Cursor.Current = Cursors.Default;
            pnlGraph.Invalidate();

            // An error message takes precedence over the no-data message.
            if (err != string.Empty)
                m_msg.MessageShowDefault1(this, "収録データがサーバーから取得できませんでした。\r\n" + err, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (count == 0)
                m_msg.MessageShow(Message.Select.GraphNg3);
        }

        /// <summary>
        /// 収録データの1CH分を値の配列に (値が無い行は除く)
        /// </summary>
        private static GraphData.LogValue[] LogValues(DataTable tb, int ch)
        {
            List<GraphData.LogValue> values = new List<GraphData.LogValue>();
            foreach (DataRow row in tb.Rows)
            {
                // A DBNull skips the row for this channel only; ch 0 reads the columns CH1 and
                // 単位1.
                if (row["CH" + (ch + 1)] == DBNull.Value)
                    continue;
                GraphData.LogValue v = new GraphData.LogValue();
                v.LogDate = Convert.ToDateTime(row["日付"]);
                v.LogData = Convert.ToDouble(row["CH" + (ch + 1)]);
                v.Unit = row["単位" + (ch + 1)].ToString().Trim();
                values.Add(v);
            }
            return values.ToArray();
        }

        /// <summary>
        /// 測定値か (32763～32771・65536 は状態コード: frmCsvExport.DBParametersChange)
        /// </summary>
        private static bool IsValue(double value)
        {
            // Rounds to the nearest integer, ties to even, so 32762.6 counts as 32763 and is
            // treated as a status code.
            int cnv = Convert.ToInt32(value);
            return !((cnv >= 32763 && cnv <= 32771) || cnv == 65536);
        }

        /// <summary>
        /// プレビューを開く
        /// </summary>
        /// <param name="isview">電子記録・署名</param>
        private void PreviewOpen(bool isview)
        {
            // Any open preview is replaced by a new one built on a fresh PrintDocument.
            if (PreviewForm.Visible)
                PreviewForm.Close();
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            // The handler captures pd and isview, so every render, preview or print, draws from
            // the current m_graph.
            pd.PrintPage += delegate (object s, PrintPageEventArgs ev) { PrintPage(pd, ev, isview); };

            PreviewForm = new frmGraphPreview();
            PreviewForm.p_data = m_data;
            PreviewForm.p_MenuForm = p_MenuForm;
            PreviewForm.Pd = pd;
            PreviewForm.Graph = m_graph;
            PreviewForm.dtStart = m_graph.StartDate;
            PreviewForm.dtEnd = m_graph.EndDate;
            PreviewForm.p_Security = m_data.Security;
            PreviewForm.p_IsViewMode = isview;
            PreviewForm.Show();
        }

        /// <summary>
        /// 印刷ページ: 見出し、(電子記録なら)署名欄、グラフ
        /// </summary>
        private void PrintPage(PrintDocument pd, PrintPageEventArgs e, bool isview)
        {
            // MarginBounds is in hundredths of an inch.
            Rectangle r = e.MarginBounds;
            Graphics g = e.Graphics;
            //単位は 1/100インチ。印刷は Point×0.72 で描く (Mono の印刷は Display 単位だと DrawString の位置がずれる)
            float k = 1;
            if (pd.PrintController.IsPreview)
                //Mono のプレビューは横向きでも縦の用紙に描くので、見える幅に収める
                r.Width = Math.Min(r.Width, (int)g.VisibleClipBounds.Right - r.X);
            else
            {
                k = 0.72f;
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(k, k);
            }
            clsDrawGraphic dg = new clsDrawGraphic();
            // Font sizes are divided by k so that after the 0.72 scale they still come out at the
            // intended size, e.g. 8/0.72 ≈ 11.1 scaled back to 8.
            using (Font title = new Font("ＭＳ ゴシック", 14 / k, FontStyle.Bold))
            using (Font font = new Font("ＭＳ ゴシック", 8 / k))
            {
                // Title and period fill the top 42 units; the graph starts 50 below the margin
                // top.
                dg.DrawAlignString(g, "トレンドグラフ", r.X, r.Y, 300, 24, title);
                dg.DrawAlignString(g, "期間：" + m_graph.StartDate.ToString("yyyy/MM/dd HH:mm") + " ～ " + m_graph.EndDate.ToString("yyyy/MM/dd HH:mm"), r.X, r.Y + 26, 400, 16, font);
                // The block needs view mode and all four slots; GraphDataRead resets Esignature to
                // empty, which hides it.
                if (isview && m_graph.Esignature.Length == 4)
                {
                    //署名欄 4列(作成・低・中・高) × 3行(名称・日付・名前)
                    const float W = 180, H = 15;
                    // The block is right-aligned to the margin, e.g. r.Right 1050 with width 720
                    // puts it at x 330.
                    float x = r.Right - 4 * W;
                    clsDrawGraphic.Chart cha = new clsDrawGraphic.Chart();
                    cha.maxwidth = 4 * W;
                    cha.width = new clsDrawGraphic.LineData[4];
                    cha.height = new clsDrawGraphic.LineData[5];
                    // width gets four entries (pos 0, then H) and height five (pos 0, then W),
                    // matching rows of height 15 and four columns of width 180.
                    for (int i = 0; i < cha.width.Length; i++)
                        cha.width[i] = new clsDrawGraphic.LineData { pos = i == 0 ? 0 : H, lineSize = 1, c = Color.Black, d = DashStyle.Solid };
                    for (int i = 0; i < cha.height.Length; i++)
                        cha.height[i] = new clsDrawGraphic.LineData { pos = i == 0 ? 0 : W, lineSize = 1, c = Color.Black, d = DashStyle.Solid };
                    dg.PrintChartCreate(g, x, r.Y, cha);
                    // Column headers: creation plus the three security level names.
                    string[] levels = { "作成", m_data.Security.LowLevel, m_data.Security.MiddleLevel, m_data.Security.HighLevel };
                    for (int i = 0; i < 4; i++)
                    {
                        // Fields 1 and 2 fill the second and third rows; an empty slot splits into
                        // one field and draws only its header.
                        string[] sign = m_graph.Esignature[i].Split(',');
                        dg.DrawAlignString(g, levels[i], x + i * W, r.Y, W, H, font, Brushes.Black, clsDrawGraphic.WidthAlign.Center);
                        if (sign.Length > 2)
                        {
                            dg.DrawAlignString(g, sign[1], x + i * W, r.Y + H, W, H, font, Brushes.Black, clsDrawGraphic.WidthAlign.Center);
                            dg.DrawAlignString(g, sign[2], x + i * W, r.Y + 2 * H, W, H, font, Brushes.Black, clsDrawGraphic.WidthAlign.Center);
                        }
                    }
                }
                // The graph takes the rest of the margin area below the 50-unit header.
                DrawGraph(g, new Rectangle(r.X, r.Y + 50, r.Width, r.Height - 50), font);
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// 軸の範囲と目盛間隔 {最小, 最大, 間隔}。測定種が「設定無し」なら null
        /// </summary>
        private double[] AxisRange(int axis)
        {
            // Axis 1 reads the *1 settings and axis 2 the *2 settings throughout.
            string unit = axis == 1 ? m_graph.Measurement1 : m_graph.Measurement2;
            if (unit == "設定無し")
                return null;
            //手動: ucGraphRange で上下限の差は表示桁の5の倍数
            if (axis == 1 ? !m_graph.AutoRange1 : !m_graph.AutoRange2)
            {
                double max = axis == 1 ? m_graph.Max1 : m_graph.Max2;
                double min = axis == 1 ? m_graph.Min1 : m_graph.Min2;
                // Manual range gives five equal steps, e.g. min 0 and max 50 give step 10.
                return new double[] { min, max, (max - min) / 5 };
            }
            //自動: 期間内の測定値と基準線が入る範囲
            List<double> values = new List<double>();
            // Auto range uses every loaded value whose unit matches this axis and is not a status
            // code; m_before values are not included.
            foreach (TransmitterData tr in m_graph.GetTransmitterData())
                foreach (CHData ch in tr.GetChs())
                    foreach (GraphData.LogValue v in ch.Graph.GetLogData())
                        if (v.Unit == unit && IsValue(v.LogData))
                            values.Add(v.LogData);
            // Enabled reference lines are added so they always fall inside the range.
            if (axis == 1 ? m_graph.IsStandardLineStart1 : m_graph.IsStandardLineStart2)
            {
                values.Add(axis == 1 ? m_graph.StandardLineStart1_1 : m_graph.StandardLineStart2_1);
                values.Add(axis == 1 ? m_graph.StandardLineStart1_2 : m_graph.StandardLineStart2_2);
            }
            // With no values the range starts as 0 to 5.
            double lo = values.Count > 0 ? values[0] : 0, hi = values.Count > 0 ? values[0] : 5;
            foreach (double d in values)
            {
                lo = Math.Min(lo, d);
                hi = Math.Max(hi, d);
            }
            // A flat series, e.g. all values 20, becomes 19 to 21 so the step is never zero.
            if (hi - lo < 1e-9)
            {
                lo -= 1;
                hi += 1;
            }
            //1・2・5×10^n の間隔で約5目盛
            double raw = (hi - lo) / 5;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            double step = (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
            return new double[] { Math.Floor(lo / step) * step, Math.Ceiling(hi / step) * step, step };
        }

        /// <summary>
        /// 軸の縮尺を選ぶ (1:左軸 SetScale1、2:右軸 SetScale2)
        /// </summary>
        private static void SelectScale(clsGraphic gr, float span, double[] range, int axis)
        {
            // Both scales span x 0 to span; ScaleSelect decides which one gr uses afterwards, so
            // each drawing pass calls this for its axis first.
            if (axis == 1)
                gr.SetScale1(0, span, (float)range[0], (float)range[1]);
            else
                gr.SetScale2(0, span, (float)range[0], (float)range[1]);
            gr.ScaleSelect = axis;
        }

        /// <summary>
        /// グラフ描画 (画面・印刷共通)。x は開始日時からの分、y は測定値
        /// </summary>
        private void DrawGraph(Graphics g, Rectangle area, Font font)
        {
            TransmitterData[] trs = m_graph.GetTransmitterData();
            // The period in minutes, e.g. one day gives 1440.
            float span = (float)(m_graph.EndDate - m_graph.StartDate).TotalMinutes;
            // Nothing is drawn without data, with an empty or reversed period, or when the area is
            // no larger than the margins.
            if (trs.Length == 0 || span <= 0 || area.Width <= LEFT + RIGHT || area.Height <= TOP + BOTTOM)
                return;
            double[][] ranges = { AxisRange(1), AxisRange(2) };
            // Grid lines follow axis 1 when it is set, otherwise axis 2.
            int gridaxis = ranges[0] != null ? 1 : 2;
            double[] grid = ranges[gridaxis - 1];
            clsDrawGraphic dg = new clsDrawGraphic();
            // Drawing is moved to the area origin and restored at the end, so the caller's
            // Graphics is left as it was.
            GraphicsState state = g.Save();
            g.TranslateTransform(area.X, area.Y);

            //凡例 (送信器毎の色)
            float lw = (area.Width - LEFT - RIGHT) / 6f;
            for (int i = 0; i < trs.Length && i < COLORS.Length; i++)
            {
                using (Pen pen = new Pen(COLORS[i], 2))
                    g.DrawLine(pen, LEFT + i * lw, 10, LEFT + i * lw + 20, 10);
                dg.DrawAlignString(g, trs[i].Name + "(" + trs[i].ID.ToString("X") + ")", LEFT + i * lw + 24, 2, lw - 24, 16, font);
            }

            // gr starts on the grid axis range with the same margins as the constants.
            clsGraphic gr = new clsGraphic(g, area.Width, area.Height, 0, span, (float)grid[0], (float)grid[1], LEFT, TOP, RIGHT, BOTTOM);
            StringFormat sfBottom = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            StringFormat sfTop = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
            using (Pen gridpen = new Pen(Color.LightGray, 1))
            {
                //時間軸: 目盛8本以内の間隔(分)
                int[] steps = { 1, 5, 10, 30, 60, 180, 360, 720, 1440, 2880, 10080, 20160, 43200, 86400 };
                // The smallest step giving at most eight intervals wins, e.g. span 1440 takes 180;
                // if none fits, the largest step is used.
                int tstep = steps[steps.Length - 1];
                foreach (int s in steps)
                {
                    if (span / s <= 8)
                    {
                        tstep = s;
                        break;
                    }
                }
                SelectScale(gr, span, grid, gridaxis);
                // The first tick is the first multiple of tstep minutes after midnight at or after
                // StartDate, e.g. start 09:10 with tstep 60 gives 10:00.
                DateTime t = m_graph.StartDate.Date.AddMinutes(Math.Ceiling((m_graph.StartDate - m_graph.StartDate.Date).TotalMinutes / tstep) * tstep);
                for (; t <= m_graph.EndDate; t = t.AddMinutes(tstep))
                {
                    float x = (float)(t - m_graph.StartDate).TotalMinutes;
                    gr.Line(x, (float)grid[0], x, (float)grid[1], gridpen);
                    // Steps under a day label date and time; longer steps label the date only.
                    gr.Drawtext(t.ToString(tstep < 1440 ? "MM/dd\nHH:mm" : "yyyy/MM/dd"), x, (float)grid[0], Color.Black, font, sfBottom, false);
                }
                //縦軸: 左は目盛を左側、右は右側に
                for (int axis = 1; axis <= 2; axis++)
                {
                    double[] rg = ranges[axis - 1];
                    if (rg == null)
                        continue;
                    SelectScale(gr, span, rg, axis);
                    // Decimals are the larger of the configured digits and what the step needs,
                    // e.g. step 0.05 needs 2; the 1e-9 keeps step 0.1 at 1.
                    int dec = Math.Max(axis == 1 ? m_graph.Decimal1 : m_graph.Decimal2, rg[2] >= 1 ? 0 : (int)Math.Ceiling(-Math.Log10(rg[2]) - 1e-9));
                    // The step/1000 tolerance keeps the top label when the floating-point sum
                    // lands just above the maximum.
                    for (int i = 0; rg[0] + i * rg[2] <= rg[1] + rg[2] / 1000; i++)
                    {
                        float y = (float)(rg[0] + i * rg[2]);
                        // Horizontal grid lines only for the grid axis.
                        if (axis == gridaxis)
                            gr.Line(0, y, span, y, gridpen);
                        gr.Drawtext(axis == 1 ? y.ToString("F" + dec) + " " : " " + y.ToString("F" + dec), axis == 1 ? 0 : span, y, Color.Black, font, axis == 1 ? sfLeft : sfRight, false);
                    }
                    // Axis 1 is labelled thick line and axis 2 thin line, matching the pen widths
                    // used for the values.
                    string unit = axis == 1 ? "[" + m_graph.Measurement1 + "] 太線" : "細線 [" + m_graph.Measurement2 + "]";
                    gr.Drawtext(unit, axis == 1 ? 0 : span, (float)rg[1], Color.Black, font, sfTop, false);
                }
            }

            //測定値 (グラフ枠内のみ)
            g.SetClip(new RectangleF(0, 0, area.Width - LEFT - RIGHT, area.Height - TOP - BOTTOM));
            // Values are clipped to the plot rectangle, so lines beyond a manual range are cut at
            // its edge.
            for (int axis = 1; axis <= 2; axis++)
            {
                double[] rg = ranges[axis - 1];
                if (rg == null)
                    continue;
                string unit = axis == 1 ? m_graph.Measurement1 : m_graph.Measurement2;
                SelectScale(gr, span, rg, axis);
                for (int i = 0; i < trs.Length && i < COLORS.Length; i++)
                {
                    CHData[] chs = trs[i].GetChs();
                    //左軸は太線、右軸は細線 (Lines は1区間ずつ描くので破線は使えない)
                    using (Pen pen = new Pen(COLORS[i], axis == 1 ? 2 : 1))
                    {
                        for (int k = 0; k < chs.Length; k++)
                        {
                            List<GraphData.LogValue> values = new List<GraphData.LogValue>();
                            // The earlier value has negative x, so the line enters from the left
                            // edge and is clipped there.
                            if (m_before[i][k] != null)
                                values.Add(m_before[i][k]);
                            values.AddRange(chs[k].Graph.GetLogData());
                            //状態コードや他の単位で線を切る
                            List<PointF> line = new List<PointF>();
                            foreach (GraphData.LogValue v in values)
                            {
                                // Another unit or a status code ends the current piece, e.g. 10,
                                // 32765, 12 draws the 10 and the 12 as separate pieces.
                                if (v.Unit == unit && IsValue(v.LogData))
                                {
                                    line.Add(new PointF((float)(v.LogDate - m_graph.StartDate).TotalMinutes, (float)v.LogData));
                                    continue;
                                }
                                gr.Lines(line.ToArray(), pen);
                                if (m_graph.IsPlot)
                                    gr.Plot(4, line.ToArray(), COLORS[i], 2);
                                line.Clear();
                            }
                            // The last piece is drawn after the loop.
                            gr.Lines(line.ToArray(), pen);
                            if (m_graph.IsPlot)
                                gr.Plot(4, line.ToArray(), COLORS[i], 2);
                        }
                    }
                }
            }

            //基準線と枠
            for (int axis = 1; axis <= 2; axis++)
            {
                // Reference lines need both an active axis and the enabled flag.
                if (ranges[axis - 1] == null || !(axis == 1 ? m_graph.IsStandardLineStart1 : m_graph.IsStandardLineStart2))
                    continue;
                SelectScale(gr, span, ranges[axis - 1], axis);
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    pen.DashStyle = DashStyle.DashDot;
                    float y1 = (float)(axis == 1 ? m_graph.StandardLineStart1_1 : m_graph.StandardLineStart2_1);
                    float y2 = (float)(axis == 1 ? m_graph.StandardLineStart1_2 : m_graph.StandardLineStart2_2);
                    gr.Line(0, y1, span, y1, pen);
                    gr.Line(0, y2, span, y2, pen);
                }
            }
            // Clipping is released first, so the frame drawn by Axis is not limited to the plot
            // rectangle.
            g.ResetClip();
            gr.Axis(0, span, 0, 0, Color.Black, 5);
            // Restores the transform saved at the start.
            g.Restore(state);
        }
        #endregion
    }
}
