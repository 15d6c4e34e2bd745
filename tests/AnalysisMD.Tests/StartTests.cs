using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    // The start and the main window (frmMenu), on the stand-ins.
    public class StartTests
    {
        static string Id(TreeNode n) { return ((ExTreeNode)n).Transmitter.ID.ToString("X"); }

        [Fact]
        public void StartBuildsTheTreeFromTheReceiverAndEndsWithHistoryRows() => ProgramDomain.Run(() =>
        {
            using (var menu = new MenuWindow())
            {
                // PC → receiver → transmitters, the relay 310001 with the two behind it
                TreeView tree = menu.Field<TreeView>("treeNetwork");
                Assert.True(menu.Until(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 1 && tree.Nodes[0].Nodes[0].Nodes.Count == 3));
                var routes = menu.Ui(() => tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>()
                    .Select(n => Id(n) + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(Id)) + ")").ToArray());
                Assert.Equal(new[] { "210001()", "310001(210002,210003)", "220004()" }, routes);
                // the unregistered transmitter in the list
                ListView list = menu.Field<ListView>("lstRooting");
                Assert.True(menu.Ui(() => list.Items.Cast<ExListViewItem>().Any(i => i.Text.Contains("210005"))));
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "アプリケーションの起動"));

                menu.Exit();
                Assert.Equal(1, MenuWindow.Count("SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = @p0", "アプリケーションの終了"));
            }
        });
    }
}
