/*
 * Extends TreeNode and TreeView for the device tree. Each ExTreeNode carries the PC, receiver and
 * transmitter data of its node, transmitter status info, buffered log, nearest, monitor and
 * warning data, and a collection flag. The constructor creates the data objects. Clone gives the
 * copy its own clones of the PC, receiver and transmitter data but shares every other carried
 * object with the original. ExNext, ExChild and ExParent are public links kept beside the TreeView
 * hierarchy. ExTreeView adds only the designer component container and its disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;  // TreeViewで使用


namespace AnalysisMD
{
    /// <summary>
    /// 【送信機情報を格納するクラス】
    /// </summary>
    public class ExTreeNode : TreeNode
    {
        /// <summary>
        /// class変数
        /// </summary>
        private PCData m_pc;                   //パソコンツリー配置配列の管理
        private ReceiverData m_receiver;       //受信機データ管理
        private TransmitterData m_Transmitter; //送信機データ管理
        /// <summary>
        /// These field initializers run before the constructor body, which then assigns a new
        /// TransmitterInfo again.
        /// </summary>
        private TransmitterInfo m_Info = new TransmitterInfo();         //送信機情報
        private TotalFlag m_flag = new TotalFlag();                     //演算フラグ演算
        private BufferData.LogData m_logdata = new BufferData.LogData();    // ログ値(5分更新)
        /// <summary>
        /// True by default; Clone does not assign it.
        /// </summary>
        private bool m_isCollection = true;         // 集録するかどうか

        private BufferData.NearData m_near = new BufferData.NearData();     // 最近傍データ

        private BufferData.MonitorData m_monitor = new BufferData.MonitorData();  // モニターデータ

        private BufferData.WarningData m_warning = new BufferData.WarningData();  // 警報用データ

        /// <summary>
        /// インスタンス配列
        /// </summary>
        public ExTreeNode()
        {
            m_pc = new PCData();                      // パソコンツリー配置配列を作成
            m_receiver = new ReceiverData();          // 受信機データ配置配列を作成
            m_Transmitter = new TransmitterData();    // 送信機データ配置配列を作成
            m_Info = new TransmitterInfo();           // 送信機情報配置配列を作成
        }

        /// <summary>
        /// property パソコンデータ
        /// </summary>
        public PCData PC
        {
            get
            {
                return m_pc;
            }
            set
            {
                m_pc = value;
            }
        }

        /// <summary>
        /// property 受信機データ
        /// </summary>
        public ReceiverData Receiver
        {
            get
            {
                return m_receiver;
            }
            set
            {
                m_receiver = value;
            }
        }

        /// <summary>
        /// property 送信機データ
        /// </summary>
        public TransmitterData Transmitter
        {
            get
            {
                return m_Transmitter;
            }
            set
            {
                m_Transmitter = value;
            }
        }

        /// <summary>
        /// property 送信機情報
        /// </summary>
        public TransmitterInfo Info
        {
            get
            {
                return m_Info;
            }
            set
            {
                m_Info = value;
            }
        }

        public BufferData.LogData LogData
        {
            get { return m_logdata; }
            set
            {
                m_logdata = value;
            }
        }

        /// <summary>
        /// 集録する
        /// </summary>
        public bool IsCollection
        {
            get { return m_isCollection; }
            set { m_isCollection = value; }
        }

        /// <summary>
        /// 最近傍データ
        /// </summary>
        public BufferData.NearData Near
        {
            get { return m_near; }
            set { m_near = value; }
        }

        /// <summary>
        /// モニターデータ
        /// </summary>
        public BufferData.MonitorData Monitor
        {
            get { return m_monitor; }
            set { m_monitor = value; }
        }

        /// <summary>
        /// 警報用データ
        /// </summary>
        public BufferData.WarningData Warning
        {
            get { return m_warning; }
            set { m_warning = value; }
        }

        /// <summary>
        /// Plain public fields, separate from the base class's Nodes and Parent. Adding or removing
        /// tree nodes does not change them.
        /// </summary>
        public string m_title;
        public ExTreeNode ExNext;
        public ExTreeNode ExChild;
        public ExTreeNode ExParent;

        public override object Clone()
        {
            // The cast requires base.Clone to produce an ExTreeNode. The three data objects are
            // then cloned, so edits to the copy's settings do not reach the original.
            ExTreeNode temp = (ExTreeNode)base.Clone();
            temp.PC = m_pc.Clone();
            temp.Receiver = m_receiver.Clone();
            temp.Transmitter = m_Transmitter.Clone();
            // From here on the copy gets the same instances as the original. Changing Info,
            // LogData, Near, Monitor or Warning through either node is visible in the other.
            temp.Info = m_Info;
            temp.LogData = m_logdata;
            temp.Near = m_near;
            temp.Monitor = m_monitor;
            temp.Warning = m_warning;
            // The links still point at the original's neighbors, not at nodes of the cloned
            // subtree.
            temp.ExNext = ExNext;
            temp.ExChild = ExChild;
            temp.ExParent = ExParent;
            return temp;
        }
    }
    public class ExTreeView : TreeView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ExTreeView()
        {
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets its owner dispose this view together with the
        /// container's other components.
        /// </summary>
        public ExTreeView(IContainer container)
        {
            ///
            /// Windows.Forms クラス構成デザイナ サポートに必要です。
            ///
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// MouseWheel イベント
        /// </summary>
        /// <param name="e">Eventが渡されます</param>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            // Only forwards to the base handler.
            base.OnMouseWheel(e);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose, not on the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
