/*
 * Holds the session-wide settings and object graph of the analysis program: database mode and SQL
 * Server instance, receiver count and selection, login state, and the group, PC, user and security
 * objects created with each instance. Its methods work on a Windows Forms tree of ExTreeNode
 * objects whose Transmitter carries an ID, a Terminal flag, a group number and a terminal number.
 * GetAllNodes flattens a subtree depth-first. AllTerminal numbers and names the terminal nodes of
 * that flat list from the PC's TbTrn table, and GroupColor turns a terminal's entry in
 * Group.GroupID into a color. GetRootNode walks upward from a node, and RootNode,
 * GetTerminalRootNode and GetPcRootNode turn those walks into one path array per terminal node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Data.OleDb;

namespace AnalysisMD
{
    public class GlobalData : IDisposable
    {
        /// <summary>
        /// テストモード
        /// </summary>
        public bool IsTestMode = false;

        /// <summary>
        /// 今回解析機能対応にてSQLとACCESSの読込モードを採用した
        /// </summary>
        public const bool VieWer = false;

        /// <summary>
        /// データベースにSQLSERVER
        /// </summary>
        public const int SQLSERVER = 0;

        /// <summary>
        /// データベースにACCESSmdb
        /// </summary>
        public const int ACCESSMDB = 1;

        /// <summary>
        /// ファイルの格納先
        /// </summary>
        public const string FILEDIRECTRY = "C:\\JALVALOR\\MD8";

        /// <summary>
        /// ACCESSファイルのパスワード
        /// </summary>
        public const string FILEPASSWARD = "<ACCESS_DB_PASSWORD>";  

        /// <summary>
        /// SQLサーバー環境
        /// </summary>
        private const string SQLSERVERINSTANCE = @".\MD8DATA";

        /// <summary>
        /// SQLサーバー環境
        /// </summary>
        private string m_Instance = @".\MD8DATA";

        /// <summary>
        /// SQLサーバー環境
        /// </summary>
        public string Instance
        {
            // Starts equal to SQLSERVERINSTANCE; the setter stores any value as given, empty or
            // null included.
            get { return m_Instance; }
            set { m_Instance = value; }
        }

        /// <summary>
        /// 接続データベースモード
        /// </summary>
        private int m_UseDB = SQLSERVER;

        /// <summary>
        /// 接続モード
        /// </summary>
        public int UseDB
        {
            // Compared against SQLSERVER (0) or ACCESSMDB (1) and starts as SQLSERVER; the setter
            // accepts any int, so other values match neither constant.
            get { return m_UseDB; }
            set { m_UseDB = value; }
        }


        /// <summary>
        /// 受信器の数
        /// </summary>
        private int m_ReceiverCount = 0;

        /// <summary>
        /// 受信器の数
        /// </summary>
        public int ReceiverCount
        {
            get { return m_ReceiverCount; }
            set { m_ReceiverCount = value; }
        }

        /// <summary>
        /// 現在の受信器選択位置
        /// </summary>
        private int m_ReceiverIndex = 0;

        /// <summary>
        /// 現在の受信器選択位置
        /// </summary>
        public int ReceiverIndex
        {
            // Starts at 0 and is not range-checked here against ReceiverCount or Receivers, so
            // readers must check bounds before indexing with it.
            get { return m_ReceiverIndex; }
            set { m_ReceiverIndex = value; }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_errmsg;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string Errmsg
        {
            get { return m_errmsg; }
            set { m_errmsg = value; }
        }

      　/// <summary>
　　 /// PC側でのログ開始時間
　　 /// </summary>
        private DateTime m_logStartDate = DateTime.Now;

      　/// <summary>
　　 /// PC側でのログ開始時間
　　 /// </summary>
        public DateTime LogStartDate
        {
            // The backing field takes DateTime.Now when the instance is constructed, so an unset
            // value reports the construction time.
            get { return m_logStartDate; }
            set { m_logStartDate = value; }
        }

        /// <summary>
        /// グループ情報
        /// </summary>
        private GroupData m_group = new GroupData();

        /// <summary>
        /// グループ情報
        /// </summary>
        public GroupData Group
        {
            // GroupColor reads GroupID and GroupColor1 to GroupColor6 through this object, so
            // replacing it changes the colors returned from the next call on.
            get { return m_group; }
            set { m_group = value; }
        }

        /// <summary>
        /// PC情報
        /// </summary>
        private PCData m_PC = new PCData();

        /// <summary>
        /// PC情報
        /// </summary>
        public PCData PC
        {
            get { return m_PC; }
            set { m_PC = value; }
        }


        /// <summary>
        /// ユーザー情報
        /// </summary>
        private UserData m_user = new UserData();

        /// <summary>
        /// ユーザー情報
        /// </summary>
        public UserData User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        /// <summary>
        /// 取消を押されたらtrue
        /// </summary>
        private bool m_isCancelLogin = false;

        /// <summary>
        /// 取消を押されたらtrue
        /// </summary>
        public bool IsCancelLogin
        {
            get { return m_isCancelLogin; }
            set { m_isCancelLogin = value; }
        }

        /// <summary>
        /// セキュリティ情報
        /// </summary>
        private Security m_security = new Security();

        /// <summary>
        /// セキュリティ情報
        /// </summary>
        public Security Security
        {
            get { return m_security; }
            set { m_security = value; }
        }

        /// <summary>
        /// 受信器のハンドル
        /// </summary>
        private ExTreeNode[] m_receivers = new ExTreeNode[0];

        /// <summary>
        /// 受信器のハンドル
        /// </summary>
        public ExTreeNode[] Receivers
        {
            get { return m_receivers; }
            set { m_receivers = value; }
        }

        /// <summary>
        /// 送信器のハンドル
        /// </summary>
        private ExTreeNode[] m_terminals = new ExTreeNode[0];

        /// <summary>
        /// 送信器のハンドル
        /// </summary>
        public ExTreeNode[] Terminals
        {
            get { return m_terminals; }
            set { m_terminals = value; }
        }

       　/// <summary>
　　 /// クローン作成
　　 /// </summary>
　　 /// <returns>クローン</returns>
        public GlobalData Clone()
        {
            // MemberwiseClone gives a shallow copy: value fields are copied, but the clone shares
            // the same Group, PC, User, Security and node arrays, so edits to their contents show
            // through both instances.
            return (GlobalData)this.MemberwiseClone();
        }

       　/// <summary>
　　 /// グループ情報を取得
　　 /// </summary>
　　 /// <param name="_terminal">送信器</param>
　　 /// <returns>送信器色</returns>
        public Color GroupColor(ExTreeNode _terminal)
        {
            //Hashtableを直接参照
            Hashtable groupnos = this.Group.GroupID;
            object obj;
            Color coll = this.Group.GroupColor1;
            //ハッシュテーブルからグループ番号を参照
            obj = groupnos[_terminal.Transmitter.ID.ToString()];
            // The lookup uses the ID's string form; Hashtable matches keys by type and value, so
            // an entry stored under a numeric key is not found and the terminal falls to group 1.
            if (obj != null)
            {
                // Writes the group number back onto the transmitter as a side effect. Example:
                // GroupID["105"] = 3 sets GroupNo to 3 for the node whose ID is 105; stored text
                // that is not numeric makes Convert.ToInt32 throw FormatException.
                _terminal.Transmitter.GroupNo = Convert.ToInt32(obj.ToString());
            }
            else
            {
                //グループを1に設定（緑）
                _terminal.Transmitter.GroupNo = 1;
            }
            //送信器(ノード)の背景色を設定
            switch (_terminal.Transmitter.GroupNo)
            {
                case 1:
                    coll = this.Group.GroupColor1;
                    break;
                case 2:
                    coll = this.Group.GroupColor2;
                    break;
                case 3:
                    coll = this.Group.GroupColor3;
                    break;
                case 4:
                    coll = this.Group.GroupColor4;
                    break;
                case 5:
                    coll = this.Group.GroupColor5;
                    break;
                case 6:
                    coll = this.Group.GroupColor6;
                    break;
                // A number outside 1 to 6, such as 0 or 7, returns GroupColor1, but GroupNo keeps
                // the out-of-range value written above.
                default:
                    coll = this.Group.GroupColor1;
                    break;
            }
            return coll;
        }

       　/// <summary>
　　 /// 受信器情報を取得
　　 /// </summary>
　　 /// <param name="_receivercollection">送信器</param>
　　 /// <returns>送信器のノード配列</returns>
        public ExTreeNode[] AllReceiver(TreeNodeCollection _receivercollection)
        {
            ExTreeNode[] ExTree = new ExTreeNode[_receivercollection.Count];
            for (int cnt = 0; cnt < _receivercollection.Count; cnt++)
            {
                // The as cast leaves null in a slot whose child is not an ExTreeNode, so slot
                // indexes still match the collection's; an empty collection gives an empty array.
                ExTree[cnt] = _receivercollection[cnt] as ExTreeNode;
            }
            return ExTree;
        }

     　/// <summary>
　　 /// 送信器情報を取得
　　 /// </summary>
　　 /// <param name="_nodreceiver">受信器のノード</param>
　　 /// <param name="receivercnt">受信器数</param>
　　 /// <returns>送信器のノード配列</returns>
        public ExTreeNode[] AllTerminal(ExTreeNode _nodreceiver, int receivercnt)
        {
            int i, j;
            // Restarts at 0 on every call, so terminals are numbered 1, 2, 3 and onward in the
            // depth-first order of this call alone.
            int TerminalCount = 0;
            ArrayList d = new ArrayList();

            // Every pass would walk the same _nodreceiver subtree, so the subtree is walked at
            // most once whatever receivercnt is above 0.
            for (i = 0; i < receivercnt && i < 1; i++)
            {
                // Flattens the receiver's descendants, not the receiver itself. When receivercnt
                // is 0 or less the loop does not run and an empty array is returned.
                ArrayList nodes = GetAllNodes(_nodreceiver.Nodes);

                for (j = 0; j < nodes.Count; j++)
                {
                    ExTreeNode tr3 = nodes[j] as ExTreeNode;
                    if (tr3.Transmitter.Terminal)
                    {
                        TerminalCount++;
                        // Example: descendants A (not terminal), B (terminal) and C (terminal)
                        // give B TerminalNo 1 and C TerminalNo 2; A is skipped, but its children
                        // were already in the flat list.
                        tr3.Transmitter.TerminalNo = TerminalCount;
                        // Builds a DataTable filter with the ID quoted, e.g. 送信器ID = '105'; only
                        // the first matching row supplies the name, and with no match the existing
                        // Name is kept.
                        DataRow[] rows = this.m_PC.TbTrn.Select("送信器ID = '" + tr3.Transmitter.ID.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            tr3.Transmitter.Name = rows[0]["送信器名称"].ToString();
                        }
                        d.Add(nodes[j]);
                    }
                }
            }

            ExTreeNode[] ExTree = new ExTreeNode[d.Count];
            for (i = 0; i < d.Count; i++)
            {
                ExTree[i] = d[i] as ExTreeNode;
            }
            return ExTree;
        }

       　/// <summary>
　　 /// 最上位ノードまでのパスを取得
　　 /// </summary>
　　 /// <param name="node"></param>
　　 /// <returns></returns>
        public ArrayList GetRootNode(ExTreeNode node)
        {
            ArrayList RootNodes = new ArrayList();
            ExTreeNode parent = new ExTreeNode();

            RootNodes.Add(node);
            parent = node.Parent as ExTreeNode;

            while (parent != null)
            {
                // An ancestor whose SelectedImageIndex is 1 ends the walk and is not added.
                // Example: R (image 1) > A > B > T gives [T, B, A] for T; with no such ancestor
                // the top node is included.
                if (parent.SelectedImageIndex == 1)
                {
                    break;
                }
                else
                {
                    RootNodes.Add(parent);
                }

                if (parent.Parent != null)
                {
                    parent = parent.Parent as ExTreeNode;
                }
                else
                {
                    parent = null;
                }
            }
            return RootNodes;
        }

        /// <summary>
        /// Returns every node below the collection in depth-first pre-order, parents before
        /// children: A with children A1 and A2, then B, gives A, A1, A2, B.
        /// </summary>
        public ArrayList GetAllNodes(TreeNodeCollection Nodes)
        {
            ArrayList RootNodes = new ArrayList();

            // The foreach casts each node to ExTreeNode, so a plain TreeNode anywhere in the
            // subtree raises InvalidCastException.
            foreach (ExTreeNode n in Nodes)
            {
                RootNodes.Add(n);
                if (n.GetNodeCount(false) > 0)
                {
                    RootNodes.AddRange(GetAllNodes(n.Nodes));
                }
            }
            return RootNodes;
        }

       　/// <summary>
　　 /// 最上位ノードまでのパスを取得(送信器ベース)
　　 /// </summary>
　　 /// <param name="node"></param>
　　 /// <returns></returns>
        public List<ExTreeNode[]> GetTerminalRootNode(ExTreeNode node)
        {
            // Passes the node and its ancestors up to the stop point, so the result has one path
            // for the node and for each of those ancestors whose Transmitter.Terminal is true.
            ArrayList TerminalNodes = GetRootNode(node);
            return this.RootNode(TerminalNodes);
        }

        /// <summary>
        /// パスを生成
        /// </summary>
        /// <param name="ar">送信器のパス</param>
        /// <returns>送信器のパスの配列</returns>
        private List<ExTreeNode[]> RootNode(ArrayList ar)
        {
            List<ExTreeNode[]> rootnodes = new List<ExTreeNode[]>();
            ArrayList a = new ArrayList();
            // Each terminal entry gives one array from GetRootNode, ordered from that node upward;
            // non-terminal entries give nothing, so input with no terminals yields an empty list.
            for (int i = 0; i < ar.Count; i++)
            {
                ExTreeNode tn = ar[i] as ExTreeNode;
                if (tn.Transmitter.Terminal)
                {
                    a = GetRootNode(tn);
                    ExTreeNode[] en = new ExTreeNode[a.Count];
                    for (int j = 0; j < a.Count; j++)
                    {
                        en[j] = a[j] as ExTreeNode;
                    }
                    rootnodes.Add(en);
                }
            }
            return rootnodes;
        }


       　/// <summary>
　　 /// 送信器のパスを生成 (送信器ベース)
　　 /// </summary>
　　 /// <param name="node">ノード</param>
　　 /// <returns>送信器名</returns>
        public List<ExTreeNode[]> GetPcRootNode(ExTreeNode node)
        {
            // Starts from the node's descendants only; the node itself can still appear inside
            // paths as an ancestor unless its SelectedImageIndex is 1.
            ArrayList TerminalNodes = GetAllNodes(node.Nodes);
            return this.RootNode(TerminalNodes);
        }

        /// <summary>
        /// リリース
        /// </summary>
        public void Dispose()
        {
        }

    }
}
