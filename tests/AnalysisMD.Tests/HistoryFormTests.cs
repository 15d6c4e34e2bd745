/*
 * Drives the program's forms end to end, each test inside ProgramDomain.Run with a MenuWindow. A
 * test seeds SQL Server tables with MenuWindow.Sql, opens a form through its menu handler, fills
 * private controls found by reflection with F, starts handlers with Click and waits for the
 * outcome with menu.Until or menu.Answer. Handlers are posted with BeginInvoke so a modal dialog
 * they open never blocks the test thread, while reads and writes of controls go through menu.Ui.
 * Results are checked against database rows (Rows, MenuWindow.Count), files written under /tmp or
 * the user's folders, and pixel counts of a drawn graph.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    // The history, collection, graph, split/merge, transfer and backup jobs, each form opened by its menu.
    public class HistoryFormTests
    {
        /// <summary>
        /// Reaches the private fields and handler methods that the form classes declare.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Ten o'clock three days ago; being relative to today, the period filters of every test
        /// keep working on any day.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(-3).AddHours(10);

        /// <summary>
        /// Climbs from the runtime type through its base types until one declares the field,
        /// because GetField with these flags does not return private fields of base types; if no
        /// type declares it, t becomes null and the lookup throws.
        /// </summary>
        static T F<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, Any) == null) t = t.BaseType;
            return (T)t.GetField(name, Any).GetValue(o);
        }

        // A handler of a form as a click runs it; posted, since it may open a modal dialog.
        static void Click(Form f, string handler)
        {
            // The handler gets the form as sender and empty event args; BeginInvoke returns at
            // once, so the caller has to poll for whatever the handler does.
            f.BeginInvoke((MethodInvoker)(() => f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { f, EventArgs.Empty })));
        }

        // The platform's file, folder or print dialog: the path typed as the file name, then its accept button.
        static void Accept(MenuWindow menu, string path = null)
        {
            Assert.True(menu.Until(() =>
            {
                // Only a visible form with an accept button whose type comes from the
                // System.Windows.Forms assembly itself qualifies, so the program's own forms are
                // never accepted here.
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null && f.GetType().Assembly == typeof(Form).Assembly);
                if (d == null) return false;
                // The file name box is the ComboBox of exactly that type in DropDown style; First
                // throws when there is none, so a path is given only for dialogs that have that
                // box.
                if (path != null) All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                d.AcceptButton.PerformClick();
                return true;
            }), "no dialog to accept");
        }

        /// <summary>
        /// Depth first, each control before its children, down to every nested level.
        /// </summary>
        static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        /// <summary>
        /// The dates go to the pickers and the hours and minutes to the combo texts as two digits,
        /// so 10:05 becomes "10" and "05"; seconds are dropped.
        /// </summary>
        static void Period(uc.ucPeriod p, DateTime start, DateTime end)
        {
            p.dtStart.Value = start.Date; p.ucStartTime.cmbHour.Text = start.ToString("HH"); p.ucStartTime.cmbMin.Text = start.ToString("mm");
            p.dtEnd.Value = end.Date; p.ucEndTime.cmbHour.Text = end.ToString("HH"); p.ucEndTime.cmbMin.Text = end.ToString("mm");
        }

        /// <summary>
        /// Each cell's formatted value as a string, in row order.
        /// </summary>
        static string[] Column(DataGridView g, string col) { return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].FormattedValue)).ToArray(); }

        // ten minutes of records of a transmitter from Day (the stand-in's history never reaches that far back)
        static void Records(int id, DateTime from)
        {
            // One row a minute for ten minutes at a 60 s interval: CH1 runs 20 to 29 and CH2 50 to
            // 59, so i = 3 gives from + 3 min, 23 and 53.
            for (int i = 0; i < 10; i++)
                MenuWindow.Sql("INSERT INTO 収録データ (日付, 送信器ID, CH1, 単位1, CH2, 単位2, 収録間隔, 警報) VALUES (@p0, @p1, @p2, '℃', @p3, '%RH', 60, 0)",
                    from.AddMinutes(i), id, 20f + i, 50f + i);
        }

        /// <summary>
        /// Every record of the ID as "date,CH1,CH2;" in date order, using the reader values'
        /// default string forms; comparisons with it have to format their values the same way, as
        /// the CSV and data list checks do.
        /// </summary>
        static string Rows(int id)
        {
            using (LogDataDb db = new LogDataDb())
            using (var cn = new System.Data.SqlClient.SqlConnection(db.ConnectionSQLServer()))
            {
                cn.Open();
                var cm = new System.Data.SqlClient.SqlCommand("SELECT 日付, CH1, CH2 FROM 収録データ WHERE 送信器ID = @p0 ORDER BY 日付", cn);
                cm.Parameters.AddWithValue("@p0", id);
                var sb = new StringBuilder();
                using (var r = cm.ExecuteReader()) while (r.Read()) sb.Append(r[0]).Append(',').Append(r[1]).Append(',').Append(r[2]).Append(';');
                return sb.ToString();
            }
        }

        // 収録データ収集 of 210001's records of the last minutes on its form (opened or brought up by the menu), until
        // the collection ends; gives the start time chosen
        static DateTime Collect(MenuWindow menu, int minutes)
        {
            DateTime start = DateTime.Now.AddMinutes(-minutes);
            // Truncates to the whole minute: 14:37:42 with 20 minutes back becomes 14:17.
            start = start.Date.AddHours(start.Hour).AddMinutes(start.Minute);
            menu.Click("収録データ収集ToolStripMenuItem_Click");
            frmDataRead read = menu.Open<frmDataRead>();
            menu.Ui(() =>
            {
                DataGridView g = F<DataGridView>(read, "dgvDataRead");
                // IDs are listed in hex, so 0x210001 is found as "210001"; a missing row gives
                // index -1 and Rows throws.
                g.Rows[Array.IndexOf(Column(g, "colID"), "210001")].Cells["colSelect"].Value = true;
                F<RadioButton>(read, "rdoDate").Checked = true;
                F<DateTimePicker>(read, "dtStart").Value = start.Date;
                F<uc.ucTime>(read, "ucStartTime").cmbHour.Text = start.ToString("HH");
                F<uc.ucTime>(read, "ucStartTime").cmbMin.Text = start.ToString("mm");
                return 0;
            });
            Click(read, "btnStart_Click");
            // The status log must both contain the saving line and end with the completion line
            // before the collection counts as ended.
            Assert.True(menu.Until(() => F<TextBox>(read, "txtStatus").Text.Contains("保存中\r\n") && F<TextBox>(read, "txtStatus").Text.EndsWith(" 収集完了\r\n"), 180), "the collection did not end");
            return start;
        }

        [Fact]
        public void AlarmHistoryListsRowsAndSearchNarrowsThemByName() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Two alarm rows of 210001 and one of 220004 named 試験室B, one hour apart from Day.
                foreach (var r in new[] { new object[] { Day, 0x210001, "試験室A" }, new object[] { Day.AddHours(1), 0x210001, "試験室A" }, new object[] { Day.AddHours(2), 0x220004, "試験室B" } })
                    MenuWindow.Sql("INSERT INTO 警報履歴 VALUES (@p0, @p1, @p2, '上限警報', 0, 0, 1, 30.5, '℃', 0, 50, '%RH')", r);
                menu.Click("警報履歴ToolStripMenuItem_Click");
                frmArarmSummary list = menu.Open<frmArarmSummary>();
                DataGridView grid = F<DataGridView>(list, "dgvArarm");
                // Rows named otherwise may also be listed; exactly three must start with 試験室.
                Assert.True(menu.Until(() => Column(grid, "col送信器名").Count(n => n.StartsWith("試験室")) == 3));
                Assert.Contains("210001", menu.Ui(() => Column(grid, "col送信器ID")));

                Click(list, "btnSearch_Click");
                frmArarmSearch search = menu.Open<frmArarmSearch>();
                menu.Ui(() =>
                {
                    F<CheckBox>(search, "chkTransmitter").Checked = true;
                    // Only the transmitter filter is on and the period filter is off, so the
                    // single 試験室B row must remain.
                    F<ComboBox>(search, "cmbTransmitter").SelectedItem = "試験室B";
                    F<CheckBox>(search, "chkPeriod").Checked = false;
                    return 0;
                });
                Click(search, "btnSearch_Click");
                // The search form hides itself once it has applied the search.
                Assert.True(menu.Until(() => !search.Visible && Column(grid, "col送信器名").SequenceEqual(new[] { "試験室B" })));
            }
        });

        [Fact]
        public void OperationHistoryListsRowsAndSearchNarrowsThemByPeriod() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Two operation rows, one at Day and one a day later.
                for (int i = 0; i < 2; i++)
                    MenuWindow.Sql("INSERT INTO 操作履歴 (日時, ユーザーID, フルネーム, 分類, 操作内容, コメント, 詳細情報) VALUES (@p0, 'tester', '試験者', '試験', @p1, '', '')",
                        Day.AddDays(i), "試験操作" + i);
                menu.Click("操作履歴ToolStripMenuItem_Click");
                frmOpSummary list = menu.Open<frmOpSummary>();
                DataGridView grid = F<DataGridView>(list, "dgvOp");
                // The column is found by its data property, since only that is known.
                string col = menu.Ui(() => grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "操作内容").Name);
                // Besides the two seeded rows, the start-up row written by the program itself must
                // be listed.
                Assert.True(menu.Until(() => Column(grid, col).Contains("試験操作0") && Column(grid, col).Contains("試験操作1") && Column(grid, col).Contains("アプリケーションの起動")));

                Click(list, "btnSearch_Click");
                frmOpSearch search = menu.Open<frmOpSearch>();
                // The period spans Day from 00:00 to 23:59, so the row of the day after and
                // today's start-up row both fall outside.
                menu.Ui(() => { Period(F<uc.ucPeriod>(search, "ucPeriod1"), Day.Date, Day.Date.AddMinutes(23 * 60 + 59)); return 0; });
                Click(search, "btnSearch_Click");
                Assert.True(menu.Until(() => !search.Visible && Column(grid, col).SequenceEqual(new[] { "試験操作0" })));
            }
        });

        [Fact]
        public void ManualCollectionStoresTheReceiverRecordsAndCsvExportWritesThem() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                DateTime start = Collect(menu, 20);
                // the stand-in's values: base + amp sin(2π t / period + (id % 97) / 15), to one decimal
                var rows = new List<DateTime>();
                using (LogDataDb db = new LogDataDb())
                using (var cn = new System.Data.SqlClient.SqlConnection(db.ConnectionSQLServer()))
                {
                    cn.Open();
                    var cm = new System.Data.SqlClient.SqlCommand("SELECT 日付, CH1 FROM 収録データ WHERE 送信器ID = @p0 AND 日付 >= @p1", cn);
                    cm.Parameters.AddWithValue("@p0", 0x210001); cm.Parameters.AddWithValue("@p1", start);
                    using (var r = cm.ExecuteReader())
                        while (r.Read())
                        {
                            rows.Add(r.GetDateTime(0));
                            double t = new DateTimeOffset(r.GetDateTime(0)).ToUnixTimeSeconds();
                            // The stored date is treated as local time when turned into Unix
                            // seconds; the value is compared to three decimals after rounding to
                            // one.
                            Assert.Equal(Math.Round(22.0 + 3.0 * Math.Sin(2 * Math.PI * t / 1800 + (0x210001 % 97) / 15.0), 1), Convert.ToDouble(r[1]), 3);
                        }
                }
                // Twenty minutes of one-minute records, with slack at both ends for the truncated
                // start and the minutes the collection itself takes.
                Assert.InRange(rows.Count, 19, 22);
                // The collection has to log its completion exactly once.
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "収録データ収集完了"));

                menu.Click("CSVコピー出力ToolStripMenuItem_Click");
                frmCsvExport csv = menu.Open<frmCsvExport>();
                menu.Ui(() =>
                {
                    DataGridView g = F<DataGridView>(csv, "dgvTransmitterItiran");
                    // The first cell of a row is its check box.
                    g.Rows[Array.IndexOf(Column(g, "col送信器ID"), "210001")].Cells[0].Value = true;
                    // The end lies two minutes ahead so that records stored during the collection
                    // are inside the period.
                    Period(F<uc.ucPeriod>(csv, "ucPeriod"), start, DateTime.Now.AddMinutes(2));
                    return 0;
                });
                // The ticks keep each run's file name unique.
                string file = "/tmp/t9-" + DateTime.Now.Ticks + ".csv";
                Click(csv, "btnExport_Click");
                Accept(menu, file);
                Assert.NotNull(menu.Answer("OK", 60));
                DateTime d;
                // Only lines whose first field parses as a date are counted, which leaves header
                // lines out; there must be one per database row.
                Assert.Equal(rows.Count, File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS")).Count(l => DateTime.TryParse(l.Split(',')[0], out d)));
            }
        });

        // The trend graph of two transmitters' ten minutes from Day, through the setting form, once it holds their data.
        static frmGraph Graph(MenuWindow menu)
        {
            Records(0x210001, Day);
            Records(0x220004, Day);
            MenuWindow.Sql("UPDATE 収録データ SET CH1 = CH1 + 5 WHERE 送信器ID = @p0", 0x220004); // else blue covers red
            // the counts and units a collection keeps beside its records
            MenuWindow.Sql("UPDATE 送信器設定 SET 収録データ数 = 10, 単位1 = '℃', 単位2 = '%RH' WHERE 送信器ID IN (@p0, @p1)", 0x210001, 0x220004);
            menu.Click("トレンドグラフToolStripMenuItem_Click");
            frmGraphSetting setting = menu.Open<frmGraphSetting>(20);
            Assert.NotNull(setting);
            // Mono shows the form before its Load ends (the row DoEvents would run our input mid-Load)
            Assert.True(menu.Until(() => menu.Ui(() => F<ComboBox>(setting, "cmbMeasurement1").Text) == "℃"));
            menu.Ui(() =>
            {
                F<CheckBox>(setting, "chkGroup1").Checked = true; // the group filter starts off and hides every row
                DataGridView g = F<DataGridView>(setting, "dgvGraph");
                foreach (DataGridViewRow r in g.Rows)
                    r.Cells[0].Value = r.Cells[2].Value.ToString() == "210001" || r.Cells[2].Value.ToString() == "220004";
                // Day to Day + 10 minutes covers all ten seeded minutes, 10:00 to 10:09.
                Period(F<uc.ucPeriod>(setting, "ucPeriod"), Day, Day.AddMinutes(10));
                return 0;
            });
            // OK as a click: the focus moves to the button first
            Button ok = F<Button>(setting, "btnOk");
            ok.BeginInvoke((MethodInvoker)(() => { ok.Focus(); ok.PerformClick(); }));
            frmGraph graph = menu.Open<frmGraph>();
            GraphData data = F<GraphData>(graph, "m_graph");
            // The graph form loads its data after opening, so the test waits until both
            // transmitters are present.
            Assert.True(menu.Until(() => data.GetTransmitterData().Length == 2));
            return graph;
        }

        // 収録データ自動収集 once a day at a time of PC設定: that time on the receiver's clock brings the records of every
        // transmitter between the start and end rows of 操作履歴. The clock goes to 10 minutes after the start of the
        // stand-in's history (6 hours before it started), so that each one has the 10 minutes of records up to then (and
        // the minute or two the collection lasts).
        [Fact]
        public void AutomaticCollectionAtItsTimeStoresTheRecordsOfEveryTransmitter() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Six hours ago plus ten minutes, truncated to the whole minute.
                DateTime at = DateTime.Now.AddHours(-6).AddMinutes(10);
                at = at.Date.AddHours(at.Hour).AddMinutes(at.Minute);
                var setting = SettingFormTests.Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                menu.Ui(() =>
                {
                    // One collection a day, at the time set below.
                    F<ComboBox>(setting, "cmbLogCycle").SelectedItem = "1日";
                    F<uc.ucTime>(setting, "ucLogTime").cmbHour.Text = at.ToString("HH");
                    // An assignment is an expression, so its value serves as the lambda's result
                    // for menu.Ui.
                    return F<uc.ucTime>(setting, "ucLogTime").cmbMin.Text = at.ToString("mm");
                });
                Click(setting, "btnOk_Click");
                Assert.True(menu.Until(() => setting.IsDisposed || !setting.Visible));

                // A separate ComMD on the link of the menu's receiver, used only to set the
                // receiver's clock.
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                // Setting the clock to the chosen time is what starts the automatic collection.
                Assert.True(com.ClockWrite(new ReceiverData { Clock = at }));
                Assert.True(menu.Until(() => MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "収録データ自動収集終了") == 1, 120), "the collection did not end");
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "収録データ自動収集開始"));
                // For a 60 s interval 9 to 13 records are accepted (540/60 to 720/60 + 1); for 300
                // s, by integer division, 1 to 3.
                foreach (int[] t in new[] { new[] { 0x210001, 60 }, new[] { 0x210002, 60 }, new[] { 0x210003, 300 }, new[] { 0x220004, 60 } })
                    Assert.InRange(MenuWindow.Count("SELECT COUNT(*) FROM 収録データ WHERE 送信器ID = @p0", t[0]), 540 / t[1], 720 / t[1] + 1);
            }
        });

        // CSV自動保存 at a time of PC設定 into a chosen folder: that time on the receiver's clock brings the file of the day
        // before there, with the records the database holds for it (and none of the days before).
        [Fact]
        public void DailyCsvAtItsTimeHoldsTheDayBeforeAsTheDatabase() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Two hours ahead, truncated to the minute.
                DateTime at = DateTime.Now.AddHours(2);
                at = at.Date.AddHours(at.Hour).AddMinutes(at.Minute);
                Records(0x210001, at.Date.AddDays(-1).AddHours(10));
                // 220004's records lie two days back, outside the day the file holds, so its
                // columns have to stay empty.
                Records(0x220004, at.Date.AddDays(-2).AddHours(10));
                // The ticks give each run a new, empty folder, so exactly one file appears in it.
                string folder = "/tmp/t38-" + DateTime.Now.Ticks;
                Directory.CreateDirectory(folder);
                var setting = SettingFormTests.Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                menu.Ui(() =>
                {
                    F<CheckBox>(setting, "chkCSVAuto").Checked = true;
                    F<TextBox>(setting, "txtCsvPath").Text = folder;
                    F<uc.ucTime>(setting, "ucCSVTime").cmbHour.Text = at.ToString("HH");
                    return F<uc.ucTime>(setting, "ucCSVTime").cmbMin.Text = at.ToString("mm");
                });
                Click(setting, "btnOk_Click");
                Assert.True(menu.Until(() => setting.IsDisposed || !setting.Visible));

                // once the watch has seen a time outside the CSV's minute: it writes on coming into it
                Assert.True(menu.Until(() => menu.Field<bool>("m_isonecsv")));
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                Assert.True(com.ClockWrite(new ReceiverData { Clock = at }));
                string[] lines = null;
                // Three header lines and ten record lines; the ID line is the second.
                Assert.True(menu.Until(() => Directory.GetFiles(folder).Length == 1 && (lines = File.ReadAllLines(Directory.GetFiles(folder)[0], Encoding.GetEncoding("Shift_JIS"))).Length == 13, 60));
                // three columns (date, CH1, CH2) a transmitter, in the order of the ID line
                int col = Array.IndexOf(lines[1].Split(','), "210001") - 1;
                Assert.Equal(Rows(0x210001), string.Concat(lines.Skip(3).Select(l => string.Join(",", l.Split(',').Skip(col).Take(3)) + ";")));
                col = Array.IndexOf(lines[1].Split(','), "220004") - 1;
                // Every record line has three empty fields for 220004.
                Assert.All(lines.Skip(3), l => Assert.Equal(",,", string.Join(",", l.Split(',').Skip(col).Take(3))));
            }
        });

        // 収録データテキスト shows the records of a collection, opened while the collection's form is open and before it.
        [Fact]
        public void RecordedDataTextShowsTheCollectedRecords() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Opened first so that the first pass opens the text form while the collection
                // form is open, and the second, after both are closed, before it.
                menu.Click("収録データ収集ToolStripMenuItem_Click");
                Assert.NotNull(menu.Open<frmDataRead>());
                for (int i = 0; i < 2; i++)
                {
                    menu.Click("収録データテキストToolStripMenuItem_Click");
                    frmLogDataText text = menu.Open<frmLogDataText>();
                    DateTime start = Collect(menu, 3);
                    // The ID line, then the line of the start minute at :00 with both channel
                    // values and units; the TextBox holds CRLF lines, so with Multiline the \r
                    // before $ must be matched.
                    string pattern = "^ID:210001 (.|\n)*^" + start.ToString("yyyy/MM/dd HH:mm") + @":00 +\d+\.\d℃ +\d+\.\d%RH\r$";
                    // On failure the message carries the text the form showed.
                    Assert.True(menu.Until(() => Regex.IsMatch(F<TextBox>(text, "txtLog").Text, pattern, RegexOptions.Multiline)), menu.Ui(() => F<TextBox>(text, "txtLog").Text));
                    menu.Ui(() => { text.Close(); Application.OpenForms.OfType<frmDataRead>().First().Close(); return 0; });
                }
            }
        });

        // A collection whose buffer answers with another transmitter's ID leaves the Modbus trace beside the settings.
        [Fact]
        public void IdMismatchInACollectionLeavesTheModbusTrace() => ProgramDomain.Run(() =>
        {
            // Set only while the MenuWindow is built, so whatever it starts then sees it and
            // nothing started later does.
            Environment.SetEnvironmentVariable("RECEIVER_BUFFER_ID", "210002");
            try
            {
                using (var menu = new MenuWindow())
                {
                    Environment.SetEnvironmentVariable("RECEIVER_BUFFER_ID", null);
                    Collect(menu, 3);
                    // The settings path with its backslashes turned into slashes for this
                    // platform.
                    string trace = new PCData().DEFAULT_SETTINGPATH.Replace('\\', '/') + "ID不一致modbus_210001.txt";
                    Assert.True(File.Exists(trace));
                    Assert.Contains("収集データID不一致：210002", File.ReadAllText(trace));
                }
            }
            finally
            {
                // Cleared again in case the MenuWindow constructor threw before the first
                // clearing.
                Environment.SetEnvironmentVariable("RECEIVER_BUFFER_ID", null);
            }
        });

        [Fact]
        public void TrendGraphDrawsTwoTransmittersListsTheirDataAndOpensThePreview() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                frmGraph graph = Graph(menu);
                GraphData data = F<GraphData>(graph, "m_graph");
                // The first channel of each transmitter holds all ten seeded points.
                Assert.All(data.GetTransmitterData(), t => Assert.Equal(10, t.GetChs()[0].Graph.GetLogData().Length));
                // the lines of the first two transmitters in their colours
                int[] points = menu.Ui(() =>
                {
                    // Drawn off screen into an 800 by 500 bitmap through the private DrawGraph, on
                    // the UI thread.
                    using (var bmp = new Bitmap(800, 500))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        graph.GetType().GetMethod("DrawGraph", Any).Invoke(graph, new object[] { g, new Rectangle(0, 0, 800, 500), graph.Font });
                        // Pixels are compared by exact ARGB, so blended edge pixels never count as
                        // red or blue.
                        var px = Enumerable.Range(0, 800 * 500).Select(i => bmp.GetPixel(i % 800, i / 800).ToArgb()).ToList();
                        return new[] { px.Count(c => c == Color.Red.ToArgb()), px.Count(c => c == Color.Blue.ToArgb()) };
                    }
                });
                Assert.All(points, n => Assert.True(n > 50));

                // グラフデータ一覧: per transmitter, date, CH1 and CH2 (with their units) of the database's rows
                Click(graph, "btnDataList_Click");
                frmGraphDataDisplay list = menu.Open<frmGraphDataDisplay>();
                DataGridView rows = F<DataGridView>(list, "dgvGraphData");
                // Three columns for each of the two transmitters and one row per seeded minute.
                Assert.True(menu.Until(() => rows.Columns.Count == 6 && rows.Rows.Count == 10));
                for (int j = 0; j < 2; j++)
                    Assert.Equal(Rows(data.GetTransmitterData()[j].ID), menu.Ui(() => string.Concat(rows.Rows.Cast<DataGridViewRow>().Select(r =>
                        DateTime.Parse((string)r.Cells[j * 3].Value) + "," + ((string)r.Cells[j * 3 + 1].Value).TrimEnd('℃') + "," + ((string)r.Cells[j * 3 + 2].Value).TrimEnd('%', 'R', 'H') + ";"))));

                // the preview printed on the default printer: cups-pdf (scripts/services.sh) writes it to ~/PDF
                Click(graph, "btnPreview_Click");
                frmGraphPreview preview = menu.Open<frmGraphPreview>();
                // The files already present are kept so that only a PDF printed by this test
                // counts.
                string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                Directory.CreateDirectory(pdf);
                string[] old = Directory.GetFiles(pdf);
                Click(preview, "toolbtnPrint_Click");
                // The print dialog is accepted as it stands, without a path.
                Accept(menu);
                Assert.True(menu.Until(() => Directory.GetFiles(pdf).Except(old).Any(), 60));
            }
        });

        // データ転送: the records shown are stored under another transmitter of the same kind that has none in the
        // period; the same ID and another device type are refused.
        [Fact]
        public void DataTransferStoresTheRecordsUnderAnotherTransmitterOfTheSameKind() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                Records(0x210001, Day);
                // a gap marker for two intervals, transferred as a row of the bad-reception code at each
                MenuWindow.Sql("UPDATE 収録データ SET CH1 = 65536, CH2 = 65536 WHERE 送信器ID = @p0 AND 日付 = @p1", 0x210001, Day.AddMinutes(2));
                // Deleting minute 3 leaves the second interval the marker covers with no row of
                // its own.
                MenuWindow.Sql("DELETE FROM 収録データ WHERE 送信器ID = @p0 AND 日付 = @p1", 0x210001, Day.AddMinutes(3));
                // the interval a collection keeps beside its records
                menu.Field<GlobalData>("m_data").PC.TbTrn.Rows.Cast<ds.dsLogData.送信器設定Row>().First(r => r.送信器ID == 0x210001).収録間隔 = 60;
                menu.Click("データ転送ToolStripMenuItem_Click");
                frmDataTransfer transfer = menu.Open<frmDataTransfer>();
                menu.Ui(() =>
                {
                    F<ComboBox>(transfer, "cmbTransferID1").SelectedItem = "210001";
                    F<DateTimePicker>(transfer, "dtStart").Value = Day.Date;
                    F<uc.ucTime>(transfer, "ucStartTime").cmbHour.Text = Day.ToString("HH");
                    // The period runs 10:00 to 10:10 on Day.
                    F<uc.ucTime>(transfer, "ucStartTime").cmbMin.Text = "00";
                    F<DateTimePicker>(transfer, "dtEnd").Value = Day.Date;
                    F<uc.ucTime>(transfer, "ucEndTime").cmbHour.Text = Day.ToString("HH");
                    return F<uc.ucTime>(transfer, "ucEndTime").cmbMin.Text = "10";
                });
                Click(transfer, "btnTransferPrint_Click");
                DataGridView grid = F<DataGridView>(transfer, "dgvLogData");
                // The grid has to list all ten minutes, 10:03 included although its row was
                // deleted.
                Assert.True(menu.Until(() => F<Button>(transfer, "btnTransfer").Enabled
                    && Column(grid, "col日付").SequenceEqual(Enumerable.Range(0, 10).Select(i => Day.AddMinutes(i).ToString("yyyy/MM/dd HH:mm:ss")))));

                // The order matters: the same ID and 220004's other device type are refused with
                // no write, and only 210002 receives the records.
                foreach (var to in new[] { new[] { "210001", "転送元と同じIDを選択できません。" }, new[] { "220004", "機器種別が一致していません。" }, new[] { "210002", "収録データを転送しました。" } })
                {
                    menu.Ui(() => F<ComboBox>(transfer, "cmbTransferID2").SelectedItem = to[0]);
                    Click(transfer, "btnTransfer_Click");
                    Assert.Contains(to[1], menu.Answer("OK", 60));
                }
                // 210001's rows with the marker turned into 32771 in both channels and an added
                // 32771 row at minute 3 must be exactly 210002's rows.
                Assert.Equal(Rows(0x210001).Replace(",65536,65536;", ",32771,32771;" + Day.AddMinutes(3) + ",32771,32771;"), Rows(0x210002));
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "データ転送完了"));
                menu.Ui(() => { transfer.Close(); return 0; });
            }
        });

        [Fact]
        public void ElectronicRecordIsWrittenEncryptedAndSignedAtEachLevel() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                frmGraph graph = Graph(menu);
                GraphData data = F<GraphData>(graph, "m_graph");
                Click(graph, "btnESign_Click");
                frmGraphPreview preview = menu.Open<frmGraphPreview>();
                Assert.NotNull(preview);
                // the record folder as this platform maps GlobalData.FILEDIRECTRY (MONO_IOMAP=all, scripts/services.sh)
                string folder = GlobalData.FILEDIRECTRY.Replace('\\', '/');
                string record = Path.Combine(folder, data.FileName);
                Assert.True(File.Exists(record));
                // The temporary CSV is gone once the record has been written.
                Assert.False(File.Exists(Path.Combine(folder, "temp.csv")));
                // One creation row whose detail ends with the record's file name.
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = '電子記録作成' AND 詳細情報 LIKE @p0", "%" + data.FileName));

                // 署名 at the three levels, each confirmed and its comment dialog accepted
                foreach (string level in new[] { "検印", "検認", "承認" })
                {
                    Assert.Equal(level, menu.Ui(() => F<GroupBox>(preview, "gpLevel").Text));
                    Click(preview, "btnESingnature_Click");
                    Assert.NotNull(menu.Answer("Yes"));
                    frmCommentForm comment = menu.Open<frmCommentForm>();
                    // The comment dialog is accepted with whatever it holds.
                    menu.Ui(() => { comment.AcceptButton.PerformClick(); return 0; });
                    Assert.Equal("署名を追加しました", menu.Answer("OK"));
                }
                // After the third level the level box is hidden.
                Assert.False(menu.Ui(() => F<GroupBox>(preview, "gpLevel").Visible));
                Assert.False(File.Exists(Path.Combine(folder, "temp.csv")));
                Assert.Equal(3, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = '電子記録に署名追加' AND 詳細情報 LIKE @p0", "%" + data.FileName + "%"));
                string plain = Path.GetTempFileName();
                // Decrypted into a temporary file that is deleted once its lines are read.
                new clsCommonKey().DecryptFile(record, plain, "ENCRYPTION_KEY_PLACEHOLDER");
                string[] lines = File.ReadAllLines(plain, Encoding.GetEncoding("Shift_JIS"));
                File.Delete(plain);
                // Each section header ends with ", 日付, 名前, コメント"; their first fields must be the
                // creation and the three levels in this order.
                Assert.Equal(new[] { "作成", "レベル低", "レベル中", "レベル高" }, lines.Where(l => l.EndsWith(", 日付, 名前, コメント")).Select(l => l.Split(',')[0]));
                // Forty lines start with one of the two IDs.
                Assert.Equal(40, lines.Count(l => l.StartsWith("210001,") || l.StartsWith("220004,")));
            }
        });

        [Fact]
        public void SplitFileMergedIntoAnEmptyDatabaseGivesTheSameRows() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                Records(0x210001, Day);
                // The rows as seeded, compared with those the merge brings back.
                string rows = Rows(0x210001);
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                Directory.CreateDirectory(desktop);
                // The .md8 files already there, so the split's new file can be told apart.
                string[] old = Directory.GetFiles(desktop, "*.md8");

                menu.Click("収録データファイルの分割ToolStripMenuItem_Click");
                frmExport split = menu.Open<frmExport>();
                menu.Ui(() =>
                {
                    DataGridView g = F<DataGridView>(split, "dgvTransmitterItiran");
                    g.Rows[Array.IndexOf(Column(g, "col送信器ID"), "210001")].Cells[0].Value = true;
                    // With delete chosen, every record before the day after Day leaves the
                    // database for the file.
                    F<DateTimePicker>(split, "dtStart").Value = Day.Date.AddDays(1);
                    F<RadioButton>(split, "rdoDelete").Checked = true;
                    return 0;
                });
                Click(split, "btnExport_Click");
                Accept(menu);
                string file = null;
                // Waits for the new file and for the form and its close button to be enabled
                // again.
                Assert.True(menu.Until(() => (file = Directory.GetFiles(desktop, "*.md8").Except(old).FirstOrDefault()) != null && split.Enabled && F<Button>(split, "btnClose").Enabled, 60));
                // what the split left to the finalizers runs now, and the program goes on
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.True(menu.Until(() => split.Visible && menu.Form.Visible));
                Assert.Equal(0, MenuWindow.Count("SELECT COUNT(*) FROM 収録データ WHERE 送信器ID = @p0 AND 日付 < @p1", 0x210001, Day.Date.AddDays(1)));
                menu.Ui(() => { split.Close(); return 0; });

                // Empties the table so the merge goes into an empty database.
                MenuWindow.Sql("DELETE FROM 収録データ");
                menu.Click("収録データファイルの結合IToolStripMenuItem_Click");
                frmImport merge = menu.Open<frmImport>();
                menu.Ui(() => { F<TextBox>(merge, "txtFile").Text = file; return 0; });
                Click(merge, "btnImport_Click");
                // Waits until the close button is enabled and 210001 has rows again.
                Assert.True(menu.Until(() => F<Button>(merge, "btnClose").Enabled && Rows(0x210001) != string.Empty, 60));
                File.Delete(file);
                // The merge must give back exactly the rows the split took.
                Assert.Equal(rows, Rows(0x210001));
                menu.Ui(() => { merge.Close(); return 0; });
            }
        });

        [Fact]
        public void SystemBackupRestoredAtStartGivesTheDatabaseBack()
        {
            // The first run makes the backup and exits; the second starts a new program with the
            // backup file to restore.
            ProgramDomain.Run(() =>
            {
                using (var menu = new MenuWindow())
                {
                    Records(0x210001, Day);
                    menu.Click("システムバックアップToolStripMenuItem_Click");
                    // The confirmation has to be answered before the backup form opens.
                    Assert.NotNull(menu.Answer("Yes"));
                    frmDBBackUp backup = menu.Open<frmDBBackUp>();
                    menu.Ui(() => { F<TextBox>(backup, "txtPath").Text = "/tmp/t9-backup.mdbak"; return 0; });
                    Click(backup, "btnBackup_Click");
                    Assert.Contains("完了", menu.Answer("OK", 60));
                    menu.Ui(() => { backup.Close(); return 0; });
                    menu.Exit();
                }
            });
            ProgramDomain.Run(() =>
            {
                using (var menu = new MenuWindow(true, "/tmp/t9-backup.mdbak"))
                {
                    // The restored database must hold the ten seeded records again.
                    Assert.Equal(10, MenuWindow.Count("SELECT COUNT(*) FROM 収録データ WHERE 送信器ID = @p0 AND 日付 < @p1", 0x210001, Day.Date.AddDays(1)));
                    menu.Exit();
                }
            });
        }
    }
}
