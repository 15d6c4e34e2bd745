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
        /// A copy of this type, as ListViewItem.Clone makes it on .NET Framework; Mono's makes a plain
        /// ListViewItem, whose values go into one of this type here.
        /// </summary>
        public override object Clone()
        {
            ListViewItem copy = (ListViewItem)base.Clone();
            if (copy is ExListViewItem)
            {
                return copy;
            }
            ExListViewItem item = new ExListViewItem();
            item.Name = copy.Name;
            item.Text = copy.Text;
            item.ImageIndex = copy.ImageIndex;
            item.StateImageIndex = copy.StateImageIndex;
            item.Tag = copy.Tag;
            return item;
        }
    }
}
