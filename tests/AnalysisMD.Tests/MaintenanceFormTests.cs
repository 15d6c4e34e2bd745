/*
 * Drives the program's debug-menu maintenance forms end to end, each test starting the program
 * through MenuWindow inside ProgramDomain.Run and clicking menu handlers by their method names.
 * The forms' private controls are found by reflection with F, and Text, Do and Press read or use
 * them through MenuWindow.Ui so the work runs on the UI thread. Most checks poll with Until,
 * because the program finishes its work asynchronously. Choose fills in Mono's file dialog. The
 * save-and-restore test reruns itself in a child dotnet test process, because the restore ends its
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    // The デバッグ menu's maintenance forms and items, on the stand-ins.
    public class MaintenanceFormTests
    {
        /// <summary>
        /// Walks from the runtime type up through the base types, because GetField on a derived
        /// type does not return private fields its base declares. The loop has no end test, so a
        /// name no type declares runs t to null and throws NullReferenceException.
        /// </summary>
        static object F(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) is FieldInfo f) return f.GetValue(o);
        }
        static string Text(MenuWindow menu, Form f, string control) { return menu.Ui(() => ((Control)F(f, control)).Text); }
        /// <summary>
        /// Ui takes a Func, so the action is wrapped to return 0; the call waits until the action
        /// has run.
        /// </summary>
        static void Do(MenuWindow menu, Action a) { menu.Ui(() => { a(); return 0; }); }
        /// <summary>
        /// The click runs synchronously on the UI thread, so a button that opens a modal dialog
        /// would block here; such buttons are clicked with BeginInvoke instead.
        /// </summary>
        static void Press(MenuWindow menu, Form f, string button) { Do(menu, ((Button)F(f, button)).PerformClick); }

        // The open file dialog (Mono's own form): the path typed in, then Open/Save.
        static void Choose(MenuWindow menu, string path)
        {
            Form dialog = null;
            // The assignment inside the condition keeps the form that was found; the condition is
            // checked on the UI thread until that form is visible or Until gives up.
            Assert.True(menu.Until(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible)) != null));
            // The file name box and the Open/Save button are fields of the dialog's owner object,
            // not of the form. BeginInvoke is used so the test thread does not wait for whatever
            // the click goes on to run.
            menu.Form.BeginInvoke((MethodInvoker)(() => { ((ComboBox)F(F(dialog, "owner"), "fileNameComboBox")).Text = path; ((Button)F(F(dialog, "owner"), "openSaveButton")).PerformClick(); }));
        }

        /// <summary>
        /// Does not wait for the handler itself; it waits up to 30 s for a visible form of type T
        /// and fails the test if none shows.
        /// </summary>
        static T Open<T>(MenuWindow menu, string handler) where T : Form
        {
            menu.Click(handler);
            T form = menu.Open<T>();
            Assert.NotNull(form);
            return form;
        }

        // Modbus出力 shows the frames of the watch's poll; 強制タイムアウト and リセット write their commands (2, 1)
        // to the command register without an error box.
        [Fact]
        public void ModbusTraceShowsThePollAndTheTimeoutAndResetCommands() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                var command = Open<frmCommand>(menu, "Modbus出力ToolStripMenuItem_Click");
                // Function code 03 is a Modbus holding-register read from unit 01; the pattern
                // needs a sent frame, then a timestamped received frame.
                Assert.True(menu.Until(() => Regex.IsMatch(((Control)F(command, "txtCommand")).Text, @"送信：01 03 [0-9A-F ]+\r\n[0-9:. ]+受信：01 03 ")));
                menu.Click("強制タイムアウトToolStripMenuItem_Click");
                menu.Click("リセットToolStripMenuItem_Click");
                // 01 10 is a Modbus multiple-register write of one register at 0x0020 with two
                // data bytes. 0[12] matches the value 2 or 1, and the count of 2 requires both
                // commands to have been sent.
                Assert.True(menu.Until(() => ((Control)F(command, "txtCommand")).Text.Contains("受信：01 10 00 20 00 01")
                    && Regex.Matches(((Control)F(command, "txtCommand")).Text, "送信：01 10 00 20 00 01 02 00 0[12]").Count == 2));
                // Waits only 2 s, and any message box found in that time fails the test.
                Assert.Null(menu.Answer("OK", 2));
            }
        });

        // 受信器時計読み書き: the time chosen is written to the receiver and read back from it.
        [Fact]
        public void ReceiverClockWrittenComesBack() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                var clock = Open<frmReceiverTime>(menu, "受信器時計読み書きToolStripMenuItem_Click");
                Assert.Equal("A10001", Text(menu, clock, "lblReceiverID"));
                // The manual mode is chosen so that the picker's time is the one written, not the
                // PC's clock.
                Do(menu, () => { ((RadioButton)F(clock, "rdoManual")).Checked = true; ((DateTimePicker)F(clock, "dtpClock")).Value = new DateTime(2031, 5, 6, 7, 8, 9); });
                Press(menu, clock, "btnWrite");
                // Seconds are not compared because the clock runs on between the write and the
                // read: 07:08:09 written may read back as 07:08:10.
                Assert.StartsWith("2031/05/06 07:08:", Text(menu, clock, "lblClock"));
            }
        });

        // モニタリングデータ取得 reads a transmitter's data, which reaches the 受信器モニタリングログ.
        [Fact]
        public void MonitoringDataOfATransmitterReachesTheMonitoringLog() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                GlobalData data = menu.Field<GlobalData>("m_data");
                // The monitoring form needs a transmitter to read, so the test waits for the
                // terminal list to load first.
                Assert.True(menu.Until(() => data.Terminals != null && data.Terminals.Length > 0));
                var log = Open<frmMonitoringLog>(menu, "受信器モニタリングログToolStripMenuItem_Click");
                var monitoring = Open<frmMonitoring>(menu, "モニタリングデータ取得ToolStripMenuItem_Click");
                Press(menu, monitoring, "btnGet");
                // Group 1 drops the year, for example 05/06 07:08:09, and group 2 is the CH1
                // value; only these two are looked for in the log.
                Match row = Regex.Match(Text(menu, monitoring, "txtMonitor"), @"^\d{4}/(\d\d/\d\d \d\d:\d\d:\d\d) ID:[0-9A-F]+  CH1:(\S+)");
                Assert.True(row.Success);
                // The values are escaped because their text, such as a decimal point, would
                // otherwise act as regex syntax.
                Assert.True(menu.Until(() => Regex.IsMatch(((Control)F(log, "txtTerminal1")).Text, Regex.Escape(row.Groups[1].Value) + @" +" + Regex.Escape(row.Groups[2].Value))));
            }
        });

        // 通信トリガ監視 shows the collection trigger (command 8 with the transmitter's ID) a collection sends.
        [Fact]
        public void TriggerWatchShowsTheTriggerOfACollection() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                var watch = Open<frmTriggerWatch>(menu, "通信トリガ監視ToolStripMenuItem_Click");
                var read = Open<frmDataRead>(menu, "収録データ収集ToolStripMenuItem_Click");
                // Ticks the select cell of the row whose displayed ID is 210001, so only that
                // transmitter is collected.
                Do(menu, () => ((DataGridView)F(read, "dgvDataRead")).Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["colID"].FormattedValue) == "210001").Cells["colSelect"].Value = true);
                Press(menu, read, "btnStart");
                // Multiline lets ^ match at the start of every logged line, not only the first.
                Assert.True(menu.Until(() => Regex.IsMatch(((Control)F(watch, "txtTrigger")).Text, @"^\d\d:\d\d:\d\d\.\d{3} トリガ 8,33,1,", RegexOptions.Multiline)));
                Press(menu, read, "btnCancel");
                // Waits up to 60 s for the collection to stop, so it is not still running when the
                // window is disposed.
                Assert.True(menu.Until(() => ((Button)F(read, "btnStart")).Enabled, 60));
            }
        });

        // テストメール連続送信: three mails reach the mail server; the log shows each one's EHLO answer and connection time.
        [Fact]
        public void ThreeTestMailsReachTheServerWithTheirEhloLog() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // A unique address, so the file count later sees only this run's mails in the
                // shared mail folder.
                string to = Guid.NewGuid().ToString("N") + "@example.com";
                menu.Field<GlobalData>("m_data").PC.FromAddress = "md8@example.com";
                var mail = Open<frmMailTest>(menu, "テストメールToolStripMenuItem_Click");
                Do(menu, () => ((Control)F(mail, "txtTo")).Text = to);
                Assert.Equal("3", Text(menu, mail, "txtCount"));
                Press(menu, mail, "btnStart");
                Assert.True(menu.Until(() => ((Button)F(mail, "btnStart")).Enabled, 60));
                string text = Text(menu, mail, "txtLog");
                // Each match is a success line followed by an EHLO 250- line and a nonzero
                // connection time; the lazy (.|\n)*? keeps each match as short as it can, so three
                // sends give three matches.
                Assert.True(Regex.Matches(text, @"送信成功\r\n(.|\n)*?250-(.|\n)*?接続時間:[1-9]").Count == 3, text);
                Assert.Equal(3, Directory.GetFiles("/tmp/analysismd-mail/new").Count(f => File.ReadAllText(f).Contains(to)));

                // no protocol left to try is a failure, not a mail sent
                PCData pc = menu.Field<GlobalData>("m_data").PC;
                // With every protocol flag cleared, the send has nothing to fall back on.
                pc.IsAutoSSLTLS = pc.IsTLS1_2 = pc.IsTLS1_1 = pc.IsTLS1_0 = pc.IsSSL3 = pc.IsSSL2 = false;
                Press(menu, mail, "btnStart");
                // An error box must appear within 60 s; pressing OK lets the log receive its
                // failure line.
                Assert.NotNull(menu.Answer("OK", 60));
                Assert.Contains("送信失敗", Text(menu, mail, "txtLog"));
            }
        });

        // 送信メールテキスト shows the subject and body of a mail the program sends (here one of テストメール連続送信).
        [Fact]
        public void SentMailTextShowsTheMailSent() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                string body = "本文 " + Guid.NewGuid().ToString("N");
                menu.Field<GlobalData>("m_data").PC.FromAddress = "md8@example.com";
                var text = Open<frmWarning>(menu, "送信メールテキストToolStripMenuItem_Click");
                var mail = Open<frmMailTest>(menu, "テストメールToolStripMenuItem_Click");
                // A count of 1 sends a single mail, whose subject line ends in 1 and is followed
                // by the unique body.
                Do(menu, () => { ((Control)F(mail, "txtTo")).Text = "watch@example.com"; ((Control)F(mail, "txtCount")).Text = "1"; ((Control)F(mail, "txtBody")).Text = body; });
                Press(menu, mail, "btnStart");
                Assert.True(menu.Until(() => ((Control)F(text, "txtWarning")).Text.Contains("テストメール 1\r\n" + body), 60));
            }
        });

        // 履歴一括追加 of N rows adds N operation-history rows; ヘルプ → 取扱い説明書 opens the manual beside the
        // program in a viewer without the error box.
        [Fact]
        public void BulkInsertAddsTheRowsAndTheManualOpens() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                var add = Open<frmAddDB>(menu, "履歴一括追加ToolStripMenuItem_Click");
                Do(menu, () => ((Control)F(add, "txtCount")).Text = "25");
                Press(menu, add, "btnAdd");
                // Rows are counted by their operation text in the database, not through the form.
                Assert.Equal(25, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "履歴一括追加"));

                // Lists the IDs of processes whose command line names mupdf and MD8App.pdf. The
                // arguments in cmdline are NUL-separated, and '.' still matches NUL.
                Func<int[]> viewers = () => Directory.GetDirectories("/proc").Select(p => Path.GetFileName(p)).Where(p => p.All(char.IsDigit)
                    && File.Exists("/proc/" + p + "/cmdline") && Regex.IsMatch(Try(() => File.ReadAllText("/proc/" + p + "/cmdline")), "mupdf.*MD8App.pdf")).Select(int.Parse).ToArray();
                // The snapshot means viewers that were already running are neither counted nor
                // killed.
                int[] before = viewers();
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);   // scripts/start.sh starts it there
                menu.Click("取扱い説明書の表示ToolStripMenuItem_Click");
                Assert.Null(menu.Answer("OK", 5));
                int[] started = null;
                Assert.True(menu.Until(() => (started = viewers().Except(before).ToArray()).Length > 0, 10));
                // Closes the viewers this test started, so none stay open after it.
                foreach (int pid in started) Process.Start("kill", pid.ToString()).WaitForExit();
            }
        });

        /// <summary>
        /// A process can exit between the /proc listing and the read, and that read then throws
        /// IOException, which is taken as an empty command line.
        /// </summary>
        static string Try(Func<string> f) { try { return f(); } catch (IOException) { return ""; } }

        // SQLServerDb手動保存 to a file, then DBを復元してソフトを閉じる from that file: the data of the save is back.
        // The restore ends the process (Environment.Exit), so the program runs in a test process of its own.
        [Fact]
        public void ManualSaveRestoredGivesTheDataBack()
        {
            // The child process started below sets this variable and runs the save and restore
            // itself.
            if (Environment.GetEnvironmentVariable("MAINTENANCE_RESTORE") != null)
            {
                ProgramDomain.Run(SaveAndRestore);
                return;
            }
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnalysisMD.Tests.dll");
            // The filter picks this test alone, and the child gets 180 s to finish.
            var psi = new ProcessStartInfo("dotnet", "test \"" + dll + "\" --filter FullyQualifiedName~" + nameof(ManualSaveRestoredGivesTheDataBack)) { UseShellExecute = false };
            psi.EnvironmentVariables["MAINTENANCE_RESTORE"] = "1";
            using (Process p = Process.Start(psi)) Assert.True(p.WaitForExit(180000));
            // The checks run against the database after the child has ended: the 25 rows from
            // before the save must be back, and the row added after it must be gone.
            Assert.True(File.Exists("/tmp/maintenance.mdbak"));
            Assert.Equal(25, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "保存前"));
            Assert.Equal(0, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "保存後"));

            // a restore from a cut-short copy of the save ends the program with the database as it was
            psi.EnvironmentVariables["MAINTENANCE_RESTORE"] = "cut";
            using (Process p = Process.Start(psi)) Assert.True(p.WaitForExit(180000));
            // The cut run leaves the database as the first restore left it, with the 25 earlier
            // rows.
            Assert.Equal(25, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "保存前"));
        }

        static void SaveAndRestore()
        {
            string file = "/tmp/maintenance.mdbak";
            bool cut = Environment.GetEnvironmentVariable("MAINTENANCE_RESTORE") == "cut";
            if (cut)
            {
                // The first 1000 bytes of the previous run's save make a truncated copy to restore
                // from.
                File.WriteAllBytes("/tmp/maintenance-cut.mdbak", File.ReadAllBytes(file).Take(1000).ToArray());
                file = "/tmp/maintenance-cut.mdbak";
            }
            else
                File.Delete(file);
            // The cut run starts on the database and settings the last restore left, not on fresh
            // ones.
            var menu = new MenuWindow(!cut);
            // Environment.Exit skips the using blocks and Dispose, so the receiver is disposed on
            // process exit instead.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => menu.Receiver.Dispose();
            if (!cut)
            {
                using (LogDataDb db = new LogDataDb())
                    for (int i = 0; i < 25; i++) db.InsertOperationHistory("t", "t", "t", "保存前");
                var save = Open<frmManualSaveDB>(menu, "SQLServerDb手動保存ToolStripMenuItem_Click");
                // Browse opens a modal dialog, so it is clicked with BeginInvoke rather than
                // Press.
                menu.Form.BeginInvoke((MethodInvoker)((Button)F(save, "btnBrowse")).PerformClick);
                Choose(menu, file);
                Assert.True(menu.Until(() => ((Control)F(save, "txtPath")).Text == file));
                Press(menu, save, "btnSave");
                Assert.Equal("保存しました", Text(menu, save, "lblStatus"));
                // A row written after the save that the restore must remove.
                using (LogDataDb db = new LogDataDb()) db.InsertOperationHistory("t", "t", "t", "保存後");
            }

            menu.Click("dBを復元してソフトを閉じるToolStripMenuItem_Click");
            Assert.NotNull(menu.Answer("Yes"));
            Choose(menu, file);
            // A normal end comes through Environment.Exit during this wait; reaching the next line
            // means the program did not close.
            System.Threading.Thread.Sleep(60000);   // the restore ends the process
            Assert.True(false, "the program did not close after the restore");
        }
    }
}
