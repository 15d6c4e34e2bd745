/*
 * Drives the program's setting forms end to end, each test inside its own ProgramDomain.Run with a
 * MenuWindow, reaching designer fields and private handlers by reflection. Open selects a tree
 * node and clicks a menu handler to get the form, F reads its controls, and Press queues a button
 * handler on the form's thread without waiting, so any message box it raises is answered
 * afterwards through menu.Answer. Results are checked in the database, in files, in the mail files
 * read by Mails, or by talking to the receiver directly through a ComMD on menu.Receiver.Link.
 * Some tests use that ComMD link to set up on the receiver the state the program is expected to
 * notice.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    // The setting forms, each opened by its menu handler on the stand-ins, and the jobs that PC設定 and the tree's
    // edit start.
    public class SettingFormTests
    {
        /// <summary>
        /// Private as well as public instance members, so designer-generated control fields and
        /// event handlers are reached whatever their access; static members are not covered by
        /// these flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A misspelt name makes GetField return null and the call throw NullReferenceException; a
        /// field of another type throws InvalidCastException at the cast.
        /// </summary>
        static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        // A form's button handler as a click runs it; it may open a message box, so this does not wait.
        static void Press(Form f, string handler)
        {
            // The handler is passed the form as sender and EventArgs.Empty, so it must take
            // exactly (object, EventArgs).
            MethodInfo m = f.GetType().GetMethod(handler, Any);
            // BeginInvoke returns at once; with Invoke, a modal message box opened by the handler
            // would block the test thread that has to answer it. An exception in the handler is
            // raised on the UI thread, wrapped in TargetInvocationException, not in the test.
            f.BeginInvoke((MethodInvoker)(() => m.Invoke(f, new object[] { f, EventArgs.Empty })));
        }

        static ExTreeNode Node(TreeNodeCollection nodes, int id)
        {
            // Depth-first and lazy: a node below level 1 with the wanted ID is returned, and every
            // other node is searched through its children, so transmitters behind a relay are
            // found. The result is null when nothing matches, and every node must be an ExTreeNode
            // or Cast throws.
            return nodes.Cast<ExTreeNode>().Select(n => n.Level > 1 && n.Transmitter.ID == id ? n : Node(n.Nodes, id)).FirstOrDefault(n => n != null);
        }

        // The tree node (found on the PC node, once there) selected, then the menu handler and its form.
        internal static T Open<T>(MenuWindow menu, string handler, Func<TreeNode, TreeNode> node) where T : Form
        {
            TreeView tree = menu.Field<TreeView>("treeNetwork");
            // Because the selection is made inside the polled condition, it is retried until the
            // tree has its single root and the selector gives a non-null node. A selector that
            // returns null therefore just waits for the tree to fill in.
            Assert.True(menu.Until(() => tree.Nodes.Count == 1 && (tree.SelectedNode = node(tree.Nodes[0])) != null));
            menu.Click(handler);
            T form = menu.Open<T>();
            Assert.NotNull(form);
            return form;
        }

        /// <summary>
        /// ReceiverStandIn is started on this port name, and the first program domain below
        /// switches the program over to it.
        /// </summary>
        const string Moved = "/tmp/md8-receiver-moved";

        /// <summary>
        /// s_portName is static, so it shows the port held by the program domain that calls this,
        /// not one stored anywhere else.
        /// </summary>
        static string PortName() { return (string)typeof(ComMD).GetField("s_portName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }

        // The restart is a second program domain on the database and settings the first one left.
        [Fact]
        public void PCSettingsMoveTheProgramToTheNewPortAndMailServerAndComeBackAfterARestart()
        {
            // Clears the previous run's mailbox so the Single check on 74 sees only this run's
            // mail.
            if (Directory.Exists("/tmp/md8-mail-moved")) Directory.Delete("/tmp/md8-mail-moved", true);
            // The second receiver and the SMTP server on port 2526 outlive both program domains;
            // the second domain finds them still running.
            using (new ReceiverStandIn(Moved))
            using (Process mail = Process.Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:2526 -c aiosmtpd.handlers.Mailbox /tmp/md8-mail-moved"))
            {
                // The finally kills the mail server even after a failed assertion; disposing the
                // Process only releases its handle.
                try
                {
                    ProgramDomain.Run(() =>
                    {
                        using (var menu = new MenuWindow())
                        {
                            // The selector pc => pc selects the PC root itself.
                            var f = Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                            // Ui needs a result, so the lambda ends by returning the last assigned
                            // text.
                            menu.Ui(() =>
                            {
                                F<ComboBox>(f, "cmbPort").Text = Moved;
                                F<TextBox>(f, "txtSmtpPort").Text = "2526";
                                F<TextBox>(f, "txtFrom").Text = "md8@example.com";
                                F<ucSendAddress>(f, "ucSendAddress1").chkEnable.Checked = true;
                                return F<ucSendAddress>(f, "ucSendAddress1").txtaddress.Text = "watch@example.com";
                            });
                            // The test mail is sent while the form is still open, with the values
                            // just typed and not yet saved.
                            Press(f, "btnMailTest_Click");
                            Assert.Contains("テストメールを送信しました。", menu.Answer("OK"));
                            // The mailbox handler stores each message as a file under new, so
                            // exactly one file means exactly one mail.
                            Assert.Single(Directory.GetFiles("/tmp/md8-mail-moved/new"));
                            Press(f, "btnOk_Click");
                            // The form may be closed or only hidden after OK, so either state is
                            // accepted.
                            Assert.True(menu.Until(() => f.IsDisposed || !f.Visible));
                            Assert.Equal(Moved, PortName());
                            // The program is ended through the menu before the domain finishes, so
                            // the next domain starts from the database and settings this one left.
                            menu.Exit();
                        }
                    });
                    ProgramDomain.Run(() =>
                    {
                        using (var menu = new MenuWindow(false))
                        {
                            // This is checked before any form opens, so the port must have been
                            // loaded at start.
                            Assert.Equal(Moved, PortName());
                            var f = Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                            Assert.Equal(new[] { Moved, "2526", "watch@example.com" }, menu.Ui(() => new[] {
                                F<ComboBox>(f, "cmbPort").Text, F<TextBox>(f, "txtSmtpPort").Text, F<ucSendAddress>(f, "ucSendAddress1").txtaddress.Text }));
                            // Cancel, so this second domain saves nothing over what it read.
                            Press(f, "btnCancel_Click");
                        }
                    });
                }
                finally
                {
                    mail.Kill();
                }
            }
        }

        // 収録データ欠損警報: 210001's last record (60 s) lies 15900 samples before the receiver's clock; the alarm set at 200
        // in PC設定 with warning mail on goes, with 警報データテキスト open, to the address with 収録データ欠損時 ticked and into
        // the window once for it and once for a malformed address (no mail), each entry with its text and 「1min」.
        [Fact]
        public void DataLossAlarmSetInPCSettingsIsMailedAndShownWithItsRecordingInterval() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // A fresh address per run, so Mails(to) never picks up mail from other tests in
                // the shared mailbox.
                string to = Guid.NewGuid().ToString("N") + "@example.com";
                // Dated 15900 minutes back with a 60-second interval, the last record lies 15900
                // samples behind, well past the 200 set on 116.
                MenuWindow.Sql("INSERT INTO 収録データ (日付, 送信器ID, CH1, 単位1, CH2, 単位2, 収録間隔, 警報) VALUES (@p0, @p1, 20, '℃', 50, '%RH', 60, 0)",
                    DateTime.Now.AddMinutes(-15900), 0x210001);
                // The window is opened before the alarm so that it collects the entries as they
                // arrive.
                menu.Click("警報データテキストToolStripMenuItem_Click");
                var warning = menu.Open<frmWarning>();
                var f = Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                menu.Ui(() =>
                {
                    F<NumTextBox>(f, "txtDataLoss").Text = "200";
                    F<CheckBox>(f, "chkWarningMail").Checked = true;
                    F<TextBox>(f, "txtFrom").Text = "md8@example.com";
                    // The second address has no @, so no mail can reach it, but it still yields an
                    // entry in the window.
                    foreach (var a in new[] { Tuple.Create("ucSendAddress1", to), Tuple.Create("ucSendAddress2", "watch.example.com") })
                    {
                        var address = F<ucSendAddress>(f, a.Item1);
                        address.chkEnable.Checked = address.chkLossLogData.Checked = address.chkGroup1.Checked = true;
                        address.txtaddress.Text = a.Item2;
                    }
                    return 0;
                });
                Press(f, "btnOk_Click");
                Assert.True(menu.Until(() => f.IsDisposed || !f.Visible));

                string[] mails = null;
                // Until polls until exactly one mail has reached the address.
                Assert.True(menu.Until(() => (mails = Mails(to)).Length == 1));
                Assert.Contains("データ欠損警報が発生しました。", mails[0]);
                // The pattern accepts CRLF or LF between the label and the value; a 60-second
                // interval is shown as 「1min」.
                Assert.Matches("収録間隔\r?\n「1min」", mails[0]);
                TextBox text = F<TextBox>(warning, "txtWarning");
                // Three pieces means 「1min」 appears twice: once per address, the malformed one
                // included. The second argument is the window text, shown if the wait fails.
                Assert.True(menu.Until(() => text.Text.Split(new[] { "「1min」" }, StringSplitOptions.None).Length == 3), menu.Ui(() => text.Text));
                // The number of pieces minus one is the number of occurrences, so the message
                // appears exactly twice.
                Assert.Equal(2, menu.Ui(() => text.Text.Split(new[] { "データ欠損警報が発生しました。" }, StringSplitOptions.None).Length - 1));
            }
        });

        [Fact]
        public void ReceiverNameAndMonitoringIntervalAreWrittenAndReadBack() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Selects the receiver only when the PC node has exactly one child; otherwise it
                // returns null, so Open keeps waiting.
                Func<TreeNode, TreeNode> receiver = pc => pc.Nodes.Count == 1 ? pc.Nodes[0] : null;
                var f = Open<frmReceiverSetting>(menu, "受信器設定ToolStripMenuItem_Click", receiver);
                var monitor = F<uc.ucMonitor>(f, "ucMonitor1");
                // Four rows show that the form has finished reading the receiver; the edits wait
                // for it.
                Assert.True(menu.Until(() => monitor.dgvPoling.Rows.Count == 4));
                menu.Ui(() => F<TextBox>(f, "txtName").Text = "第1受信器");
                // SelectedItem takes the string only if an equal item is in the list.
                menu.Ui(() => monitor.cmbMonitorValue.SelectedItem = "10min");
                Press(f, "btnOk_Click");
                Assert.Contains("受信器の設定を適用しました", menu.Answer("OK"));
                // After OK the form is disposed here, not just hidden.
                Assert.True(menu.Until(() => f.IsDisposed));

                // opened again: the interval read from the receiver, the name from the saved table
                f = Open<frmReceiverSetting>(menu, "受信器設定ToolStripMenuItem_Click", receiver);
                monitor = F<uc.ucMonitor>(f, "ucMonitor1");
                // Waits again for the read, because the interval shown comes from the receiver.
                Assert.True(menu.Until(() => monitor.dgvPoling.Rows.Count == 4));
                Assert.Equal(new[] { "第1受信器", "10min" }, menu.Ui(() => new[] { F<TextBox>(f, "txtName").Text, monitor.cmbMonitorValue.Text }));
                // Count runs a scalar query; exactly one row carries the new name.
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 受信器設定 WHERE 受信器名称 = @p0", "第1受信器"));
                Press(f, "btnCancel_Click");
            }
        });

        [Fact]
        public void TransmitterAlarmLimitWrittenRaisesTheAlarmShown() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // Opens the form on the node for transmitter 0x210001, wherever it sits in the
                // tree.
                var f = Open<frmTransmitterSetting>(menu, "送信器設定ToolStripMenuItem_Click", pc => Node(pc.Nodes, 0x210001));
                Label status = F<Label>(f, "lblComStatus");
                // The form reads the transmitter when it opens; 読込完了 marks the end of that read.
                Assert.True(menu.Until(() => status.Text == "読込完了"));
                ucCH ch = F<ucCH>(f, "ucCH1");
                menu.Ui(() => ch.chkHi.Checked = true);
                // a value typed with a leading point is a fraction when the box is left
                Assert.Equal("0.5", menu.Ui(() =>
                {
                    ch.txtHi.Text = ".5";
                    // OnLeave is protected and only runs on a real focus change, so it is invoked
                    // directly to apply the box's formatting.
                    typeof(NumTextBox).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ch.txtHi, new object[] { EventArgs.Empty });
                    return ch.txtHi.Text;
                }));
                menu.Ui(() => ch.txtHi.Text = "10.0");
                // The write asks for a confirmation, answered Yes on the next line.
                Press(f, "btnWrite_Click");
                Assert.NotNull(menu.Answer("Yes"));
                Assert.True(menu.Until(() => status.Text == "書込完了"));
                Press(f, "btnClose_Click");

                // CH1 (22±3 ℃) is over the 10 ℃ upper limit: the transmitter shows the alarm the stand-in raises
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                // GetChs()[0] is CH1; the tree node is polled until its alarm type becomes 上限警報.
                Assert.True(menu.Until(() => Node(tree.Nodes, 0x210001).Warning.GetChs()[0].WarningType == "上限警報"));
            }
        });

        [Fact]
        public void ManualRegistrationsFromTheListAndFromTheDebugMenuPutTheTransmittersIntoTheTree() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                // Waits for the tree to be built from the receiver before opening the registration
                // list.
                Assert.True(menu.Until(() => Node(tree.Nodes, 0x210001) != null));
                menu.Click("送信器登録NToolStripMenuItem_Click");
                var f = menu.Open<frmManualRegTrn>();
                ListView list = F<ListView>(f, "lvNoReg");
                // Only 210005 is unregistered at this point.
                Assert.Equal(new[] { "210005" }, menu.Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
                menu.Ui(() => list.Items[0].Selected = true);
                Press(f, "btnReg_Click");
                Label status = F<Label>(f, "lblStatus");
                // Success requires both the status text and an emptied list, and the wait is given
                // the longer limit 60.
                Assert.True(menu.Until(() => status.Text.StartsWith("登録完了") && list.Items.Count == 0, 60));
                Press(f, "btnClose_Click");

                Assert.True(menu.Until(() => Node(tree.Nodes, 0x210005) != null));
                ListView rooting = menu.Field<ListView>("lstRooting");
                // Once registered, 210005 must also leave the main window's route list.
                Assert.True(menu.Until(() => !rooting.Items.Cast<ListViewItem>().Any(i => i.Text.Contains("210005"))));

                // デバッグ → 送信器手動登録: an ID typed in, not from the list
                menu.Click("送信器手動登録ToolStripMenuItem_Click");
                f = menu.Open<frmManualRegTrn>();
                status = F<Label>(f, "lblStatus");
                // The ID is typed as hex digits, in the same form the list shows it.
                menu.Ui(() => F<TextBox>(f, "txtID").Text = "220006");
                Press(f, "btnReg_Click");
                Assert.True(menu.Until(() => status.Text.StartsWith("登録完了"), 60));
                Press(f, "btnClose_Click");
                Assert.True(menu.Until(() => Node(tree.Nodes, 0x220006) != null));
            }
        });

        // バージョン情報 shows the receiver's version; the alarm sound chosen there is kept in 設定データ and given to
        // the alarm button.
        [Fact]
        public void VersionShowsTheReceiverVersionAndKeepsTheAlarmSoundChosen() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                menu.Click("バージョン情報ToolStripMenuItem_Click");
                var f = menu.Open<frmVersion>();
                // The label is built from the receiver's version data, so it is polled until the
                // read has filled it in.
                Assert.True(menu.Until(() => F<Label>(f, "lblReceiverVersion").Text == "通信Ver 2　詳細Ver 535"));
                menu.Ui(() => F<RadioButton>(f, "rdoSound2").Checked = true);
                Press(f, "btnOk_Click");
                // The chosen sound has to reach the FlushButton, not only close the form.
                Assert.True(menu.Until(() => !f.Visible && menu.Field<ctl.FlushButton>("btnWarning").SoundSelect == 2));
                // Count returns the scalar value here, which is the stored setting, not a row
                // count.
                Assert.Equal(2, MenuWindow.Count("SELECT 設定値int FROM 設定データ WHERE 項目名称 = @p0", "警報サウンド選択"));
            }
        });

        [Fact]
        public void PasswordChangeRefusesAWrongOrReusedOneAndTheNextLoginNeedsTheNewOne() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // the change from the current password to pass, answered by the message it gives
                string Change(string now, string pass)
                {
                    menu.Click("パスワード変更PToolStripMenuItem_Click");
                    var f = menu.Open<frmPassward>();
                    var uc = F<uc.ucPassward>(f, "ucPassward1");
                    menu.Ui(() => uc.txtPassward.Text = now);
                    menu.Ui(() => uc.txtNewPassward.Text = uc.txtChkPassward.Text = pass);
                    Press(f, "btnOk_Click");
                    string text = menu.Answer("OK");
                    // A refused change leaves the form open; it is closed so that the next call
                    // opens a fresh one.
                    menu.Ui(() => { if (!f.IsDisposed && f.Visible) f.Close(); return 0; });
                    Assert.True(menu.Until(() => f.IsDisposed || !f.Visible));
                    return text;
                }
                // The first change starts from an empty current password.
                Assert.Contains("保存しました。", Change("", "abcd1234"));
                Assert.Contains("保存しました。", Change("abcd1234", "efgh5678"));
                // abcd1234 is no longer current after 264, so it is refused as wrong.
                Assert.Contains("パスワードが違います。", Change("abcd1234", "ijkl9012"));
                // The right current password, but a password used before is refused.
                Assert.Contains("過去に使用したパスワードは使用できません。", Change("efgh5678", "abcd1234"));

                // the login: the old password refused, the new one taken
                menu.Click("ログインアウトToolStripMenuItem_Click");
                var login = menu.Open<frmLoginStandard>();
                var uclogin = F<uc.ucLogin>(login, "ucLogin1");
                menu.Ui(() => uclogin.txtPassward.Text = "abcd1234");
                Press(login, "btnOk_Click");
                Assert.Contains("パスワードが違います。", menu.Answer("OK"));
                menu.Ui(() => uclogin.txtPassward.Text = "efgh5678");
                Press(login, "btnOk_Click");
                Assert.True(menu.Until(() => login.IsDisposed || !login.Visible));
                // The item reading ログアウト shows that the login succeeded.
                Assert.Equal("ログアウト(&L)", menu.Ui(() => menu.Field<ToolStripMenuItem>("ログインアウトToolStripMenuItem").Text));
            }
        });

        // The mails the server got for the address, as text (their bodies are ISO-2022-JP).
        static string[] Mails(string to)
        {
            // Reads every delivered file, decodes it as ISO-2022-JP and keeps those that contain
            // the address, so mail for other tests is ignored.
            return Directory.GetFiles("/tmp/analysismd-mail/new").Select(m => Encoding.GetEncoding("iso-2022-jp").GetString(File.ReadAllBytes(m))).Where(m => m.Contains(to)).ToArray();
        }

        // In a route edit (210003 moved out to the list), 無線テスト通信 on 210002 behind the relay ends in 通信完了 with
        // its signal and battery (cleared before) read again from the receiver.
        [Fact]
        public void WirelessTestInARouteEditCompletesAndRefreshesTheInfo() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                // Selecting inside the polled condition retries until 210003 is in the tree.
                Assert.True(menu.Until(() => (tree.SelectedNode = Node(tree.Nodes, 0x210003)) != null));
                menu.Click("削除ToolStripMenuItem_Click");
                Assert.NotNull(menu.Answer("OK"));
                ExTreeNode node = null;
                // Deleting 210003 starts the route edit; 210002, still behind the relay, is then
                // selected.
                Assert.True(menu.Until(() => Node(tree.Nodes, 0x210003) == null && (tree.SelectedNode = node = Node(tree.Nodes, 0x210002)) != null));
                // A fresh Info, so the values checked on 305 can only come from the read the test
                // makes.
                menu.Ui(() => node.Info = new TransmitterInfo());
                menu.Click("無線テスト通信ToolStripMenuItem1_Click");
                var f = menu.Open<frmManualCom>();
                // Done only when both the status and the button text have changed.
                Assert.True(menu.Until(() => F<Label>(f, "lblStatus").Text == "通信完了" && F<Button>(f, "btnCancel").Text == "閉じる"));
                // Signal and battery as read back from the receiver.
                Assert.Equal(new[] { 3, 3 }, new int[] { node.Info.Denpa, node.Info.Battery });
                Press(f, "btnCancel_Click");
                Assert.True(menu.Until(() => f.IsDisposed));
            }
        });

        // 警報メール on with an address in PC設定: an alarm the receiver raises on 210001 (an upper limit of 0 below its
        // 22±3 ℃, written as the transmitter settings form writes it) is mailed to that address.
        [Fact]
        public void AlarmMailOfPCSettingsArrivesWhenATransmitterAlarms() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                string to = Guid.NewGuid().ToString("N") + "@example.com";
                var f = Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                menu.Ui(() =>
                {
                    F<CheckBox>(f, "chkWarningMail").Checked = true;
                    F<TextBox>(f, "txtFrom").Text = "md8@example.com";
                    F<ucSendAddress>(f, "ucSendAddress1").chkEnable.Checked = F<ucSendAddress>(f, "ucSendAddress1").chkGroup1.Checked = true;
                    return F<ucSendAddress>(f, "ucSendAddress1").txtaddress.Text = to;
                });
                Press(f, "btnOk_Click");
                Assert.True(menu.Until(() => f.IsDisposed || !f.Visible));

                // A ComMD of the test's own on the same link, with AutoPort off so it uses that
                // port directly.
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                var setting = new ExTreeNode();
                // Reads transmitter number 1 into a new node, so that the write below sends its
                // other settings back unchanged.
                Assert.True(com.TransmitterSettingRead(1, setting));
                setting.Transmitter.GetChs()[0].HiChk = true;
                // An upper limit of 0 lies below CH1's 22±3 ℃, so the receiver raises the alarm.
                setting.Transmitter.GetChs()[0].HiValue = 0;
                Assert.True(com.TransmitterSettingWrite(1, setting));
                // Waits with the longer limit 60 for a mail that names the transmitter and the
                // alarm type.
                Assert.True(menu.Until(() => Mails(to).Any(m => m.Contains("「ID:210001」") && m.Contains("「上限警報」")), 60));
            }
        });

        // The watch takes the receiver's clock as its base time; 時計同期 chosen in PC設定 sets the receiver's clock to the PC's.
        [Fact]
        public void WatchTakesTheReceiverClockAndClockSyncSetsItToThePCs() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                // The written clock is far from the PC's time, so a BaseTime near it can only have
                // come from the receiver.
                var receiver = new ReceiverData { Clock = new DateTime(2031, 5, 6, 7, 8, 9) };
                Assert.True(com.ClockWrite(receiver));
                GlobalData data = menu.Field<GlobalData>("m_data");
                // 15 seconds allows for the time between the write and the watch's next read.
                Assert.True(menu.Until(() => Math.Abs((data.PC.BaseTime - receiver.Clock).TotalSeconds) < 15));

                var f = Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                menu.Ui(() => F<uc.ucClockSetup>(f, "ucClockSetup1").rdoSync.Checked = true);
                Press(f, "btnOk_Click");
                Assert.True(menu.Until(() => f.IsDisposed || !f.Visible));
                // The receiver's clock is read back directly, apart from the program.
                Assert.True(com.ClockRead(receiver));
                Assert.InRange((receiver.Clock - DateTime.Now).TotalSeconds, -5, 5);
                // The watch's base time then follows the synced clock.
                Assert.True(menu.Until(() => Math.Abs((data.PC.BaseTime - DateTime.Now).TotalSeconds) < 5));
            }
        });

        // 操作 → 一覧: a row per transmitter with CH1 as read from the receiver (the stand-in's base + amp sin(2π t / period
        // + (id % 97) / 15) at the reading's time), and Monitor_Data.csv written while it is open; with the list mail of
        // PC設定 once a day, that time on the receiver's clock brings the mail with the CSV attached.
        [Fact]
        public void ListShowsTheReceiverValuesWritesMonitorDataAndMailsItAtItsTime() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                string to = Guid.NewGuid().ToString("N") + "@example.com";
                // Two hours ahead, so the real clock does not reach the mail time during the test;
                // the receiver's clock is set to it on 414.
                DateTime at = DateTime.Now.AddHours(2);
                var f = Open<frmPCSetting>(menu, "PC設定ToolStripMenuItem_Click", pc => pc);
                var cycle = F<uc.ucCSVMailCycle>(f, "ucCSVMailCycle1");
                menu.Ui(() =>
                {
                    F<TextBox>(f, "txtFrom").Text = "md8@example.com";
                    F<ucSendAddress>(f, "ucSendAddress1").chkEnable.Checked = true;
                    F<ucSendAddress>(f, "ucSendAddress1").txtaddress.Text = to;
                    // Selecting the tab makes the cycle control load its lists.
                    return F<TabControl>(f, "tabControl1").SelectedTab = F<TabPage>(f, "tabItiran");
                });
                Assert.True(menu.Until(() => cycle.cmbHour.Items.Count > 0));   // its Load, when its tab is shown
                // A daily mail at at's hour and minute.
                menu.Ui(() => { cycle.rdoDay.Checked = true; cycle.cmbHour.Text = at.ToString("HH"); return cycle.cmbMin.Text = at.ToString("mm"); });
                Press(f, "btnOk_Click");
                Assert.True(menu.Until(() => f.IsDisposed || !f.Visible));

                // The default save path with backslashes turned into slashes so that it works on
                // this file system.
                string csv = new PCData().DEFAULT_SAVEPATH.Replace('\\', '/') + "/Monitor_Data.csv";
                // Deleted first, so the wait on 407 only passes for a newly written file.
                File.Delete(csv);
                menu.Click("一覧ToolStripMenuItem_Click");
                var list = menu.Open<frmItiran>();
                DataGridView grid = F<DataGridView>(list, "dgvItiran");
                // CH1 of each transmitter as receiver.json makes it: id, base, amplitude, period
                var ch1 = new[] { new double[] { 0x210001, 22, 3, 1800 }, new double[] { 0x210002, 5, 2, 1200 }, new double[] { 0x210003, -18, 1.5, 3600 }, new double[] { 0x220004, 24, 2, 900 } };
                Assert.True(menu.Until(() => grid.Rows.Count == 4));
                // The grid rows are compared with Terminals index by index, so both must be in the
                // same order.
                ExTreeNode[] terminals = menu.Field<GlobalData>("m_data").Terminals;
                for (int i = 0; i < 4; i++)
                {
                    // the newer of the monitoring and the alarm reading, as the list shows it
                    DateTime t = terminals[i].Monitor.EndDate > terminals[i].Warning.EndDate ? terminals[i].Monitor.EndDate : terminals[i].Warning.EndDate;
                    // For 0x210001, 2162689 % 97 is 74, so the phase offset is 74 / 15 ≈ 4.93; the
                    // sine uses the reading's Unix seconds.
                    double value = ch1[i][1] + ch1[i][2] * Math.Sin(2 * Math.PI * new DateTimeOffset(t).ToUnixTimeSeconds() / ch1[i][3] + ch1[i][0] % 97 / 15.0);
                    string[] row = menu.Ui(() => new[] { (string)grid.Rows[i].Cells[0].Value, (string)grid.Rows[i].Cells[2].Value });
                    Assert.Equal("ID:" + ((int)ch1[i][0]).ToString("X"), row[0]);
                    // The shown value, with ℃ removed, must lie within 0.15 of the computed one.
                    Assert.InRange(double.Parse(row[1].Replace("℃", "")), value - 0.15, value + 0.15);
                }

                // the minute the list waits before its CSV skipped
                typeof(frmItiran).GetField("m_itiranautocount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, 600);
                Assert.True(menu.Until(() => File.Exists(csv)));
                // Read as Shift_JIS; the first line is a header and is skipped.
                string[] lines = File.ReadAllLines(csv, Encoding.GetEncoding("Shift_JIS"));
                Assert.Equal(ch1.Select(c => ((int)c[0]).ToString("X")), lines.Skip(1).Select(l => l.Split(',')[0]));

                // the mail's time on the receiver's clock, once the list has checked it at another time
                Assert.True(menu.Until(() => menu.Form.IsItiranOneMail));
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                // Moving the receiver's clock to the mail time is what makes the mail go out.
                Assert.True(com.ClockWrite(new ReceiverData { Clock = at }));
                Assert.True(menu.Until(() => Mails(to).Length > 0));
                string attached = Convert.ToBase64String(File.ReadAllBytes(csv));
                Assert.Contains("Monitor_Data.csv", Mails(to)[0]);
                // Base64 in a mail body is split into lines, so whitespace is removed before
                // looking for the encoded file.
                Assert.Contains(attached, Regex.Replace(Mails(to)[0], @"\s", ""));
            }
        });
    }
}
