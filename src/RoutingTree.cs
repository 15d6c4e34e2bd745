/*
 * Drives a radio-route editor built from an owner-drawn tree, whose root PC node holds receiver
 * and transmitter nodes, and a list of unplaced transmitters, and moves nodes between the two by
 * drag and drop. Callers set the root node, the unplaced nodes, the context menus and p_data, then
 * call RootingTreeView to fill both controls. The tree's DrawNode handler then paints each row's
 * icon, box, connectors and status icons. Each drop that changes the route calls IsChangeRooting;
 * on its first confirmed call it snapshots the tree and list, greys both controls and raises
 * ChangeRooting, after which UndoSetting restores the snapshot and CompleteSetting leaves edit
 * mode. Logging flags set from outside block drags or add a second confirmation, and image index
 * 0, 1 or 2 on a node selects PC, receiver or transmitter handling in menus and drawing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using AnalysisMD.ds;

namespace AnalysisMD
{
    /// <summary>
    /// 無線経路作成画面閲覧コントロール
    /// </summary>
    public class RoutingTree
    {

        #region プロパティ
        /// <summary>PCのノードを設定／取得します</summary>
        public ExTreeNode p_PCNode
        {
            // Root node that RootingTreeView places as the single top-level node of the tree;
            // IsChangeRooting copies its transmitter data into the backup and UndoSetting replaces
            // it with a restored copy.
            get { return m_nodPC; }
            set { m_nodPC = value; }
        }

        /// <summary>
        /// Transmitter nodes shown in the list view rather than the tree; RootingTreeView turns
        /// each non-null entry into a list item keyed by its hex ID, and null entries are skipped.
        /// </summary>
        public ExTreeNode[] p_NoTransmitterNode
        {
            get { return m_NoTransmitterNode; }
            set { m_NoTransmitterNode = value; }
        }

        /// <summary>PCメニューを設定／取得します</summary>
        public ContextMenuStrip p_cmsPC
        {
            // Menu attached to the tree when a node with image index 0 is selected; its item 0 is
            // disabled while route editing is active.
            get { return cmsPC; }
            set { cmsPC = value; }
        }

        /// <summary>警戒区域設定メニューを設定／取得します</summary>
        public ContextMenuStrip p_cmsReceiverMenu
        {
            // Menu for image index 1 nodes; its item 0 follows the same rule and is disabled while
            // editing.
            get { return cmsReceiverMenu; }
            set { cmsReceiverMenu = value; }
        }

        /// <summary>送信器設定メニューを設定／取得します</summary>
        public ContextMenuStrip p_cmsTransmitterMenu
        {
            // Menu for image index 2 nodes; SelectNodeContectStatus needs it to have at least six
            // items, since it sets items 0, 2 and 5.
            get { return cmsTransmitterMenu; }
            set { cmsTransmitterMenu = value; }
        }

        /// <summary>
        /// Menu assigned to the list view on a click, but only while the list holds at least one
        /// item.
        /// </summary>
        public ContextMenuStrip p_cmsList
        {
            get { return cmsList; }
            set { cmsList = value; }
        }
        /// <summary>
        /// Vertical inset used by the drawing routines: icons, status icons and node boxes start 2
        /// pixels below the row top, and the node icon is also trimmed 2 pixels at the bottom.
        /// </summary>
        private const int OffsetY = 2;//y方向に2ピクセルオフセット

        /// <summary>
        /// 無線経路の変更状態を取得します
        /// </summary>
        public bool p_ChangeCheck
        {
            // True between a confirmed IsChangeRooting and CompleteSetting; while true, drops skip
            // the confirmation dialog and item 0 of each node menu is disabled.
            get { return m_changeCheck; }
            set { m_changeCheck = value; }
        }
        private bool m_changeCheck;

        /// <summary>
        /// 手動収集を行っているかを取得／設定します
        /// </summary>
        public bool p_isManualLogging
        {
            // While true, drags cannot start in either control, drops show a warning and change
            // nothing, and transmitter menu items 2 and 5 are disabled.
            get { return m_ismanualLogging; }
            set { m_ismanualLogging = value; }
        }
        private bool m_ismanualLogging;

        /// <summary>
        /// 自動収集を行っているかを取得／設定します
        /// </summary>
        public bool p_isAutoLogging
        {
            // Read by IsChangeRooting, which asks for a second confirmation before route editing
            // can start while this is true.
            get { return m_isautoLogging; }
            set { m_isautoLogging = value; }
        }
        private bool m_isautoLogging;

        /// <summary>
        /// 収録をキャンセルしたかを取得／設定します
        /// </summary>
        public bool p_isLogCancel
        {
            // Set to true when route editing starts and cleared again by CompleteSetting.
            get { return m_islogcancel; }
            set { m_islogcancel = value; }
        }
        private bool m_islogcancel;

        /// <summary>
        /// 警報・異常アイコンのシグナル点灯中かを取得／設定します
        /// </summary>
        public bool p_isWarningStart
        {
            // Read by TreeDrawIcon for terminal transmitters: when false the plain transmitter
            // icon is drawn whatever the warnings, so flipping it between repaints alternates the
            // warning icons with the plain one.
            get { return m_iswarningStart; }
            set { m_iswarningStart = value; }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// Shared data object; the constructor leaves it null, so p_data must be assigned before
        /// dragging nodes, painting terminal transmitters or starting an edit, since GroupColor,
        /// treeNetwork_DragOver, AddNoRegList and InfoCopy read it.
        /// </summary>
        protected GlobalData m_data;
        /// <summary>
        /// Snapshot of the root node taken by IsChangeRooting and cloned back by UndoSetting.
        /// </summary>
        ExTreeNode m_nodPCBackUp = new ExTreeNode();
        ExTreeNode m_nodPC = new ExTreeNode();
        /// <summary>
        /// Starts empty so that RootingTreeView can run before any unplaced nodes are assigned.
        /// </summary>
        ExTreeNode[] m_NoTransmitterNode = new ExTreeNode[0];
        ExTreeView treeNetwork;
        ListView lstRooting;
        /// <summary>
        /// List snapshot taken together with m_nodPCBackUp; it stays null until the first confirmed
        /// IsChangeRooting, so UndoSetting depends on that call having happened.
        /// </summary>
        ExListViewItem[] lstitemsBackup;
        ImageList imgList;
        ContextMenuStrip cmsPC = new ContextMenuStrip();
        ContextMenuStrip cmsReceiverMenu = new ContextMenuStrip();
        ContextMenuStrip cmsTransmitterMenu = new ContextMenuStrip();
        ContextMenuStrip cmsList = new ContextMenuStrip();
        /// <summary>
        /// Starts true so that warning icons are drawn until a caller turns them off.
        /// </summary>
        bool m_iswarningStart = true;//警報が点灯状態

        clsDebugLog m_debug = new clsDebugLog();//テスト用デバッグログクラス
        frmReceiverSetting m_frmBaseSetting = new frmReceiverSetting();//受信器情報設定フォーム
        frmManualCom m_frmExtention = new frmManualCom();//手動収集フォーム
        /// <summary>
        /// Drag cursor shown by both GiveFeedback handlers; lstRooting_ItemDrag sets it for list
        /// drags and treeNetwork_MouseDown sets it for tree drags.
        /// </summary>
        Cursor m_Cursor; //ドラッグ用カーソル
        /// <summary>
        /// Horizontal connector length, computed when the root row is painted and reused by every
        /// other row.
        /// </summary>
        int m_linelength; //ノード横線の長さ

        #endregion



        #region コンストラクタ

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingTree"/> class.
        /// </summary>
        /// <param name="_treeNetwork">ExTreeView型、無線経路を表示するツリービューを指定します</param>
        /// <param name="_lstRooting">ListView型、未登録無線機を表示するリストビューを指定します</param>
        /// <param name="_imgList">ImageList型、アイコンのイメージリストを指定します</param>
        public RoutingTree(ExTreeView _treeNetwork, ListView _lstRooting, ImageList _imgList)
        {
            //コントロール格納
            this.treeNetwork = _treeNetwork;
            // The controls are kept for the object's lifetime and nothing is drawn here; the
            // caller fills p_PCNode, p_NoTransmitterNode, the menus and p_data, then calls
            // RootingTreeView.
            this.lstRooting = _lstRooting;
            this.imgList = _imgList;

            //イベント接続(treeNetwork)
            this.treeNetwork.ItemDrag += new ItemDragEventHandler(treeNetwork_ItemDrag);
            // Handlers are attached once for each instance, so two RoutingTree objects built on
            // the same controls would each receive every event.
            this.treeNetwork.DragDrop += new DragEventHandler(treeNetwork_DragDrop); ;
            this.treeNetwork.DragOver += new DragEventHandler(treeNetwork_DragOver);
            this.treeNetwork.GiveFeedback += new GiveFeedbackEventHandler(treeNetwork_GiveFeedback);
            this.treeNetwork.MouseDown += new MouseEventHandler(treeNetwork_MouseDown);
            this.treeNetwork.DrawNode += new DrawTreeNodeEventHandler(treeNetwork_DrawNode);
            this.treeNetwork.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeNetwork_NodeMouseClick);
            this.treeNetwork.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeNetwork_NodeMouseDoubleClick);

            //イベント接続(lstRooting)
            this.lstRooting.MouseClick += new MouseEventHandler(lstRooting_MouseClick);
            // The list takes part in drags in both directions: it starts drags of its own items
            // and accepts tree nodes dropped back onto it.
            this.lstRooting.ItemDrag += new ItemDragEventHandler(lstRooting_ItemDrag);
            this.lstRooting.DragDrop += new DragEventHandler(lstRooting_DragDrop);
            this.lstRooting.DragEnter += new DragEventHandler(lstRooting_DragEnter);
            this.lstRooting.DragOver += new DragEventHandler(lstRooting_DragOver);
            this.lstRooting.GiveFeedback += new GiveFeedbackEventHandler(lstRooting_GiveFeedback);


        }
        #endregion

        #region パブリック関数

        /// <summary>無線経路作成ＴＲＥＥビュー上に指定されたツリーノードを描画します</summary>
        public void RootingTreeView()
        {
            // Rebuilds both controls from m_NoTransmitterNode and m_nodPC; any exception is logged
            // through m_debug and is not rethrown.
            try
            {
                // The list is rebuilt first and outside BeginUpdate, which suspends repainting of
                // the tree only.
                DrawList(m_NoTransmitterNode);
                treeNetwork.BeginUpdate();
                treeNetwork.Nodes.Clear();
                treeNetwork.Nodes.Add(m_nodPC);
                // OwnerDrawAll hands every row to treeNetwork_DrawNode, so none of the row's look
                // comes from the default renderer.
                treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;            // ツリーの描画モードは「OwnerDrawAll」です。
                // 47 pixels match the icon column width passed to TreeDrawLine and leave room for
                // the power icon, which TreeDrawInfo places 26 pixels below the row top with a
                // height of 19, ending at pixel 45.
                treeNetwork.ItemHeight = 47;                                     // ノードの高さを指定します。

                treeNetwork.ImageList = imgList;
                // TopNode is the root just added, so every level of the tree is expanded.
                treeNetwork.TopNode.ExpandAll();                                 //全てのノードを展開
                treeNetwork.Select();                                            //TreeViewにフォーカスをセット
                treeNetwork.EndUpdate();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("RootingTreeView", e);
            }
        }

        #endregion

        #region リストビューイベント

        /// <summary>
        /// リストビュー右クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRooting_MouseClick(object sender, MouseEventArgs e)
        {
            //リストビュー内にアイテムがある場合
            if (this.lstRooting.Items.Count > 0)
            {
                // A click with any button re-evaluates the menu, so a right click on an empty list
                // shows no menu.
                this.lstRooting.ContextMenuStrip = (ContextMenuStrip)cmsList;
            }else this.lstRooting.ContextMenuStrip = null;
        }

        /// <summary>リストビューＩｔｅｍドラッグ開始イベント</summary>
        private void lstRooting_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Drags from the list are refused entirely during manual logging.
            if (m_ismanualLogging) return;

            //左クリックのみドラッグする
            if (e.Button == MouseButtons.Left)
            {
                ListView view = (ListView)sender;
                // The drag cursor is the transmitter icon scaled to half its width and height.
                Icon ico = Properties.Resources.icon_送;
                Bitmap bmp = new Bitmap(ico.ToBitmap(), ico.ToBitmap().Width / 2, ico.ToBitmap().Height / 2);
                this.m_Cursor = new Cursor(bmp.GetHicon());
                // The item is handed over as ExListViewItem, the type that the drag-over and drop
                // handlers of both controls test for.
                view.DoDragDrop((ExListViewItem)e.Item, DragDropEffects.All);
            }
        }

        /// <summary>
        /// Sets the effect for list items dragged over the list: Shift (KeyState bit 4) gives Move,
        /// and Ctrl (bit 8) or the left button alone (KeyState exactly 1) gives Copy; any other key
        /// mix leaves the effect as it was.
        /// </summary>
        private void lstRooting_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ExListViewItem)))
            {
                if ( (e.KeyState & 4) > 0 )
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if ((e.KeyState == 1) || (e.KeyState & 8) > 0 )
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>リストビュードラッグ中イベント</summary>
        private void lstRooting_DragOver(object sender, DragEventArgs e)
        {
            // Judges only tree nodes; for dragged list items the effect set in
            // lstRooting_DragEnter stays in place.
            if (e.Data.GetDataPresent(typeof(ExTreeNode)))
            {
                Point targetPoint = lstRooting.PointToClient(new Point(e.X, e.Y));
                // GetItemAt returns null over empty space, a case the Copy branch below covers.
                ExListViewItem targetNode = (ExListViewItem)lstRooting.GetItemAt(targetPoint.X, targetPoint.Y);
                ExTreeNode node = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));

                //送信器のみドラッグ可能
                if (node.SelectedImageIndex != 2)
                {
                    // SelectedImageIndex 2 marks a transmitter, so PC and receiver nodes get no
                    // drop effect over the list.
                    e.Effect = DragDropEffects.None;
                    return;
                }

                //リストビュー内にドラッグされた場合
                if (targetNode != null)
                {
                    // Highlighting the item under the pointer only marks the spot; the drop itself
                    // appends the node at the end of the list.
                    this.lstRooting.Select();
                    targetNode.Selected = true;
                    e.Effect = DragDropEffects.Move;
                }
                //リストビュー外にドラッグされた場合
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
                return;
            }
        }

        /// <summary>リストビュードロップイベント</summary>
        private void lstRooting_DragDrop(object sender, DragEventArgs e)
        {
            // Checked before the data type, so every drop onto the list is refused while manual
            // logging runs.
            if (m_ismanualLogging)
            {
                MessageBox.Show("収録データ収集中は無線経路変更できません。", "無線経路変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // ドラッグされたデータの型を調べる 
            if (e.Data.GetDataPresent(typeof(ExListViewItem)))
            {
                // Dropping a list item back onto the list changes nothing; only the effect is set.
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(ExTreeNode)))
            {
                // IsChangeRooting returns true at once when editing is already on; otherwise it
                // asks for confirmation and, on OK, snapshots the tree and list before anything
                // here is changed.
                if (IsChangeRooting())
                {
                    ListView addto = (ListView)sender;
                    ExTreeNode AddNode = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));
                    // ListNode and AddNode are the same object; removing it from the tree keeps
                    // the node itself, with its children, for the list.
                    ExTreeNode ListNode = AddNode;
                    // Removal runs first so that DeleteTransmitterNode still sees the parent and
                    // can mark a parent transmitter left with no children as terminal.
                    DeleteTransmitterNode(AddNode);
                    // Adds the node and each of its descendants as separate list items and clears
                    // their child collections.
                    AddNoRegList(addto, ListNode);
                    // The lookup key is the hex ID, which finds the item only when the first line
                    // of the node's Tag holds that same hex text, because AddNoRegList names the
                    // item from that line.
                    lstRooting.Items[ListNode.Transmitter.ID.ToString("X")].Selected = true;
                    lstRooting.Select();
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            
        }


        /// <summary>
        /// リストビューのカーソル形状設定イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRooting_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // カーソル形状をドラッグするノードによって変更する
            e.UseDefaultCursors = false;

            // Move, Copy and Link all show the custom drag cursor; only a None effect falls back
            // to the system cursors.
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = this.m_Cursor;
            }
            else if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Cursor.Current = this.m_Cursor;
            }
            else if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                Cursor.Current = this.m_Cursor;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }

        #endregion


        #region superTree・ListView共通イベント


        /// <summary>Treeビュー「DrawNode」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks> Treeビュー「DrawNode」イベント。</remarks>
        private void treeNetwork_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Paints one row; exceptions are logged so that a failing row does not stop the rest
            // of the tree from painting.
            try
            {
                if (e.Node == null)
                    return;

                // Nodes that are not visible, such as those under a collapsed parent, are not
                // painted.
                if (e.Node.IsVisible == false)
                    return;

                treeNetwork.SuspendLayout();

                // The icon goes first, then the filled node box, then the connectors and status
                // icons, so that later drawing lies on top.
                TreeDrawIcon(e);            //アイコン描写
                TreeDrawNode(e);            //ノード描写
                // 47 is the icon column width: the horizontal connector then ends at the node box
                // X minus 45, which is the left edge of a transmitter's icon as TreeDrawIcon
                // places it.
                TreeDrawLine(e, 47);//ライン描写

                treeNetwork.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("treeNetwork_DrawNode", ex);
            }
        }

        #endregion

        #region 無線経路作成ＴＲＥＥビューイベント


        /// <summary>Treeビュー「MouseDown」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Treeビュー「MouseDown」イベント。</remarks>
        private void treeNetwork_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer for any button, so the matching menu and drag
            // cursor are ready before a drag or menu starts; presses outside a label or icon leave
            // the selection as it was.
            try
            {
                ExTreeView tv = (ExTreeView)sender;
                TreeViewHitTestInfo hitTest = tv.HitTest(e.Location);

                if (hitTest.Location == TreeViewHitTestLocations.Label ||
                    hitTest.Location == TreeViewHitTestLocations.Image)
                {
                    ExTreeNode node = (ExTreeNode)tv.GetNodeAt(e.X, e.Y);
                    tv.SelectedNode = hitTest.Node;
                    // Swaps the tree's context menu to the one for this node type and sets the
                    // states of its items.
                    this.SelectNodeContectStatus(tv.SelectedNode);

                    // Receivers and the PC get the default cursor; transmitters get the half-size
                    // transmitter icon, which treeNetwork_GiveFeedback shows while the node is
                    // dragged.
                    if (tv.SelectedNode.ImageIndex == 1)
                    {
                        m_Cursor = Cursors.Default;
                    }
                    else if(treeNetwork.SelectedNode.ImageIndex == 2)
                    {
                        Icon ico = Properties.Resources.icon_送;
                        Bitmap bmp = new Bitmap(ico.ToBitmap(), ico.ToBitmap().Width / 2, ico.ToBitmap().Height / 2);
                        this.m_Cursor = new Cursor(bmp.GetHicon());
                    }
                    else
                    {
                        m_Cursor = Cursors.Default;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("treeNetwork_MouseDown", ex);
            }
        }


        /// <summary>Treeビュー「NodeMouseDoubleClick」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Treeビュー「NodeMouseDoubleClick」イベント。</remarks>
        private void treeNetwork_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }


        /// <summary>Treeビュー「NodeMouseClick」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Treeビュー「NodeMouseClick」イベント。</remarks>
        private void treeNetwork_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            // A right click outside a label or icon clears the tree's menu so that nothing pops
            // up; on a label or icon the clicked node is selected first so that the menu matches
            // it.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    TreeViewHitTestInfo hitTest = treeNetwork.HitTest(e.Location);


                    if (hitTest.Location == TreeViewHitTestLocations.Label ||
                        hitTest.Location == TreeViewHitTestLocations.Image)
                    {
                        treeNetwork.SelectedNode = hitTest.Node;
                        this.SelectNodeContectStatus(hitTest.Node);
                    }
                    else
                    {
                        treeNetwork.ContextMenuStrip = null;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("treeNetwork_NodeMouseClick", ex);
                }
            }
        }


        /// <summary>Treeビュー「ItemDrag」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks> Treeビュー「ItemDrag」イベント。</remarks>
        private void treeNetwork_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Tree drags are blocked during manual logging; only the left button starts one, and
            // the node object itself is passed as the drag data.
            if (m_ismanualLogging) return;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    //ノードをドラッグ&ドロップ移動。
                    ExTreeView tv = (ExTreeView)sender;
                    tv.Focus();
                    tv.DoDragDrop(e.Item, DragDropEffects.All);
                }

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("treeNetwork_ItemDrag", ex);
            }
        }


        /// <summary>Treeビュー「DragOver」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks> Treeビュー「DragOver」イベント。</remarks>
        private void treeNetwork_DragOver(object sender, DragEventArgs e)
        {
            //ドラッグ中のイベントで呼び出されます
            try
            {

                // Decides the effect while a tree node or a list item is dragged over the tree;
                // the screen position is converted to client coordinates before the node under it
                // is looked up.
                if (e.Data.GetDataPresent(typeof(ExTreeNode)))
                {

                    // KeyState bit 8 is Ctrl: a Ctrl drag that allows Copy gets Copy, otherwise
                    // Move when it is allowed, and every path below then overwrites this result
                    // with the outcome of the target checks.
                    if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else//コピーと移動のみ
                    {
                        e.Effect = DragDropEffects.None;
                    }


                    //ドラッグイベントはOK?
                    if (e.Effect != DragDropEffects.None)
                    {
                        // Target checks: a node lies under the pointer, it is not the dragged
                        // node, and it is not a descendant of the dragged node, which would make
                        // the node its own ancestor.
                        ExTreeView tv = (ExTreeView)sender;
                        //ドラッグ中のマウスカーソル位置にあるノードを取り出す。
                        Point targetPoint = tv.PointToClient(new Point(e.X, e.Y));
                        ExTreeNode targetNode = (ExTreeNode)tv.GetNodeAt(targetPoint);

                        //ドラッグ中のノードを取り出す。
                        ExTreeNode node = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));

                        //ドロップを許可する判断。
                        if (targetNode != null && node != null
                            && targetNode != node
                            && !IsChildNode(node, targetNode))
                        {
                            // Nodes named PC cannot take children by drag.
                            if (targetNode.Name != "PC")
                            {
                                // Level counts from 0 at the root, so targets at level 8 or deeper
                                // are refused and a dropped node lands at level 8 at most.
                                if (targetNode.Level < 8)
                                {
                                    // LastNode is null when the dragged node has no children, and
                                    // then only the target's level is checked.
                                    if (node.LastNode != null)
                                    {
                                        // The depth of the dragged subtree is measured as the
                                        // spread between the smallest and largest level among the
                                        // dragged node and the nodes returned for its children.
                                        ArrayList listSource = m_data.GetAllNodes(node.Nodes);
                                        int sorceMinLevel = node.Level;
                                        int sorceMaxLevel = node.Level;
                                        for (int i = 0; i < listSource.Count; i++)
                                        {
                                            ExTreeNode tempNode = (ExTreeNode)listSource[i];
                                            if (sorceMinLevel > tempNode.Level)
                                            {
                                                sorceMinLevel = tempNode.Level;
                                            }
                                            if (sorceMaxLevel < tempNode.Level)
                                            {
                                                sorceMaxLevel = tempNode.Level;
                                            }
                                        }
                                        int nodeCh1Diff = sorceMaxLevel - sorceMinLevel;
                                        // The subtree must fit under the limit: a target at level
                                        // 5 with a spread of 2 sums to 7 and is allowed, while a
                                        // target at level 6 sums to 8 and is refused.
                                        if ((targetNode.Level + nodeCh1Diff) < 8)
                                        {
                                            tv.SelectedNode = targetNode;
                                            tv.Select();
                                            e.Effect = DragDropEffects.Move;
                                        }
                                        else
                                        {
                                            e.Effect = DragDropEffects.None;
                                        }
                                    }
                                    else
                                    {
                                        tv.SelectedNode = targetNode;
                                        tv.Select();
                                        e.Effect = DragDropEffects.Move;
                                    }
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }

                                //マウスが離れ込んだ時ちらつかないようにする
                                if (!targetNode.IsSelected)
                                {
                                    // The hovered node is selected even when the drop is refused,
                                    // so the highlight follows the pointer.
                                    tv.SelectedNode = targetNode;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }

                        //スクロールの設定
                        if (targetNode != null)
                        {
                            // Scrolling the neighbouring rows into view makes the tree scroll by
                            // itself as the pointer nears its top or bottom edge.
                            if (targetNode.PrevVisibleNode != null)
                            {
                                targetNode.PrevVisibleNode.EnsureVisible();
                            }

                            if (targetNode.NextVisibleNode != null)
                            {
                                targetNode.NextVisibleNode.EnsureVisible();
                            }
                        }
                    }
                }
                else if(e.Data.GetDataPresent(typeof(ExListViewItem)))
                {
                    // Branch for unplaced transmitters dragged from the list; Move is set at once
                    // and withdrawn below when a check fails.
                    e.Effect = DragDropEffects.Move;
                    //ドラッグ中のイベントで呼び出されます
                    ExTreeView tv = (ExTreeView)sender;
                    ExTreeNode targetNode = (ExTreeNode)tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));
                    ExListViewItem node = (ExListViewItem)e.Data.GetData(typeof(ExListViewItem));


                    //ドロップを許可する判断。
                    if (targetNode != null && node != null)
                    {
                        // A list item cannot be dropped onto its own node or onto the PC node.
                        ExTreeNode nodecopy = node.TerminalTreeNode;
                        if ((targetNode != node.TerminalTreeNode) && (targetNode.Name != "PC"))
                        {

                            // GetNodeCount(true) counts every node including nested ones and the
                            // root: with 61 nodes a drop is still allowed, at 62 it is refused,
                            // and the level limit matches the tree-node branch.
                            int allCount = tv.GetNodeCount(true);
                            if (targetNode.Level < 8 && allCount < 62)
                            {
                                tv.SelectedNode = targetNode;
                                tv.Select();
                                e.Effect = DragDropEffects.Move;
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("treeNetwork_DragOver", ex);
            }
        }


        /// <summary>Treeビュー「DragDrop」イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks> Treeビュー「DragDrop」イベント。</remarks>
        private void treeNetwork_DragDrop(object sender, DragEventArgs e)
        {
            // Drops onto the tree are refused during manual logging, before any data is examined.
            if (m_ismanualLogging)
            {
                MessageBox.Show("収録データ収集中は無線経路変更できません。", "無線経路変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //マウスボタンを離した時のイベントで呼び出されます
            try
            {
                // A tree node moved inside the tree passes the same null, self and descendant
                // checks as in treeNetwork_DragOver.
                if (e.Data.GetDataPresent(typeof(ExTreeNode)))
                {
                    ExTreeView tv = (ExTreeView)sender;
                    //ドラッグ中のマウスカーソル位置にあるノードを取り出す。
                    ExTreeNode targetNode = (ExTreeNode)tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));
                    //ドラッグ中のノードを取り出す。
                    ExTreeNode node = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));


                    //ドロップを許可する判断。
                    if ((targetNode != null) && (node != null)
                        && (targetNode != node)
                        && (!IsChildNode(node, targetNode)))
                    {
                        // A PC target leaves the effect untouched and changes nothing.
                        if (targetNode.Name != "PC")
                        {
                            // Confirmation runs before any change, so the snapshot IsChangeRooting
                            // takes holds the layout from before this move.
                            if (IsChangeRooting())
                            {
                                // nodecopy refers to the same object as node; it stays usable
                                // after removal because Remove only detaches the node together
                                // with its subtree.
                                ExTreeNode nodecopy = node;
                                // Detaching first lets the old parent's terminal flag be updated
                                // while the link to it still exists.
                                DeleteTransmitterNode(node);
                                // NodeToNodeAdd inserts a clone of the detached node under the
                                // target and selects the clone.
                                NodeToNodeAdd(tv, nodecopy, targetNode);
                                // Link is reported back to the drag source after a completed move.
                                e.Effect = DragDropEffects.Link;
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else if (e.Data.GetDataPresent(typeof(ExListViewItem)))
                {
                    ExTreeView tv = (ExTreeView)sender;
                    //ドラッグ中のマウスカーソル位置にあるノードを取り出す。
                    ExListViewItem node = (ExListViewItem)e.Data.GetData(typeof(ExListViewItem));
                    ExTreeNode targetNode = (ExTreeNode)tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));
                    //ドロップを許可する判断。
                    if (targetNode != null && node != null)
                    {
                        // The PC and level checks are repeated when the item is dropped.
                        if (targetNode.Name != "PC" && targetNode.Level < 8)
                        {
                            if (IsChangeRooting())
                            {
                                // The list item's own node object becomes a child of the target,
                                // and the list item is removed afterwards.
                                ListToNodeAdd(tv, node, targetNode);
                                node.Remove();
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("treeNetwork_DragDrop", ex);
            }
        }


        /// <summary>無線経路ツリーにおけるＧｉｖｅＦｅｅｄｂａｃｋイベント(ドラッグ時にマウスカーソルの形状を変更する)</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeNetwork_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // カーソル形状をドラッグするノードによって変更する
            e.UseDefaultCursors = false;

            // Same cursor rule as lstRooting_GiveFeedback, using the cursor prepared in
            // treeNetwork_MouseDown.
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = this.m_Cursor;
            }
            else if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Cursor.Current = this.m_Cursor;
            }
            else if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                Cursor.Current = this.m_Cursor;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }

        #endregion

        #region プライベート関数
        /// <summary>無線経路作成コントロールを初期化します</summary>
        private void TreeInitSetting()
        {
            // Fills the list and places the root node as RootingTreeView does, but without
            // clearing the tree, setting the row height or wrapping the changes in BeginUpdate.
            ListViewAdd(m_NoTransmitterNode);
            this.treeNetwork.Nodes.Add(m_nodPC);
            this.treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.treeNetwork.ImageList = imgList;
            this.treeNetwork.TopNode.ExpandAll();
            this.treeNetwork.Select();

        }

        /// <summary>選択されているノードのコンテキストメニューを変更します</summary>
        /// <param name="node">TreeNode 型、選択されているノードを指定します</param>
        /// <remarks>選択されているノードのイメージからコンテキストメニューを変更します。</remarks>
        private void SelectNodeContectStatus(TreeNode node)
        {
            //PCノードだったら
            if (node.ImageIndex == 0)
            {
                // Image index 0 is the PC node: item 0 of its menu is disabled while editing and
                // enabled otherwise.
                this.treeNetwork.ContextMenuStrip = this.cmsPC;

                if (m_changeCheck)
                {
                    cmsPC.Items[0].Enabled = false;
                }
                else
                {
                    cmsPC.Items[0].Enabled = true;
                }
            }
            //受信器ノードだったら
            else if (node.ImageIndex == 1)
            {
                // Receivers follow the same rule for item 0 of their own menu.
                this.treeNetwork.ContextMenuStrip = this.cmsReceiverMenu;

                if (m_changeCheck)
                {
                    cmsReceiverMenu.Items[0].Enabled = false ;
                }
                else
                {
                    cmsReceiverMenu.Items[0].Enabled = true;
                }

            }//送信器ノードだったら
            else if (node.ImageIndex == 2)
            {
                // For transmitters, item 2 switches its caption between the change-to-relay and
                // change-to-transmitter texts by the Terminal flag, and item 5 is enabled only for
                // terminal transmitters while editing, before the logging check below.
                this.treeNetwork.ContextMenuStrip = this.cmsTransmitterMenu;

                ExTreeNode exNode = (ExTreeNode)node;

                if (exNode.Transmitter.Terminal)
                {
                    cmsTransmitterMenu.Items[2].Text = "中継器に変更(&T)";
                    if (m_changeCheck)
                    {
                        cmsTransmitterMenu.Items[5].Enabled = true;
                    }
                    else
                    {
                        cmsTransmitterMenu.Items[5].Enabled = false;
                    }
                }
                else
                {
                    cmsTransmitterMenu.Items[2].Text = "送信器に変更(&T)";
                    cmsTransmitterMenu.Items[5].Enabled = false;
                }

                // IsTransponder first resets item 2 from the child count, then manual logging
                // disables items 2 and 5, and IsTransmitterSetting sets item 0 last; running the
                // logging check earlier would let item 2 be enabled again.
                IsTransponder(exNode);
                if (m_ismanualLogging)
                {
                    cmsTransmitterMenu.Items[2].Enabled = false;
                    cmsTransmitterMenu.Items[5].Enabled = false;
                }

                IsTransmitterSetting(exNode);
            }
            else
            {
                // Nodes with any other image index get a new, empty menu.
                this.treeNetwork.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        /// <summary>ツリー内のノードを別のノードの子として移動します</summary>
        /// <param name="tv">ツリービューのアドレス指定します</param>
        /// <param name="source">移動されたノードのアドレス指定します</param>
        /// <param name="target">移動するノードのアドレス指定します</param>
        /// <remarks>移動されたノードを複製し、指定ノードの子に追加します。</remarks>
        private void NodeToNodeAdd(ExTreeView tv, ExTreeNode source, ExTreeNode target)
        {
            // Copies source into a new node under target; the copy gets its own Transmitter clone,
            // so later edits to one node's transmitter do not reach the other.
            try
            {
                this.treeNetwork.BeginUpdate();
                //追加するノードを複製
                ExTreeNode addnode = (ExTreeNode)source.Clone();
                addnode.Transmitter = source.Transmitter.Clone();
                // Terminal is set again from the source after the Transmitter is cloned, so the
                // flag carries over whatever the clone copies.
                addnode.Transmitter.Terminal = source.Transmitter.Terminal;
                target.Nodes.Add(addnode);
                tv.SelectedNode = addnode;
                tv.SelectedNode.ExpandAll();
                tv.SelectedNode.EnsureVisible();
                // Updates item 2 of the transmitter menu from the new node's child count.
                IsComTextRelay((ExTreeNode)tv.SelectedNode);
                treeNetwork.EndUpdate();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("NodeToNodeAdd", ex);
            }
        }

        /// <summary>ドラッグされているノードが子かどうか調べます</summary>
        /// <param name="parent">親ノードのアドレス指定します</param>
        /// <param name="child">確認する子ノードのアドレス指定します</param>
        private static bool IsChildNode(ExTreeNode parent, ExTreeNode child)
        {
            // Walks up through child's ancestors and returns true when parent is one of them: for
            // PC > R > A > B, IsChildNode(A, B) is true, while IsChildNode(B, A) reaches the root
            // and returns false; a node does not count as its own child, so callers test equality
            // separately.
            if (child.Parent == parent)
                return true;
            else if (child.Parent != null)
                return IsChildNode(parent, (ExTreeNode)child.Parent);
            else
                return false;
        }

        /// <summary>選択されているノードは中継器かをチェックします</summary>
        /// <param name="_nod">チェックするノードのアドレス指定します</param>
        private void IsTransponder(ExTreeNode _nod)
        {
            // Item 2 of the transmitter menu is enabled only when the node has children.
            if (_nod.Nodes.Count > 0)
            {
                cmsTransmitterMenu.Items[2].Enabled = true;
            }
            else
            {
                cmsTransmitterMenu.Items[2].Enabled = false;
            }
        }

        /// <summary>選択されているノードが送信器ノードかを判定します</summary>
        /// <param name="_nod">調べるノードのアドレス</param>
        private void IsTransmitterSetting(ExTreeNode _nod)
        {
            // While editing, item 0 is disabled for every transmitter; outside editing it is
            // enabled only for terminal transmitters.
            if (m_changeCheck)
            {
                cmsTransmitterMenu.Items[0].Enabled = false ;
                return;
            }

            if (_nod.Transmitter.Terminal)
            {
                cmsTransmitterMenu.Items[0].Enabled = true;
            }
            else
            {
                cmsTransmitterMenu.Items[0].Enabled = false;
            }
        }

        /// <summary>選択されているノードがCOM・中継かを判定します</summary>
        /// <param name="_nod">調べるノードのアドレス</param>
        private void IsComTextRelay(ExTreeNode _nod)
        {
            // Same rule as IsTransponder, item 2 enabled only for a node with children;
            // NodeToNodeAdd and ListToNodeAdd call it after placing a node.
            if (_nod.Nodes.Count > 0)
            {
                cmsTransmitterMenu.Items[2].Enabled = true;
            }
            else
            {
                cmsTransmitterMenu.Items[2].Enabled = false;
            }
        }

        /// <summary>無線機のない送信器をリストビューに追加</summary>
        private bool DrawList(ExTreeNode[] _NoTransmitter)
        {
            // Clears and refills the list in large icon view with one item per non-null entry, and
            // returns true in every case.
            lstRooting.Items.Clear();
            this.lstRooting.View = View.LargeIcon;

            for (int i = 0; i < _NoTransmitter.Length; i++)
            {
                if (_NoTransmitter[i] != null)
                {
                    ExListViewItem LvItem = new ExListViewItem();
                    LvItem.TerminalTreeNode = _NoTransmitter[i];
                    // The item key is the ID in hex, so ID 255 becomes FF; lstRooting_DragDrop
                    // later finds items by this key.
                    LvItem.Name = _NoTransmitter[i].Transmitter.ID.ToString("X");
                    // An empty name falls back to an ID label, which for ID 255 is the text ID:FF.
                    if (_NoTransmitter[i].Transmitter.Name != string.Empty)
                    {
                        LvItem.Text = _NoTransmitter[i].Transmitter.Name;
                    }
                    else
                    {
                        LvItem.Text = "ID:" + _NoTransmitter[i].Transmitter.ID.ToString("X");
                    }
                    LvItem.ImageIndex = 2;
                    LvItem.StateImageIndex = 2;
                    lstRooting.Items.Add(LvItem);
                }
            }
            return true;
        }

        /// <summary>アイコンを描画する</summary>
        /// <param name="e">詳細な制御がお必要なTreeView コントロールによるDrawNode イベント用DrawTreeNodeEventArgs クラスを渡します</param>
        /// <remarks>TreeViewに表示するアイコンを描画します。</remarks>
        private void TreeDrawIcon(DrawTreeNodeEventArgs e)
        {
            // Picks the node icon from the image index and, for transmitters, from the terminal
            // flag and the warning state, then draws it in a 47-pixel column to the left of the
            // node box.
            int width = 47;
            int diff = 0;
            Icon ico;
            ExTreeNode node = (ExTreeNode)e.Node;
            if (node.ImageIndex == 0)
            {
                ico = Properties.Resources.icon_PC;
                // diff shifts the icon sideways: -1 puts the PC icon 48 pixels left of the box, 2
                // puts a terminal transmitter's icon 45 pixels left, and other nodes use 47.
                diff = -1;
            }//親ノード
            else if (e.Node.ImageIndex == 1)
            {
                ico = Properties.Resources.icon_親;
            }//中継ノード
            else if (!node.Transmitter.Terminal)
            {
                //警報・バーンアウト出力でアイコン変更
                if(node.Info.WarningAbnormal == string.Empty
                    || node.Info.WarningAbnormal == "下限値オーバー警報"
                    || node.Info.WarningAbnormal == "上限値オーバー警報"
                    || node.Info.WarningAbnormal == "バーンアウト警報")
                {
                    // Relays get the normal relay icon when WarningAbnormal is empty or one of the
                    // three listed warning texts, and the abnormal relay icon for any other text.
                    ico = Properties.Resources.icon_中;
                }
                else
                {
                    ico = Properties.Resources.icon_中_異常;
                }
            }//送信器ノード
            else
            {
                //警報・バーンアウト出力でアイコン変更
                string ten = string.Empty;
                // ten gathers the two channel warning types, plus a loss marker when IsLossLogData
                // is set, so it is non-empty whenever a channel carries a warning type or log data
                // is missing.
                ten +=  node.Info.WarningTypeCH1 + node.Info.WarningTypeCH2;
                if (node.Transmitter.TotalFlag.IsLossLogData) ten += "欠損";
                //警報点灯のタイミングでのみ有効
                if (this.m_iswarningStart)
                {
                    //異常・警報両方ある場合
                    if (ten != string.Empty && node.Info.WarningAbnormal != string.Empty && node.Transmitter.TotalFlag.IsLossLogData)
                    {
                        // The branches combine three conditions, a non-empty ten, a non-empty
                        // WarningAbnormal and the loss flag; the red variants come first and cover
                        // the cases with the loss flag set, and a node with none of these gets the
                        // plain transmitter icon.
                        ico = Properties.Resources.送赤パト点機器;
                    }
                    else if (ten != string.Empty && node.Info.WarningAbnormal == string.Empty && node.Transmitter.TotalFlag.IsLossLogData)
                    {
                        ico = Properties.Resources.送赤パト点;
                    }
                    else if (ten == string.Empty && node.Info.WarningAbnormal != string.Empty && node.Transmitter.TotalFlag.IsLossLogData)
                    {
                        ico = Properties.Resources.送赤機器;
                    }
                    //異常・警報両方ある場合
                    else if (ten != string.Empty && node.Info.WarningAbnormal != string.Empty && !node.Transmitter.TotalFlag.IsLossLogData)
                    {
                        ico = Properties.Resources.送パト点機器;
                    }
                    else if (ten == string.Empty && node.Info.WarningAbnormal != string.Empty && !node.Transmitter.TotalFlag.IsLossLogData)
                    {
                        ico = Properties.Resources.icon_送_異常;
                    }
                    else if (ten != string.Empty && node.Info.WarningAbnormal == string.Empty && !node.Transmitter.TotalFlag.IsLossLogData)
                    {
                        ico = Properties.Resources.送パト点;
                    }
                    else
                    {
                        ico = Properties.Resources.icon_送;
                    }
                }
                else
                {
                    // With the warning display off, terminal transmitters draw the plain icon.
                    ico = Properties.Resources.icon_送;
                }
                diff = 2;
            }
            // For node bounds at X 200 with height 47, a terminal transmitter's icon rectangle
            // starts at X 155 and 2 pixels below the row top, 47 wide and 43 high.
            Rectangle nodeBounds = new Rectangle(e.Node.Bounds.X - (width - diff), e.Node.Bounds.Y + OffsetY, width, e.Node.Bounds.Height - (OffsetY*2));
            e.Graphics.DrawIcon(ico, nodeBounds);
            // The icon is released right after drawing, since every painted row fetches its own.
            ico.Dispose();
        }

        /// <summary>情報アイコンを描画する</summary>
        /// <param name="e">詳細な制御がお必要なTreeView コントロールによるDrawNode イベント用DrawTreeNodeEventArgs クラスを渡します</param>
        /// <remarks>送信器ノードにのみ情報アイコンを描画します。</remarks>
        private void TreeDrawInfo(DrawTreeNodeEventArgs e, int _lineleft)
        {
            //高さ取得
            int top = e.Bounds.Y;
            // Draws the radio level and power icons for transmitter rows; _lineleft is the
            // connector's x position from TreeDrawLine, so the antenna icon sits just right of the
            // vertical line.
            int height = e.Bounds.Height;

            //送信器ノードの場合
            if (e.Node.ImageIndex == 2)
            {
                //ペン作成
                Pen p = new Pen(Color.Black);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                p.Width = 2.0f;

                //高さ取得
                top = e.Bounds.Y;
                height = e.Bounds.Height;

                Icon ico;
                // Denpa values 0 to 4 select the crossed antenna icon or one of the four level
                // icons; any other value draws no antenna icon.
                ExTreeNode node = (ExTreeNode)e.Node;
                //電波レベルアイコン描画
                switch (node.Info.Denpa)
                {
                    case 0:
                        ico = Properties.Resources.icon_アンテナ_バツ;
                        break;
                    case 1:
                        ico = Properties.Resources.icon_アンテナ_0;
                        break;
                    case 2:
                        ico = Properties.Resources.icon_アンテナ_1;
                        break;
                    case 3:
                        ico = Properties.Resources.icon_アンテナ_2;
                        break;
                    case 4:
                        ico = Properties.Resources.icon_アンテナ_3;
                        break;
                    default:
                        ico = null;
                        break;
                }

                if (ico != null)
                {
                    // The antenna icon fills a 28 by 22 box in the upper part of the row, 2 pixels
                    // right of the connector.
                    Rectangle elementBounds = new Rectangle(_lineleft + 2, top + OffsetY, 28, 22);
                    e.Graphics.DrawIcon(ico, elementBounds);
                    ico.Dispose();
                }
                //電池レベルアイコン描画
                if (node.Info.IsACConn)//AC電源の場合
                {
                    // AC power takes precedence over the battery level.
                    ico = Properties.Resources.icon_AC電源;
                }
                else
                {
                    // Battery 1 to 4 selects a level icon and 14 or 15 the crossed AC icon; 0
                    // selects the crossed battery icon unless Denpa is also 0, in which case
                    // nothing is drawn, as for any other value.
                    switch (node.Info.Battery)//バッテリーの場合
                    {
                        case 0:
                            if (node.Info.Denpa == 0)
                            {
                                ico = null;
                            }
                            else
                            {
                                ico = Properties.Resources.電池X;
                            }
                            break;
                        case 15:
                        case 14:
                            ico = Properties.Resources.icon_AC電源_バツ;
                            break;
                        case 1:
                            ico = Properties.Resources.電池0;
                            break;
                        case 2:
                            ico = Properties.Resources.電池1;
                            break;
                        case 3:
                            ico = Properties.Resources.電池2;
                            break;
                        case 4:
                            ico = Properties.Resources.電池3;
                            break;

                        default:
                            ico = null;
                            break;
                    }
                }

                if (ico != null)
                {
                    // The power icon goes in the lower part of the row, 69 pixels left of the node
                    // box and 26 pixels below the row top.
                    Rectangle elementBounds = new Rectangle(e.Node.Bounds.X - 69, e.Node.Bounds.Y + 24 + OffsetY, 24, 19);
                    e.Graphics.DrawIcon(ico, elementBounds);
                    ico.Dispose();
                }
            }
        }

        /// <summary>無線経路作成ＴＲＥＥビュー上に指定されたツリーノードを描画します</summary>
        /// <param name="e">DrawTreeNodeEventArgs 型、詳細な制御がお必要なTreeView コントロールによるDrawNode イベント用DrawTreeNodeEventArgs を指定します</param>
        /// <remarks></remarks>
        private void TreeDrawNode(DrawTreeNodeEventArgs e)
        {
            // Fills and outlines the node box, writes its text lines and, for every node except
            // the PC, draws a divider between the ID line and the name line.
            Pen pen = new Pen(Color.Black);
            Color ipenColor;
            Brush brushBackground;

            ipenColor = Color.Black;
            Font ifont = treeNetwork.Font;
            Brush iFontBrush = Brushes.Black;

            //ノードの矩形を作成します。
            Rectangle nodeBounds = e.Node.Bounds;
            // Same 2-pixel inset as the icon; the height is cut by 3 below, so the box ends 1
            // pixel above the bottom of the row.
            nodeBounds.Y += OffsetY;
            //判定を取らずにWidthとHeightを毎回計算しているのは突き放された文字がフォーカスを取って描画されるのと
            //マウスカーソルが矩形の中に入った場合文字の描画が消えてしまうことを解消するため。
            //線だけが残る（矩形の外に文字が出る）よりはマシなので負荷より安定を取った実装になっている。
            //ノードの矩形の横幅を設定します。
            nodeBounds.Width = nodeBounds.Width;

            //ノードの矩形の高さを設定します。
            nodeBounds.Height = nodeBounds.Height - (OffsetY + 1);

            //選択されている時の色
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // A selected row gets the system highlight colour, a dotted outline and white
                // text.
                brushBackground = new SolidBrush(SystemColors.Highlight);
                e.Graphics.FillRectangle(brushBackground, nodeBounds);

                ipenColor = Color.White;
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                iFontBrush = Brushes.White;
                e.Graphics.DrawRectangle(pen, nodeBounds);
            }
            else
            {
                //ノードの背景色を設定します。
                if (e.Node.ImageIndex == 0)
                {
                    // Unselected colours: the PC is cornflower blue, receivers are dark orange,
                    // relays take the colour from settings and terminal transmitters take their
                    // group colour.
                    brushBackground = Brushes.CornflowerBlue;
                }
                else if (e.Node.ImageIndex == 1)
                {
                    brushBackground = Brushes.DarkOrange;
                }
                else
                {
                    ExTreeNode _nod = (ExTreeNode)e.Node;
                    if (!_nod.Transmitter.Terminal)
                    {
                        brushBackground = new SolidBrush(Properties.Settings.Default.中継Color);
                    }
                    else
                    {
                        // GroupColor also writes the group number found in the settings table back
                        // onto the transmitter.
                        brushBackground = new SolidBrush(GroupColor(_nod));
                    }
                }

                //ノードを描画します。
                e.Graphics.FillRectangle(brushBackground, nodeBounds);
                e.Graphics.DrawRectangle(pen, nodeBounds);
            }

            clsDrawGraphic myIfunc = new clsDrawGraphic();
            // Text comes from Tag when it is set, otherwise from Text, and is split into lines at
            // each newline.
            string[] txt = (e.Node.Tag == null ? e.Node.Text : (string)e.Node.Tag).Split('\n');
            for (short i = 0; i < txt.Length; i++)
            {
                int nodeBoundsY;
                int nodeBoundsHeight;
                clsDrawGraphic.WidthAlign WidthAlign;
                string str = string.Empty;
                if (e.Node.ImageIndex != 0)
                {
                    // For non-PC nodes, line i starts (H/2 - 7) * i below the box top: with a box
                    // height of 44 the first line spans 22 pixels from the top and the second
                    // starts 15 pixels down with a height of 37, so each is centred on its half of
                    // the box.
                    nodeBoundsY = nodeBounds.Y + ((nodeBounds.Height / 2 - 7) * i);
                    nodeBoundsHeight = (nodeBounds.Height / 2) + ((nodeBounds.Height / 2 - 7) * i);
                    WidthAlign = clsDrawGraphic.WidthAlign.Left;
                    if (i == 0) str = "ＩＤ：";
                    else str = "名称：";
                }
                else
                {
                    // The PC's text is centred over the whole box without a label.
                    nodeBoundsY = nodeBounds.Y;
                    nodeBoundsHeight = nodeBounds.Height;
                    WidthAlign = clsDrawGraphic.WidthAlign.Center;
                }
                myIfunc.DrawAlignString(e.Graphics, str + txt[i], nodeBounds.X, nodeBoundsY, nodeBounds.Width, nodeBoundsHeight, ifont, iFontBrush, WidthAlign, clsDrawGraphic.HeightAlign.Center);
            }
            // The divider runs across the middle of the box and stops 2 pixels short of its right
            // edge.
            if (e.Node.ImageIndex != 0)
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                //ライン描画
                e.Graphics.DrawLine(pen, nodeBounds.Left, nodeBounds.Y + nodeBounds.Height / 2, nodeBounds.Right -2, nodeBounds.Y + nodeBounds.Height / 2);
            }
        }


        /// <summary>無線経路作成ＴＲＥＥビュー上に指定されたツリーノードを結んだ線を描画します</summary>
        /// <param name="e">DrawTreeNodeEventArgs 型、詳細な制御がお必要なTreeView コントロールによるDrawNode イベント用DrawTreeNodeEventArgs を指定します</param>
        /// <remarks></remarks>
        private void TreeDrawLine(DrawTreeNodeEventArgs e, int drawwidth)
        {
            // Draws the connectors and the expand box, and passes the computed connector x to
            // TreeDrawInfo so that the status icons line up with the lines.
            int left = e.Bounds.X;
            int top = e.Bounds.Y + OffsetY;
            int height = e.Bounds.Height;
            int nodeX = e.Node.Bounds.X;
            int nodeY = e.Node.Bounds.Y;
            int nodeHeight = e.Node.Bounds.Height;
            int nodeWidth = e.Node.Bounds.Width;
            int linepointX = 0;
            //ノードのレベルが0、かつ始まりのノードだったら
            if (e.Node.Level == 0 && e.Node.Index == 0)
            {
                // The root row sets the shared line length, half of the gap between the row start
                // and the icon column: for a row starting at 0, a node box at 107 and a drawwidth
                // of 47, the length is (107 - 0 - 47) / 2 = 30.
                m_linelength = nodeX - left;
                m_linelength -= drawwidth;
                m_linelength = (int)(m_linelength / 2);
            }
            // The vertical connector sits m_linelength plus drawwidth left of the node box; in the
            // example above that is 107 - 30 - 47 = 30, and deeper nodes shift right with their
            // indent.
            linepointX = nodeX - m_linelength;
            linepointX -= drawwidth;

            TreeDrawInfo(e, linepointX);
            Pen ipn = new Pen(Color.Black);
            ipn.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // Transmitter rows use a 2.5-pixel black pen; the PC and receivers use a 3-pixel navy
            // pen.
            if (e.Node.SelectedImageIndex == 2)
            {
                    ipn.Color = Color.Black;
                    ipn.Width = 2.5f;
            }
            else
            {
                ipn.Color = Color.Navy;
                ipn.Width = 3.0f;
            }

            //ノードから横線描画
            e.Graphics.DrawLine(ipn, linepointX, top + height / 2, linepointX + m_linelength + 2, top + height / 2);

            //折りたたまれているノード線描画
            if (!e.Node.IsVisible)
            {
                if (e.Node.PrevNode != null)
                {
                    e.Graphics.DrawLine(ipn, linepointX, e.Node.PrevNode.Bounds.Bottom, linepointX, top + height / 2);
                }
            }

            try
            {
                //前のノードから現在のノードまで
                if (e.Node.PrevNode != null)
                {
                    // Runs from the previous sibling's bottom down to this row's middle, joining
                    // siblings into one vertical line.
                    e.Graphics.DrawLine(ipn, linepointX, e.Node.PrevNode.Bounds.Bottom, linepointX, top +height/2+2);
                }
                //親ノードから現在のノードまで
                if (e.Node.Parent != null)
                {
                    // Each row that has a parent also draws from its top to its middle, so the
                    // line coming down from the parent continues into it.
                    e.Graphics.DrawLine(ipn, linepointX, top, linepointX, top + height / 2 +2);
                }
                //次のノードが存在している場合
                if (e.Node.NextNode != null)
                {
                    // When a next sibling follows, the line continues from this row's middle to
                    // that sibling's top.
                    e.Graphics.DrawLine(ipn, linepointX, top + height / 2, linepointX, e.Node.NextNode.Bounds.Top);
                }

                // x is the offset from a node box to its connector; each ancestor that has a later
                // sibling gets a vertical segment through this row at that ancestor's connector
                // position, so outer branches stay unbroken past deeper rows.
                int x = m_linelength + drawwidth;
                //同一親の線描画
                TreeNode nod = e.Node.Parent;
                while(nod != null)
                {
                    if (nod.NextNode != null)
                    {
                        e.Graphics.DrawLine(ipn, nod.Bounds.X - x, top - 2, nod.Bounds.X - x, top + height);
                    }
                    //親ノードの設定
                    nod = nod.Parent;
                }
            }
            catch { }
            //展開・折りたたみボックスを描画
            if (e.Node.Nodes.Count > 0)
            {
                // Nodes with children get a plus box when collapsed and a minus box when expanded,
                // centred 2 pixels right of the connector.
                if (e.Node.IsExpanded == false)
                {
                    e.Graphics.DrawImage(Properties.Resources.plusbox, linepointX - Properties.Resources.plusbox.Width / 2 + 2, top + (height - Properties.Resources.plusbox.Height) / 2);
                }
                else
                {
                    e.Graphics.DrawImage(Properties.Resources.minusbox, linepointX - Properties.Resources.minusbox.Width / 2 + 2, top + (height - Properties.Resources.minusbox.Height) / 2);
                }
            }
        }

        /// <summary>無線経路作成ＴＲＥＥビュー上に指定されたツリーノードとノードに表示されている文字が含まれている矩形を演算して返します</summary>
        /// <param name="node">TreeNode型、ノードを指定します</param>
        /// <param name="offsetx">int型、矩形の位置をどれだけ右に移動させるか値を指定します</param>
        /// <param name="width">int型、矩形の横幅を拡張する値を指定します</param>
        private Rectangle NodeBounds(TreeNode node, int offsetx, int width)
        {
            Font nodeFont = new Font("Helvetica", 8, FontStyle.Bold);
            // Returns the node's bounds moved right by offsetx and widened by width on each side:
            // bounds at X 100 and width 50, with offsetx 10 and width 5, give X 105 and width 60;
            // a node with null Text gets its plain bounds.
            Rectangle rc = node.Bounds;

            if (node.Text != null)
            {
                rc.Offset(offsetx, 0);
                rc = Rectangle.Inflate(rc, width, 0);
            }
            return rc;
        }

        /// <summary>選択されている送信器のグループ色を返します</summary>
        /// <param name="_terminal">色を取得するノードのアドレスを指定します</param>
        private Color GroupColor(ExTreeNode _terminal)
        {

            // Looks up the transmitter's row in the settings table and maps group numbers 1 to 6
            // to the matching group colour; any other number gets group colour 1.
            dsLogData.送信器設定DataTable dt = m_data.PC.TbTrn;

            string strFind = "送信器ID = '";
            DataRow[] dr;
            Color color = m_data.Group.GroupColor1;

            // The filter uses the decimal ID, so ID 26 gives the condition 送信器ID = '26', unlike
            // the hex keys used for list items.
            dr = dt.Select(strFind + _terminal.Transmitter.ID.ToString() + "'");
            if (dr.Length > 0)
            {
                // When a row is found its group number is stored on the transmitter for later
                // paints; with no row, the GroupNo already stored is used unchanged.
                _terminal.Transmitter.GroupNo = Convert.ToInt32(dr[0]["グループ番号"]);
            }

            switch (_terminal.Transmitter.GroupNo)
            {
                case 1:
                    color = m_data.Group.GroupColor1;
                    break;
                case 2:
                    color = m_data.Group.GroupColor2;
                    break;
                case 3:
                    color = m_data.Group.GroupColor3;
                    break;
                case 4:
                    color = m_data.Group.GroupColor4;
                    break;
                case 5:
                    color = m_data.Group.GroupColor5;
                    break;
                case 6:
                    color = m_data.Group.GroupColor6;
                    break;
                default:
                    color = m_data.Group.GroupColor1;
                    break;
            }
            return color;
        }

        /// <summary>送信器ノードより子がいない中継機ノードを取得</summary>
        /// <param name="node">送信器ノードのアドレスを指定します</param>
        private ExTreeNode[] GetRootNode(ExTreeNode node)
        {
            // Copies the ArrayList returned by m_data.GetRootNode into a typed array; entries that
            // are not ExTreeNode become null through the as cast.
            ExTreeNode[] nod = new ExTreeNode[0];
            ArrayList list = new ArrayList();
            list = m_data.GetRootNode(node);
            nod = new ExTreeNode[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                nod[i] = list[i] as ExTreeNode;
            }
            return nod;
        }


        #endregion

        #region パブリック関数
        /// <summary>ListViewに未登録無線機を登録します</summary>
        /// <param name="_NoTransmitter">ExTreeNode[]型、ListViewに登録する無線機のアドレスを指定します</param>
        /// <remarks>ListView上に終端送信器を中継の子であるノードを削除したノードを登録します</remarks>
        public bool ListViewAdd(ExTreeNode[] _NoTransmitter)
        {
            // Public counterpart of DrawList with the same rules: items keyed by hex ID, named
            // after the transmitter or labelled with its ID, null entries skipped, and true
            // returned.
            lstRooting.Items.Clear();
            this.lstRooting.View = View.LargeIcon;
            for (int i = 0; i < _NoTransmitter.Length; i++)
            {
                if (_NoTransmitter[i] != null)
                {
                    ExListViewItem LvItem = new ExListViewItem();
                    LvItem.TerminalTreeNode = _NoTransmitter[i];
                    LvItem.Name = _NoTransmitter[i].Transmitter.ID.ToString("X");
                    if (_NoTransmitter[i].Transmitter.Name != string.Empty)
                    {
                        LvItem.Text = _NoTransmitter[i].Transmitter.Name;
                    }
                    else
                    {
                        LvItem.Text = "ID:" + _NoTransmitter[i].Transmitter.ID.ToString("X");
                    }
                    LvItem.ImageIndex = 2;
                    LvItem.StateImageIndex = 2;
                    lstRooting.Items.Add(LvItem);
                }
            }
            return true;
        }

        /// <summary>リストビューに登録した無線機をtreeviewの選択された子に登録します</summary>
        /// <param name="tv">ExTreeView型、どのツリービューかアドレスを指定します</param>
        /// <param name="list">ExListViewItem型、移動させるリストの項目のアドレスを指定します</param>
        /// <param name="target">ExTreeNode型、登録するノードのアドレスを指定します</param>
        public void ListToNodeAdd(ExTreeView tv, ExListViewItem list, ExTreeNode target)
        {
            // The list item's own node object, not a copy, becomes a child of target, and the
            // target is expanded so that it shows.
            treeNetwork.SuspendLayout();
            target.Nodes.Add(list.TerminalTreeNode);
            treeNetwork.ResumeLayout(false);
            target.Expand();

            // The added node is selected and marked terminal, then menu item 2 is updated from its
            // child count.
            tv.SelectedNode = list.TerminalTreeNode;
            ExTreeNode _nod = (ExTreeNode)tv.SelectedNode;
            _nod.Transmitter.Terminal = true;
            IsComTextRelay(_nod);
        }

        /// <summary>選択している送信器ノードを削除し、子がいなくなった親を終端にする</summary>
        /// <param name="_nod">選択中の送信器ノード</param>
        public void DeleteTransmitterNode(ExTreeNode _nod)
        {
            // Detaches a node from its parent; a node without a parent, such as the root, is left
            // in place.
            if (_nod.Parent != null)
            {
                // When the node is its parent's only child and the parent is a transmitter, the
                // parent turns terminal before the node is removed, so a relay that loses its
                // single child becomes terminal.
                if (_nod.Parent.Nodes.Count <= 1)
                {
                    if (_nod.Parent.SelectedImageIndex == 2)
                    {
                        ((ExTreeNode)_nod.Parent).Transmitter.Terminal = true;
                    }
                }
                _nod.Remove();
            }
        }

        /// <summary>登録されている無線機をリストビューに登録（内部ツリー削除）</summary>
        public void AddNoRegList(ListView _lv , ExTreeNode _nod)
        {
            // The node's Tag must be non-null and hold at least two lines, the ID text and the
            // name, and the same holds for every descendant.
            ExListViewItem LvItem = new ExListViewItem();
            string[] termName = _nod.Tag.ToString().Split('\n');
            _nod.Transmitter.Terminal = true;
            // The first Tag line becomes the item key and the second its text, with an ID label
            // when the name is empty.
            LvItem.Name = termName[0];
            if (termName[1] != string.Empty)
            {
                LvItem.Text = termName[1];
            }
            else
            {
                LvItem.Text = "ID:" + termName[0];
            }
            LvItem.TerminalTreeNode = _nod;
            LvItem.ImageIndex = 2;
            LvItem.StateImageIndex = 2;
            _lv.Items.Add(LvItem);
            // The new item is selected by its key straight after it is added.
            _lv.Items[LvItem.Name].Selected = true;

            // Each node returned for the subtree gets its own list item and is marked terminal;
            // the ArrayList is separate from the tree's collections, so clearing child collections
            // inside the loop does not disturb it.
            ArrayList nodList = m_data.GetAllNodes(_nod.Nodes);

            for (int j = 0; j < nodList.Count; j++)
            {
                LvItem = new ExListViewItem();
                ExTreeNode nod = (ExTreeNode)nodList[j];
                nod.Transmitter.Terminal = true;
                string[] terName = nod.Tag.ToString().Split('\n');
                LvItem.Name = terName[0];
                if (terName[1] != string.Empty)
                {
                    LvItem.Text = terName[1];
                }
                else
                {
                    LvItem.Text = "ID:" + terName[0];
                }
                // Each descendant loses its children, so all former subtree members end up as
                // separate unplaced entries.
                nod.Nodes.Clear();
                LvItem.TerminalTreeNode = nod;
                LvItem.ImageIndex = 2;
                LvItem.StateImageIndex = 2;
                _lv.Items.Add(LvItem);
            }
            // The moved node's children are cleared last, so they stay reachable during the loop.
            _nod.Nodes.Clear();
        }

        #endregion

        #region イベント

        /// <summary>無線経路変更確認後の処理</summary>
        public event EventHandler ChangeRooting;
        /// <summary>
        /// Raised from IsChangeRooting once the user has confirmed, after the snapshot and the grey
        /// backgrounds are in place.
        /// </summary>
        protected virtual void OnChangeRooting(EventArgs e)
        {
            if (ChangeRooting != null)
            {
                ChangeRooting(this, e);
            }
        }

        /// <summary>
        /// 無線経路変更確認
        /// </summary>
        /// <returns></returns>
        public bool IsChangeRooting()
        {
            // While editing is on, changes proceed without asking again.
            if (m_changeCheck)
            {
                return true;
            }
            else
            {
                // First confirmation; Cancel leaves everything unchanged and returns false.
                if (MessageBox.Show("無線経路を変更しますがよろしいですか？\r\n変更後、無線経路を保存してください。", "無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //自動収集を行っているか
                    if (m_isautoLogging)
                    {
                        // During automatic logging a second confirmation is needed, and Cancel
                        // here also returns false with nothing changed.
                        if (MessageBox.Show("無線経路を変更すると、収録データ自動収集がキャンセルされますがよろしいですか？", "無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                    // Snapshot of the tree root; InfoCopy then gives each snapshot node its own
                    // Transmitter and Info clones taken from m_nodPC, pairing nodes by position.
                    m_nodPCBackUp = (ExTreeNode)this.treeNetwork.Nodes[0].Clone();
                    InfoCopy(m_nodPCBackUp, m_nodPC);
                    // Each list item and its node are cloned, so later moves leave the backup
                    // untouched, and the live items are greyed.
                    lstitemsBackup = new ExListViewItem[lstRooting.Items.Count];
                    for (int i = 0; i < lstRooting.Items.Count; i++)
                    {
                        ExListViewItem _item = (ExListViewItem)this.lstRooting.Items[i];
                        this.lstitemsBackup[i] = (ExListViewItem)_item.Clone();
                        this.lstitemsBackup[i].TerminalTreeNode = (ExTreeNode)_item.TerminalTreeNode.Clone();
                        this.lstRooting.Items[i].BackColor = Color.LightGray;
                    }
                    // Editing mode begins: the log-cancel and change flags are set and both
                    // controls turn grey before ChangeRooting is raised.
                    this.m_islogcancel = true;
                    this.m_changeCheck = true;
                    this.treeNetwork.BackColor = Color.LightGray;
                    this.lstRooting.BackColor = Color.LightGray;
                    OnChangeRooting(new EventArgs());
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>無線経路の編集を取り消します</summary>
        public void UndoSetting()
        {
            // Restores the root from a fresh clone of the snapshot so that the snapshot stays
            // reusable, and InfoCopy then copies Transmitter and Info clones from the snapshot
            // into it.
            m_nodPC = (ExTreeNode)m_nodPCBackUp.Clone();
            InfoCopy(m_nodPC, m_nodPCBackUp);
            // RootingTreeView redraws the restored tree and refills the list from
            // m_NoTransmitterNode, and the next lines replace that list with the backed-up items.
            RootingTreeView();
            // ListView.Clear removes columns as well as items; the backed-up items are then added
            // back with a bisque background, while the editing flag stays set until
            // CompleteSetting.
            this.lstRooting.Clear();
            for (int i = 0; i < lstitemsBackup.Length; i++)
            {
                this.lstitemsBackup[i].BackColor = Color.Bisque;
                this.lstRooting.Items.Add(lstitemsBackup[i]);
            }
        }

        /// <summary>
        /// ツリー内のデータを色々丸ごとコピーする
        /// </summary>
        /// <param name="targetnode"></param>
        /// <param name="sourcenode"></param>
        private void InfoCopy(ExTreeNode targetnode,  ExTreeNode sourcenode)
        {
            // Copies Transmitter and Info clones from source to target node by node, pairing the
            // two lists by index, so both trees need the same shape; the roots themselves are not
            // copied, and a shorter source list makes the ArrayList indexer throw.
            ArrayList targetNodeList = m_data.GetAllNodes(targetnode.Nodes);
            ArrayList sourceNodeList = m_data.GetAllNodes(sourcenode.Nodes);
            for (int i = 0; i < targetNodeList.Count; i++)
            {
                ExTreeNode target = targetNodeList[i] as ExTreeNode;
                ExTreeNode source = sourceNodeList[i] as ExTreeNode;
                target.Transmitter = source.Transmitter.Clone();
                target.Info = source.Info.Clone();
            }
        }

        /// <summary>無線経路の編集を完了</summary>
        public void CompleteSetting()
        {
            // Ends editing: both flags are cleared and the normal backgrounds, light sky blue and
            // bisque, come back, while the snapshots are kept.
            m_islogcancel = false;
            m_changeCheck = false;
            this.treeNetwork.BackColor = Color.LightSkyBlue;
            this.lstRooting.BackColor = Color.Bisque;
        }
        #endregion

        /// <summary>
        /// Returns the same object as p_data.
        /// </summary>
        public GlobalData GetData()
        {
            return m_data;
        }
        /// <summary>
        /// Must be set before drag checks, group colours or snapshots need the shared data.
        /// </summary>
        public GlobalData p_data
        {
            get { return m_data; }
            set { m_data = value; }
        }
        public void TreeRefresh()
        {
            // Forces an immediate repaint of the tree, which runs treeNetwork_DrawNode for each
            // visible row, for instance after p_isWarningStart changes.
            treeNetwork.Refresh();
        }
    }
}
