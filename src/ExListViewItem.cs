using System.Windows.Forms;  // ListViewItemクラスで使用

namespace AnalysisMD
{
    /// <summary>
    /// 親機情報格納データ配列
    /// </summary>
    public class ExListViewItem : ListViewItem
    {
        /// <summary>
        /// Starts with an empty node, so TerminalTreeNode is not null unless set to null.
        /// </summary>
        private ExTreeNode m_nodTerminalTransmitter = new ExTreeNode();  // ListViewに表示している親機のリストに格納されている送信機情報

        /// <summary>
        /// ListView から選んだ送信機の配列データを返す
        /// </summary>
        public ExTreeNode TerminalTreeNode
        {
            get
            {
                return m_nodTerminalTransmitter;
            }

            set
            {
                m_nodTerminalTransmitter = value;
            }
        }

        /// <summary>
        /// Mono's ListViewItem.Clone makes a plain ListViewItem (.NET Framework one of the item's own type); then the
        /// copy is an ExListViewItem with the name, text, icons and node the list keeps.
        /// </summary>
        public override object Clone()
        {
            return base.Clone() as ExListViewItem ?? new ExListViewItem { Name = Name, Text = Text, ImageIndex = ImageIndex, StateImageIndex = StateImageIndex, TerminalTreeNode = TerminalTreeNode };
        }
    }
}
