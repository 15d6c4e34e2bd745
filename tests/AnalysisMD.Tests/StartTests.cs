/*
 * Checks the start and the main window: each test runs a MenuWindow in its own program domain,
 * waits for the tree built from the receiver, then drives menu handlers, a drag and drop, the
 * watch and the inactivity timer. Results are checked in the tree and the unregistered list, in
 * 操作履歴 and 警報履歴 rows, and by reading back from the receiver through a ComMD on menu.Receiver.Link.
 * Id gives a node's transmitter ID in uppercase hex, so routes can be compared as text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    // The start and the main window (frmMenu), on the stand-ins.
    public class StartTests
    {
        /// <summary>
        /// Throws for a node that is not an ExTreeNode.
        /// </summary>
        static string Id(TreeNode n) { return ((ExTreeNode)n).Transmitter.ID.ToString("X"); }

        [Fact]
        public void StartBuildsTheTreeFromTheReceiverAndEndsWithHistoryRows() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // PC → receiver → transmitters, the relay 310001 with the two behind it
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                // The shape that the route check below relies on: one PC, one receiver and three
                // transmitters directly under it.
                Assert.True(menu.Until(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 1 && tree.Nodes[0].Nodes[0].Nodes.Count == 3));
                // Each transmitter is rendered as ID(children), so a relay lists the IDs behind
                // it.
                var routes = menu.Ui(() => tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>()
                    .Select(n => Id(n) + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(Id)) + ")").ToArray());
                Assert.Equal(new[] { "210001()", "310001(210002,210003)", "220004()" }, routes);
                // the unregistered transmitter in the list
                ListView list = menu.Field<ListView>("lstRooting");
                Assert.True(menu.Ui(() => list.Items.Cast<ExListViewItem>().Any(i => i.Text.Contains("210005"))));
                // Starting has written exactly one start row.
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "アプリケーションの起動"));
                Assert.Equal("ワイヤレスウォッチャ アプリケーションソフト Ver.1.0.0", menu.Ui(() => menu.Form.Text));

                // Exiting through the menu adds the end row checked next.
                menu.Exit();
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "アプリケーションの終了"));
            }
        });

        // 無線経路変更 with 210005 in the unregistered list: 220004 dropped onto the relay 310001, taken back by 元に戻す,
        // dropped again and saved; the routes and the unregistered list read back from the receiver.
        [Fact]
        public void RouteEditIsUndoneAndThenSavedToTheReceiverWithAnUnregisteredTransmitterListed() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                ListView list = menu.Field<ListView>("lstRooting");
                // Renders the routes under the receiver, then the texts of the unregistered list,
                // as one string.
                Func<string> routes = () => string.Join(" ", tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>()
                    .Select(n => Id(n) + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(Id)) + ")")) + " " + string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.True(menu.Until(() => routes() == "210001() 310001(210002,210003) 220004() ID:210005"));
                MethodInfo drop = typeof(RoutingTree).GetMethod("treeNetwork_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                // Posted without waiting, because the drop asks for a confirmation that the test
                // has to answer.
                Action drag = () => menu.Form.BeginInvoke((MethodInvoker)(() =>
                {
                    TreeNodeCollection nodes = tree.Nodes[0].Nodes[0].Nodes;
                    // A point 4 pixels inside the relay's bounds, in screen coordinates, as a real
                    // drop would give.
                    Point at = tree.PointToScreen(nodes[1].Bounds.Location + new Size(4, 4));
                    // The third node, 220004, is dropped onto the second, relay 310001.
                    drop.Invoke(menu.Field<RoutingTree>("m_tree"), new object[] { tree, new DragEventArgs(new DataObject(nodes[2]), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move) });
                }));
                drag();
                Assert.Contains("無線経路を変更しますがよろしいですか？", menu.Answer("OK"));
                Assert.True(menu.Until(() => routes() == "210001() 310001(210002,210003,220004) ID:210005"));
                menu.Click("元に戻すToolStripMenuItem_Click");
                Assert.NotNull(menu.Answer("OK"));
                Assert.True(menu.Until(() => routes() == "210001() 310001(210002,210003) 220004() ID:210005"));

                drag();
                Assert.NotNull(menu.Answer("OK"));
                menu.Click("保存ToolStripMenuItem_Click");
                Assert.Contains("無線経路を保存します。", menu.Answer("OK"));
                // Saving shows a confirmation first and then the result.
                Assert.Contains("保存しました。", menu.Answer("OK"));
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                var flag = new TotalFlag();
                var back = new List<ExTreeNode[]>();
                var noreg = new ExTreeNode[10];
                // Reads the terminal count, every route and the unregistered list back from the
                // receiver.
                Assert.True(com.TerminalCountRead(flag) && com.RootingAllRead(flag.TerminalCount, back) && com.NoneRootingRead(noreg));
                // Routes are joined relay first and sorted, so the order of the reply does not
                // matter.
                Assert.Equal(new[] { "210001", "310001,210002", "310001,210003", "310001,220004" }, back.Select(r => string.Join(",", r.Select(n => n.Transmitter.ID.ToString("X")))).OrderBy(r => r));
                Assert.Equal(0x210005, noreg[0].Transmitter.ID);
            }
        });

        // The watch polls the receiver: an upper-upper limit below 220004's value (written as the transmitter settings
        // form writes it; its own upper limit may or may not be crossed now) brings the alarm into the tree and 警報履歴.
        [Fact]
        public void WatchReadsAnAlarmIntoTheTreeAndTheHistory() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                var setting = new ExTreeNode();
                Assert.True(com.TransmitterSettingRead(4, setting));
                setting.Transmitter.GetChs()[0].HiHiChk = true;
                // An upper-upper limit of -50 lies below CH1's value at any time.
                setting.Transmitter.GetChs()[0].HiHiValue = -50;
                Assert.True(com.TransmitterSettingWrite(4, setting));
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                // The watch has to read the alarm; it may take up to the longer limit 60.
                Assert.True(menu.Until(() => tree.Nodes[0].Nodes[0].Nodes.Cast<ExTreeNode>().Single(n => Id(n) == "220004").Info.WarningTypeCH1 == "上上限警報", 60));
                Assert.True(menu.Until(() => MenuWindow.Count("SELECT COUNT(*) FROM 警報履歴 WHERE 送信器ID = @p0 AND CH1測定警報 = 3", 0x220004) == 1));
            }
        });

        // 警報監視: stop and start again, with the texts and 操作履歴 rows; 受信器接点警報クリア turns the contact output off.
        [Fact]
        public void AlarmMonitoringStopsAndStartsAndTheContactAlarmClears() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                ToolStripMenuItem item = menu.Field<ToolStripMenuItem>("警報監視ToolStripMenuItem");
                Control button = menu.Field<Control>("btnWarning");
                // Two rounds: each gives the menu text, the button text and the history row
                // expected after a click.
                foreach (var step in new[] { new[] { "警報監視開始", "警報監視停止中", "警報監視停止" }, new[] { "警報監視停止", "警報監視中", "警報監視開始" } })
                {
                    menu.Click("警報監視ToolStripMenuItem_Click");
                    Assert.True(menu.Until(() => item.Text == step[0] && button.Text == step[1]));
                    Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", step[2]));
                }

                // the receiver's contact output on (as the data-loss watch sets it); the watch enables the clear
                var com = new ComMD { PC = new PCData { SerialPort = menu.Receiver.Link, AutoPort = false } };
                var flag = new TotalFlag();
                // Switches the receiver's contact output on directly.
                Assert.True(com.WarningAbnormalityOutput());
                ToolStripMenuItem clear = menu.Field<ToolStripMenuItem>("受信器接点警報クリアToolStripMenuItem");
                Assert.True(menu.Until(() => clear.Enabled));
                menu.Click("警報出力クリアToolStripMenuItem_Click");
                Assert.NotNull(menu.Answer("Yes"));
                Assert.True(menu.Until(() => MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "受信器接点警報クリア") == 1));
                // The receiver itself reports the contact alarm as off.
                Assert.True(com.ReceiverWarningRead(flag) && !flag.IsReceiverWarning);
            }
        });

        // With a standard password set, Security.TimeOut minutes without input log out to frmLoginStandard.
        [Fact]
        public void InactivityLogsOutToTheLoginForm() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                GlobalData data = menu.Field<GlobalData>("m_data");
                // A password and a timeout of 1 are set on the UI thread.
                menu.Ui(() => { data.PC.Passward = "pass"; data.Security.TimeOut = 1; return 0; });
                // a minute without input; a stray pointer event of the X server counts as input and starts it again
                Assert.True(menu.Until(() => { menu.Form.UserTimeOut = 60; return Application.OpenForms.OfType<frmLoginStandard>().Any(f => f.Visible); }, 60));
                frmLoginStandard login = menu.Open<frmLoginStandard>();
                menu.Ui(() => { login.Close(); return 0; });
                // Closing the login form leaves the program logged out.
                Assert.True(menu.Until(() => menu.Field<ToolStripMenuItem>("ログインアウトToolStripMenuItem").Text == "ログイン(&L)"));
            }
        });
    }
}
