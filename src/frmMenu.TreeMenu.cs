/*
 * Runs the network tree screen of the main menu form. Context menu handlers open the receiver,
 * transmitter and manual-communication dialogs, and move transmitters between the routing tree and
 * the list of unregistered transmitters by cut, paste, add and delete. Edits are checked first
 * with m_tree.IsChangeRooting. A route change raises tree_ChangeRooting, which turns Save and Undo
 * on and manual registration off until saving or undoing switches them back. RootingTreeInit
 * builds the tree at start-up: it reads the unregistered transmitters and the route from the
 * device, hands the nodes to m_tree, then polls status and monitor data. Device calls run between
 * ThreadingMonitorEnter and ThreadingMonitorExit, and most failures end in WatchComError.
 */
using AnalysisMD.ctl;
using AnalysisMD.ds;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using static AnalysisMD.frmMasterSelect;
using static AnalysisMD.LogDataDb;
namespace AnalysisMD
{
    public partial class frmMenu : AnalysisMD.ctl.BaseForm
    {
        #region "コンテキストメニュー・メニューイベント"
        /// <summary>
        /// Acts only on a receiver node. On OK the node takes the receiver returned by the dialog,
        /// and its Tag becomes the hex ID, a newline, then the name from the receiver table; for
        /// example ID 255 named X gives "FF\nX". If no row matches or the name is DBNull, the Tag
        /// keeps its old value.
        /// </summary>
        private void 受信器設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode node = treeNetwork.SelectedNode as ExTreeNode;
            if (node.ImageIndex == Define.IMAGE_RECEIVER)//受信器設定
            {
                //NODE設定フォーム表示
                m_frmReceiverSetting = new frmReceiverSetting();
                m_frmReceiverSetting.TotalFlag = m_flag;
                m_frmReceiverSetting.PC = m_data.PC;
                m_frmReceiverSetting.p_MenuForm = this;
                m_frmReceiverSetting.p_Com = m_com;
                m_frmReceiverSetting.p_data = m_data;
                if (m_frmReceiverSetting.ShowDialog() == DialogResult.OK)
                {
                    node.Receiver = m_frmReceiverSetting.WriteReadReceiver;
                    // The filter quotes the decimal form of the ID, while the Tag built below
                    // shows the same ID in hex.
                    dsLogData.受信器設定Row[] rs = m_data.PC.TbRcv.Select("受信器ID = '" + node.Receiver.ID.ToString() + "'") as dsLogData.受信器設定Row[];
                    if (rs.Length != 0)
                    {
                        if (rs[0]["受信器名称"] != DBNull.Value)
                        {
                            node.Tag = node.Receiver.ID.ToString("X") + "\n" + rs[0].受信器名称;
                        }
                    }
                }
            }
            m_frmReceiverSetting.Dispose();
        }
        private void 貼り付けPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Edit-menu paste and the context-menu paste share one handler.
            貼り付けToolStripMenuItem_Click(sender,e);
        }
        /// <summary>
        /// Acts only on transmitter nodes. After the setting dialog closes, and outside test mode,
        /// the transmitter's data is read back from the device while the monitor is held. During
        /// that read the transmitter context menu is disabled and m_isModbusRead is true.
        /// </summary>
        private void 送信器設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode node = treeNetwork.SelectedNode as ExTreeNode;
            if (node.ImageIndex != Define.IMAGE_TRANSMITTER)//送信器設定
            {
                return;
            }
            #region モニタデータ・警報情報通信処理
            //NODE設定フォーム表示
            ThreadingMonitorEnter();
            ThreadingMonitorExit();
            m_frmTransmitter = new frmTransmitterSetting();
            m_frmTransmitter.ReadNod = node;
            m_frmTransmitter.PC = m_data.PC;
            m_frmTransmitter.User = m_data.User;
            m_frmTransmitter.Group = m_data.Group;
            // The node's depth minus one. With the PC node as root (level 0) and the receiver at
            // level 1, a transmitter directly under the receiver gets 1.
            m_frmTransmitter.TerminalLevel = node.Level - 1;
            m_frmTransmitter.p_MenuForm = this;
            m_frmTransmitter.p_Com = m_com;
            m_frmTransmitter.TotalFlag = m_flag;
            m_frmTransmitter.ShowDialog();
            m_frmTransmitter.Dispose();
            if (m_data.IsTestMode == false)
            {
                m_isModbusRead = true;
                ThreadingMonitorEnter();
                try
                {
                    cmsTransmitterMenu.Enabled = false;
                    // Copies the transmitter table held by the dialog back into the shared PC
                    // data, so edits made in the dialog reach the other views.
                    m_data.PC.TbTrn = m_frmTransmitter.PC.TbTrn;
                    // Only with communication version 2 are monitor data and warning state read
                    // before the status. On any failed read the method calls WatchComError and
                    // returns, and the finally block still re-enables the menu and releases the
                    // monitor.
                    if (m_com.Version == 2)
                    {
                        // モニタデータの読込
                        if (ComMonitorData(node.Transmitter.TerminalNo, node) == false)
                        {
                            WatchComError();
                            return;
                        }
                        // 送信器警報状態情報の読込
                        if (ComTerminalWarningData(node.Transmitter.TerminalNo, node) == false)
                        {
                            WatchComError();
                            return;
                        }
                    }
                    if (ComStatusOne(node.Transmitter.TerminalNo, node) == false)
                    {
                        WatchComError();
                        return;
                    }
                }
                catch (Exception ep)
                {
                    m_debug.DebugLog("送信器設定", ep);
                    return;
                }
                finally
                {
                    cmsTransmitterMenu.Enabled = true;
                    ThreadingMonitorExit();
                    m_isModbusRead = false;
                }
            }
            #endregion
        }
        /// <summary>
        /// Flips the Terminal flag of the selected transmitter when the tree may be edited, then
        /// repaints the tree.
        /// </summary>
        private void 中継器に設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_tree.IsChangeRooting() == true)
            {
                ExTreeNode node = treeNetwork.SelectedNode as ExTreeNode;
                node.Transmitter.Terminal = !node.Transmitter.Terminal;
                treeNetwork.Refresh();
            }
        }
        /// <summary>
        /// Opens the manual communication dialog for a transmitter node. It passes the same
        /// depth-derived level as the transmitter setting dialog.
        /// </summary>
        private void 無線テスト通信ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExTreeNode node = treeNetwork.SelectedNode as ExTreeNode;
            if (node.ImageIndex != Define.IMAGE_TRANSMITTER)//無線テスト通信
            {
                return;
            }
            m_frmManual = new frmManualCom();
            m_frmManual.Terminal = node;
            m_frmManual.Flag = m_flag;
            m_frmManual.p_MenuForm = this;
            m_frmManual.p_Com = m_com;
            m_frmManual.p_data = m_data;
            m_frmManual.TerminalLevel = node.Level - 1;
            m_frmManual.ShowDialog();
            m_frmManual.Dispose();
        }
        /// <summary>
        /// The clone is taken before m_tree deletes the node from the tree, so a later paste
        /// inserts this copy.
        /// </summary>
        private void 切り取りToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A failed permission check leaves m_nodCopy empty, so a later paste adds nothing.
            m_nodeCopy = null;
            if (m_tree.IsChangeRooting() == true)
            {
                m_nodeCopy = treeNetwork.SelectedNode.Clone() as ExTreeNode;
                m_tree.DeleteTransmitterNode(treeNetwork.SelectedNode as ExTreeNode);
            }
        }
        /// <summary>
        /// Adds the held copy under the selected node unless that node is the PC node, then clears
        /// m_nodeCopy, so one cut can be pasted only once.
        /// </summary>
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nodeCopy != null && treeNetwork.SelectedNode.ImageIndex != Define.IMAGE_PC)
            {
                treeNetwork.SelectedNode.Nodes.Add(m_nodeCopy);
                treeNetwork.SelectedNode.Expand();
                m_nodeCopy = null;
            }
        }
        /// <summary>
        /// Only transmitter nodes qualify, checked by SelectedImageIndex. The node is removed from
        /// the tree and added to the unregistered list. The Add submenus are then rebuilt so they
        /// list the same transmitters as lstRooting.
        /// </summary>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeNetwork.SelectedNode != null)
            {
                ExTreeNode node = treeNetwork.SelectedNode as ExTreeNode;
                if (node.SelectedImageIndex == Define.IMAGE_TRANSMITTER)//送信器のみ
                {
                    if (m_tree.IsChangeRooting() == true)
                    {
                        m_tree.DeleteTransmitterNode(node);
                        m_tree.AddNoRegList(this.lstRooting, node);
                        MenuListAdd();
                        this.lstRooting.Select();
                    }
                }
            }
        }
        /// <summary>
        /// A right-click attaches cmsList only when the list has items, and cmsList_Closed detaches
        /// it again, so an empty list shows no menu.
        /// </summary>
        private void lstRooting_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lstRooting.Items.Count > 0)
                {
                    lstRooting.ContextMenuStrip = cmsList;
                }
                else
                {
                    lstRooting.ContextMenuStrip = null;
                }
            }
        }
        /// <summary>
        /// Removes only the first selected item, and only when the tree may be edited. Exceptions
        /// are logged and not rethrown.
        /// </summary>
        private void 削除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstRooting.SelectedItems.Count > 0)
                {
                    if (m_tree.IsChangeRooting() == true)
                    {
                        ((ExListViewItem)lstRooting.SelectedItems[0]).Remove();
                        this.lstRooting.Select();
                    }
                }
            }
            catch (Exception ep)
            {
                m_debug.DebugLog("削除コンテキストメニュー", ep);
            }
        }
        /// <summary>
        /// While m_isListEnable is false, as during save and undo, any new selection is undone at
        /// once.
        /// </summary>
        private void lstRooting_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (m_isListEnable == false)
            {
                if (e.IsSelected == true)
                {
                    e.Item.Selected = false;
                }
            }
        }
        /// <summary>
        /// Delete is off while manual log collection runs. The user-level check runs last, so for
        /// those three Auth values Delete stays off whatever the collection state.
        /// </summary>
        private void cmsList_Opened(object sender, EventArgs e)
        {
            if (m_ismanuallogcollected == true)
            {
                削除ToolStripMenuItem2.Enabled = false;
            }
            else
            {
                削除ToolStripMenuItem2.Enabled = true;
            }

            if (m_data.User.Auth == "ユーザーレベル3" || m_data.User.Auth == "ユーザーレベル2" || m_data.User.Auth == "ユーザーレベル1")
            {
                削除ToolStripMenuItem2.Enabled = false;
            }
        }
        private void cmsList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            lstRooting.ContextMenuStrip = null;
        }
        /// <summary>
        /// Same rule as the list menu. Those user levels also lose the relay toggle.
        /// </summary>
        private void cmsTransmitterMenu_Opened(object sender, EventArgs e)
        {
            if (m_ismanuallogcollected == true)
            {
                削除ToolStripMenuItem1.Enabled = false;
            }
            else
            {
                削除ToolStripMenuItem1.Enabled = true;
            }

            if (m_data.User.Auth == "ユーザーレベル3" || m_data.User.Auth == "ユーザーレベル2" || m_data.User.Auth == "ユーザーレベル1")
            {
                中継器に設定ToolStripMenuItem.Enabled = false;
                削除ToolStripMenuItem1.Enabled = false;
            }
        }
        /// <summary>
        /// The count check matches SaveNotransmitter, which writes exactly 10 slots. For example,
        /// 11 list items are refused before anything is sent.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lstRooting.Items.Count > 10)
            {
                m_msg.MessageShowDefault1(this, "未登録送信器が11台以上登録されています。\r\n未登録送信器を10台以下にして保存して下さい。", "無線経路保存確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Saving cancels automatic log collection, so the user must confirm that before the
            // main save prompt.
            if (m_isautologcollected == true)
            {
                if (m_msg.MessageShowDefault1(this, "無線経路を保存時、収録データ自動収集をキャンセルされます。\r\n次回収集時に指定時刻のデータを取得できないことがありますがよろしいですか？", "無線経路保存確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    return;
                }
            }

            if (m_msg.MessageShowDefault1(this, "無線経路を保存します。\nよろしいですか？", "無線経路保存時確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)//はいの場合
            {
                frmWaitForm frm = new frmWaitForm();
                frm.Show();
                Cursor.Current = Cursors.WaitCursor;
                m_logcancel = true;
                statuslabel2.Text = "無線経路保存中";
                ThreadingMonitorEnter();
                try
                {
                    this.Enabled = false;
                    m_isListEnable = false;
                    // The route is written before the unregistered list. If either write fails,
                    // the method returns and the later resets and view refreshes are skipped.
                    if (this.SaveTree() == false)
                    {
                        WatchComError();
                        return;
                    }

                    if (SaveNotransmitter() == false)
                    {
                        WatchComError();
                        return;
                    }

                    // _beforeloss holds the Terminals array that SaveTree just rebuilt. Each
                    // terminal's info, monitor, warning and flag buffers are then replaced with
                    // fresh objects before the views are refreshed.
                    ExTreeNode[] _beforeloss = m_data.Terminals;
                    for (int i = 0; i < m_data.Terminals.Length; i++)
                    {
                        m_data.Terminals[i].Info = new TransmitterInfo();
                        m_data.Terminals[i].Monitor = new BufferData.MonitorData();
                        m_data.Terminals[i].Warning = new BufferData.WarningData();
                        m_data.Terminals[i].Transmitter.TotalFlag = new TotalFlag();
                    }
                    m_tree.CompleteSetting();
                    MenuUpdate(UpdateType.Tree);
                    InsertData();
                    UpdateItiran(true);
                    UpdateDataRead(true);
                    LogDataLossWarningAll(_beforeloss, m_data.PC);
                }
                catch(Exception ep)
                {
                    m_debug.DebugLog(ep);
                    return;
                }
                finally
                {
                    // This runs even after an early return on a communication error or an
                    // exception, so the form is re-enabled and the save/undo items are turned off
                    // in every case. The success message below is shown only when nothing failed.
                    ThreadingMonitorExit();
                    Cursor.Current = Cursors.Default;
                    this.Enabled = true;
                    m_isListEnable = true;
                    送信器設定ToolStripMenuItem.Enabled = true;
                    保存ToolStripMenuItem.Enabled = false;
                    元に戻すToolStripMenuItem.Enabled = false;
                    送信器登録NToolStripMenuItem.Enabled = true;
                    Status2Clear();
                    frm.Close();
                    frm.Dispose();
                }
                // Reached only when the try block finished without an early return or an
                // exception.
                m_msg.MessageShow(Message.Select.SaveOK, "無線経路設定");
            }
        }
        private void 保存ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "無線経路を保存する";
        }
        private void 保存ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }
        /// <summary>
        /// Undo asks for confirmation with a plain MessageBox, unlike Save, which uses m_msg.
        /// </summary>
        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("経路を元に戻します。\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)//はいの場合
            {
                ReturnTree();
            }
        }
        /// <summary>
        /// Disables the form, restores the route through m_tree.UndoSetting, rebuilds the views,
        /// then copies log, warning and monitor buffers back from the nodes captured before the
        /// undo. Save, Undo and registration items end in the same state as after a save.
        /// </summary>
        private void ReturnTree()
        {
            this.Enabled = false;
            m_isListEnable = false;
            // Array.Clone is shallow, so _before holds the same node objects. The buffers are
            // cloned one by one in the loop below.
            ExTreeNode[] _before = m_data.Terminals.Clone() as ExTreeNode[];
            m_tree.UndoSetting();
            m_tree.CompleteSetting();
            m_nodPC = m_tree.p_PCNode;
            MenuUpdate(UpdateType.Tree);
            // Buffers are paired by position. This needs the undone Terminals array to be no
            // longer than _before and in the same order, or the wrong terminal gets the data.
            for (int i = 0; i < m_data.Terminals.Length; i++)
            {
                m_data.Terminals[i].LogData = (BufferData.LogData)_before[i].LogData.Clone();
                m_data.Terminals[i].Warning = (BufferData.WarningData)_before[i].Warning.Clone();
                m_data.Terminals[i].Monitor = (BufferData.MonitorData)_before[i].Monitor.Clone();
            }
            UpdateItiran(false);
            UpdateDataRead(false);
            Status2Clear();
            m_isListEnable = true;
            this.Enabled = true;
            送信器設定ToolStripMenuItem.Enabled = true;
            保存ToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;
            送信器登録NToolStripMenuItem.Enabled = true;
        }
        private void 元に戻すToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "無線経路を元に戻す";
        }
        private void 元に戻すToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }
        /// <summary>
        /// Opens manual transmitter registration with the current unregistered node array.
        /// CloseSettingForm later closes this dialog through m_frmMannualTrn if it is still
        /// visible.
        /// </summary>
        private void 送信器登録NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_frmMannualTrn = new frmManualRegTrn();
            m_frmMannualTrn.p_data = m_data;
            m_frmMannualTrn.p_Com = m_com;
            m_frmMannualTrn.p_MenuForm = this;
            m_frmMannualTrn.p_NoTransmitterNode = m_nodNoneTransmitter;
            m_frmMannualTrn.Flag = m_flag;
            m_frmMannualTrn.ShowDialog();
        }
        private void 送信器登録NToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "送信器を手動登録する";
        }
        private void 送信器登録NToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// 通信ポート再設定
        /// </summary>
        /// <returns>trueの場合、画面終了</returns>
        public bool PCComSetting(PCData pc)
        {
            var isModified = false;
            //旧設定の保存
            if (this.m_data.IsTestMode == false)
            {
                //通信条件保存
                if (m_PCBackup.AutoPort != pc.AutoPort ||
                    m_PCBackup.SerialPort != pc.SerialPort || m_isWatchError)
                {
                    ThreadingMonitorEnter();
                    try
                    {
                        p_IsWatchStop = true;
                        m_com.PC = pc;
                        if (m_com.PortAutoSerach() == String.Empty)
                        {
                            WatchComError(); // 何かあったときのために	
                            m_msg.MessageShow(Message.Select.PortSearchError, "ポート自動検索");
                            return false;
                        }
                        else if (p_IsWatchError == true)
                        {
                            WatchComUsual();
                            isModified = true;
                        }
                    }
                    finally
                    {
                        p_IsWatchStop = false;
                        ThreadingMonitorExit();
                    }
                }
                // The clock is read only when ClockSync changed. This is skipped after a failed
                // port search, because that path has already returned.
                if (m_PCBackup.ClockSync != pc.ClockSync)
                {
                    GetClock(pc);
                }
                if (isModified) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Hands the current unregistered node array to m_tree for display in the list.
        /// </summary>
        private void UpdateList()
        {
            m_tree.ListViewAdd(m_nodNoneTransmitter);
        }
        /// <summary>
        /// Rebuilds the view with m_nodPC as the single root, expands it and selects the root. It
        /// then marks the settings complete and turns Save and Undo off.
        /// </summary>
        private void UpdateTree()
        {
            treeNetwork.BeginUpdate();
            treeNetwork.Nodes.Clear();
            treeNetwork.Nodes.Add(m_nodPC);
            treeNetwork.TopNode.ExpandAll();
            treeNetwork.SelectedNode = treeNetwork.Nodes[0];
            treeNetwork.EndUpdate();
            treeNetwork.Refresh();
            m_tree.CompleteSetting();
            保存ToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;

        }
        /// <summary>
        /// Returns false when the tree is empty or the device write fails. Otherwise it rebuilds
        /// m_data.Terminals from the receiver node and records removed and added transmitters in
        /// the operation history.
        /// </summary>
        private bool SaveTree()
        {
            if (treeNetwork.Nodes.Count < 1)
            {
                return false;
            }

            // Takes the receiver as the first child of the root. Only a missing root is checked,
            // so the root must have a child.
            ExTreeNode _node = treeNetwork.Nodes[0].Nodes[0] as ExTreeNode;
            List<ExTreeNode[]> _root = m_data.GetPcRootNode(_node);
            int log_length = m_flag.TerminalCount;
            int sendlength = 0;
            // Sends the larger of the route count and m_flag.TerminalCount. For example, 3 routes
            // with TerminalCount 5 sends 5, and 7 routes with TerminalCount 5 sends 7.
            if (_root.Count > log_length)
            {
                sendlength = _root.Count;
            }
            else
            {
                sendlength = log_length;
            }
            if (m_com.RootingAllWrite(sendlength, _root) == false)
            {
                treeNetwork.Visible = true;
                return false;
            }

            treeNetwork.TopNode.ExpandAll();
            treeNetwork.Select();

            // 登録済・未登録の送信器で削除、追加した送信器を検出し、操作ログに記録する
            ExTreeNode[] oldNodes = m_data.Terminals.Clone() as ExTreeNode[];

            m_data.Terminals = new ExTreeNode[0];
            m_data.Terminals = m_data.AllTerminal(m_nodPC.Nodes[0] as ExTreeNode, 1);

            ExTreeNode[] newNodes = m_data.Terminals.Clone() as ExTreeNode[];

            // 削除した送信器を検出する（送信器IDが無くなったものを探す）
            string errMachineName = string.Empty;

            // isCalc marks new nodes whose ID matched an old node, and any unmarked slot is
            // counted as an addition. For old {A,B} and new {B,C}, A is logged as removed and C as
            // added. Each old node marks only its first match, so a repeated ID in the new array
            // counts as added.
            bool[] isCalc = new bool[newNodes.Length];
            for (int j = 0; j < isCalc.Length; j++)
            {
                isCalc[j] = false;
            }
            for (int i = 0; i < oldNodes.Length; i++)
            {
                bool isfound = false;
                for (int j = 0; j < newNodes.Length; j++)
                {
                    if (oldNodes[i].Transmitter.ID == newNodes[j].Transmitter.ID)
                    {
                        isfound = true;
                        isCalc[j] = true;
                        break;
                    }
                }
                if (!isfound)
                {
                    // PadRight(8) pads the hex ID to eight characters, so "1A2B" becomes "1A2B"
                    // followed by four spaces and the names line up.
                    errMachineName = errMachineName + "送信器ID：" + oldNodes[i].Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + oldNodes[i].Transmitter.Name + "\r\n";	// 送信器IDは16進で表示する
                }
            }

            // One LogDataDb instance writes both history entries, and each entry is written only
            // when its list is not empty.
            using (LogDataDb oLogDataDb = new LogDataDb())
            {
                if (errMachineName != string.Empty)
                {
                    //操作ログ
                    oLogDataDb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", "無線経路ツリーから送信器を削除", "[削除した送信器]\r\n" + errMachineName);
                }

                // 追加した送信器を検出する（送信器IDが増えたものを探す）
                errMachineName = string.Empty;

                for (int j = 0; j < isCalc.Length; j++)
                {
                    if (!isCalc[j])
                    {
                        errMachineName = errMachineName + "送信器ID：" + newNodes[j].Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + newNodes[j].Transmitter.Name + "\r\n"; // 送信器IDは16進で表示する

                    }
                }

                if (errMachineName != string.Empty)
                {
                    //操作ログ
                    oLogDataDb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", "無線経路ツリーに送信器を追加", "[追加した送信器]\r\n" + errMachineName);
                }
            }

            return true;
        }
        /// <summary>
        /// Always sends exactly 10 slots. The first list items fill slots in order, and the rest
        /// get a fresh TransmitterData with ID 32771. For example, with 3 items, slots 3 to 9 carry
        /// 32771. CreateNoneTransmitterList drops entries with that ID when reading back.
        /// </summary>
        private bool SaveNotransmitter()
        {
            TransmitterData[] _nowais = new TransmitterData[10];

            // Sized to the whole list, so with more than 10 items the entries past index 9 stay
            // null. The Save handler refuses that case before calling here.
            m_nodNoneTransmitter = new ExTreeNode[lstRooting.Items.Count];
            for (short i = 0; i < 10; i++)
            {
                if (i < lstRooting.Items.Count)//送信器リストにデータがあった場合
                {
                    ExListViewItem item = lstRooting.Items[i] as ExListViewItem;
                    // Each written item is recoloured and its Info is reset.
                    item.BackColor = Color.Bisque;
                    _nowais[i] = item.TerminalTreeNode.Transmitter;
                    m_nodNoneTransmitter[i] = item.TerminalTreeNode;
                    m_nodNoneTransmitter[i].Info = new TransmitterInfo();
                }
                else
                {
                    _nowais[i] = new TransmitterData();
                    _nowais[i].ID = 32771;
                }
            }

            if (m_com.NoRootingWrite(_nowais) == false)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Looks up the group by the transmitter's decimal ID in GroupID, stores the number in
        /// GroupNo (1 when the key is missing), and maps groups 1 to 6 to GroupColor1 to
        /// GroupColor6. Any other number, such as 0 or 7, falls back to GroupColor1. A stored value
        /// that is not numeric makes Convert.ToInt32 throw.
        /// </summary>
        private Color GroupColor(ExTreeNode _terminal)
        {
            Hashtable _groups = m_data.Group.GroupID;
            object _obj;
            Color _TemporaryColor = m_data.Group.GroupColor1;

            _obj = _groups[_terminal.Transmitter.ID.ToString()];//送信器IDからグループを検索
            _TemporaryColor = m_data.Group.GroupColor1;
            if (_obj != null)
            {
                _terminal.Transmitter.GroupNo = Convert.ToInt32(_obj.ToString());//グループ番号取得
            }
            else
            {
                _terminal.Transmitter.GroupNo = 1;
            }
            switch (_terminal.Transmitter.GroupNo)
            {
                case 1:
                    _TemporaryColor = m_data.Group.GroupColor1;
                    break;
                case 2:
                    _TemporaryColor = m_data.Group.GroupColor2;
                    break;
                case 3:
                    _TemporaryColor = m_data.Group.GroupColor3;
                    break;
                case 4:
                    _TemporaryColor = m_data.Group.GroupColor4;
                    break;
                case 5:
                    _TemporaryColor = m_data.Group.GroupColor5;
                    break;
                case 6:
                    _TemporaryColor = m_data.Group.GroupColor6;
                    break;
                default:
                    _TemporaryColor = m_data.Group.GroupColor1;
                    break;
            }
            return _TemporaryColor;
        }
        /// <summary>
        /// Raised on route edits; marks an unsaved route by enabling Save and Undo and blocking
        /// manual registration.
        /// </summary>
        private void tree_ChangeRooting(object sender, EventArgs e)
        {
            保存ToolStripMenuItem.Enabled = true;
            元に戻すToolStripMenuItem.Enabled = true;
            送信器登録NToolStripMenuItem.Enabled = false;
            statuslabel2.Text = "無線経路変更中";
        }
        /// <summary>
        /// Rebuilds the list menus, then loads the tree. Outside test mode it reads unregistered
        /// transmitters and then the route. A failed unregistered read is reported but loading
        /// continues, while a failed route read stops here. In test mode the PC node comes from
        /// TestDataSet.
        /// </summary>
        private void RootingTreeInit()
        {
            MenuListAdd();
            if (m_data.IsTestMode == false)
            {
                ThreadingMonitorEnter();
                try
                {
                    if (CreateNoneTransmitterList(m_flag.NoTerminalCount) == false)//未登録送信器読込
                    {
                        WatchComError();
                    }
                    if (CreateTreeNode(m_flag.TerminalCount) == false)//経路読込
                    {
                        WatchComError();
                        return;
                    }
                }
                finally
                {
                    ThreadingMonitorExit();
                }
            }
            else
            {
                m_nodPC = new ExTreeNode();
                TestDataSet(m_nodPC);//テストデータ登録
            }
            try
            {
                ThreadingMonitorEnter();
                m_tree.p_PCNode = m_nodPC;
                m_tree.p_NoTransmitterNode = m_nodNoneTransmitter;
                // m_tree gets a clone of m_data here, whereas CreateErrorTreeNode passes m_data
                // itself.
                m_tree.p_data = m_data.Clone();
                m_tree.RootingTreeView();
                int _terminalcount = m_flag.TerminalCount;
                //登録送信器すべてのstatusを確認
                if (ComStatusAll(_terminalcount) == false)
                {
                    WatchComError();
                    return;
                }
                ExTreeNode[] terminal = m_data.Terminals;
                if (ComAllMonitorData(terminal) == false)
                {
                    WatchComError();
                }
            }
            catch (Exception ep)
            {
                m_msg.MessageShowDefault1(this, "受信器のデータが正しくない可能性があります。\n受信器を初期化して下さい。", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_debug.DebugLog(ep);
            }
            finally
            {
                ThreadingMonitorExit();
            }
        }
        /// <summary>
        /// Both Add submenus are cleared and rebuilt with one item per list entry, copying Text and
        /// Name. Clearing first keeps entries from piling up across calls. AddListMenu_Click uses
        /// Name as the key back into the list.
        /// </summary>
        private void MenuListAdd()
        {
            this.追加ToolStripMenuItem.DropDownItems.Clear();
            this.追加toolStripMenuItem1.DropDownItems.Clear();
            for (int i = 0; i < lstRooting.Items.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = lstRooting.Items[i].Text;
                item.Name = lstRooting.Items[i].Name;
                item.Click += AddListMenu_Click;
                this.追加ToolStripMenuItem.DropDownItems.Add(item);

                ToolStripMenuItem item2 = new ToolStripMenuItem();
                item2.Text = lstRooting.Items[i].Text;
                item2.Name = lstRooting.Items[i].Name;
                item2.Click += AddListMenu_Click;
                this.追加toolStripMenuItem1.DropDownItems.Add(item2);
            }
        }
        /// <summary>
        /// Finds the first list item whose Name equals the clicked menu item's Name. If the tree
        /// may be edited, the item moves under the selected tree node, is removed from the list,
        /// and the menus are rebuilt. Otherwise the loop stops at that match and nothing changes.
        /// </summary>
        private void AddListMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            ExTreeNode _LastNode = new ExTreeNode();
            for (int i = 0; i < lstRooting.Items.Count; i++)
            {
                if (lstRooting.Items[i].Name == item.Name)
                {
                    if (m_tree.IsChangeRooting() == true)
                    {
                        m_tree.ListToNodeAdd(treeNetwork, (ExListViewItem)lstRooting.Items[i], treeNetwork.SelectedNode as ExTreeNode);
                        lstRooting.Items[i].Remove();
                        MenuListAdd();
                        return;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Allocates noregterminal slots and returns false at once on a watch error. In test mode
        /// the device read is skipped, so every slot stays null and the loop changes nothing.
        /// </summary>
        private bool CreateNoneTransmitterList(int noregterminal)
        {
            Message _msg = new Message();
            this.m_nodNoneTransmitter = new ExTreeNode[noregterminal] ;
            if (m_isWatchError == true)
            {
                return false;
            }
            if ((m_data.IsTestMode == false) && (m_com.NoneRootingRead(m_nodNoneTransmitter) == false))
            {
                return false;
            }

            for (int i = 0; i < m_nodNoneTransmitter.Length; i++)
            {
                if (m_nodNoneTransmitter[i] != null)
                {
                    int id = m_nodNoneTransmitter[i].Transmitter.ID;
                    // 32771 marks an empty slot, matching the filler written by SaveNotransmitter,
                    // so such entries are set to null.
                    if (id != 32771)
                    {
                        m_nodNoneTransmitter[i].Transmitter.Terminal = true;
                        // A missing key makes the Hashtable return null, and Convert.ToInt32(null)
                        // yields 0, so GroupNo becomes 0 rather than 1.
                        m_nodNoneTransmitter[i].Transmitter.GroupNo = Convert.ToInt32( m_data.Group.GroupID[id.ToString()]);                        //送信器IDからグループを検索
                        m_nodNoneTransmitter[i].Text = "0123456789012345678901234567";
                        string _Name = string.Empty;
                        System.Data.DataRow[] rs1 = m_data.PC.TbTrn.Select("送信器ID = '" + id.ToString() + "'");
                        if (rs1.Length != 0)
                        {
                            _Name = rs1[0]["送信器名称"].ToString();
                        }
                        m_nodNoneTransmitter[i].Transmitter.Name = _Name.ToString();
                        // Tag holds the hex ID and the name separated by a newline, the same
                        // layout used for receiver and tree nodes; the name is empty when the
                        // table has no row.
                        m_nodNoneTransmitter[i].Tag = id.ToString("X") + "\n" + _Name.ToString();
                        m_nodNoneTransmitter[i].SelectedImageIndex = Define.IMAGE_TRANSMITTER;
                        m_nodNoneTransmitter[i].ImageIndex = Define.IMAGE_TRANSMITTER;
                    }
                    else
                    {
                        m_nodNoneTransmitter[i] = null;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Creates the root node, named and tagged "PC", carrying the PC data and the PC image.
        /// </summary>
        private void CreatePCNode()
        {
            m_nodPC = new ExTreeNode();
            m_nodPC.Name = "PC";
            m_nodPC.Tag = "PC";
            m_nodPC.Text = "0123456789012345678901234567";
            m_nodPC.ImageIndex = Define.IMAGE_PC;
            m_nodPC.SelectedImageIndex = Define.IMAGE_PC;
            m_nodPC.PC = m_data.PC;
        }
        /// <summary>
        /// Does nothing in test mode and returns true. Otherwise it creates the PC node; on a watch
        /// error it returns true with only that node. It then reads the receiver ID and adds the
        /// receiver node. When the terminal count is above zero, it reads all routes, builds the
        /// subtree, then names every transmitter from the table.
        /// </summary>
        private bool CreateTreeNode(int _terminalcount)
        {
            if (m_data.IsTestMode == false)
            {
                CreatePCNode();
                if (m_isWatchError == true)
                {
                    return true;
                }
                ExTreeNode _nodReceiver = new ExTreeNode();

                ReceiverData _idData = new ReceiverData();

                List<ExTreeNode[]> _rootNode;

                try
                {
                    if (m_com.ReceiverIDRead(_idData) == false)//受信機ID読出し
                    {
                        return false;
                    }
                    _nodReceiver.Name = "Receiver";
                    //受信器データ取得
                    _nodReceiver.Receiver.ID = _idData.ID;//受信機データセット
                    //受信器を取得
                    string _Name = string.Empty;
                    dsLogData.受信器設定Row[] rs1 = m_nodPC.PC.TbRcv.Select("受信器ID = '" + _nodReceiver.Receiver.ID.ToString() + "'") as dsLogData.受信器設定Row[];
                    if (rs1.Length != 0)
                    {
                        _Name = rs1[0].受信器名称;
                    }
                    _nodReceiver.Tag = _idData.ID.ToString("X") + "\n" + _Name;

                    _nodReceiver.Text = "0123456789012345678901234567";
                    _nodReceiver.SelectedImageIndex = Define.IMAGE_RECEIVER;
                    _nodReceiver.ImageIndex = Define.IMAGE_RECEIVER;
                    treeNetwork.SuspendLayout();
                    m_nodPC.Nodes.Add(_nodReceiver);
                    treeNetwork.ResumeLayout(false);
                }
                catch (Exception)
                {
                    return false;
                }

                // With no registered terminals the tree ends at the receiver, and the route read
                // is skipped.
                if (_terminalcount <= 0)
                {
                    return true;
                }
                _rootNode = new List<ExTreeNode[]>();
                try
                {
                    if (m_com.RootingAllRead(_terminalcount, _rootNode) == false)
                    {
                        return false;
                    }
                    // On a build failure m_isWatchStop is raised and the message is posted with
                    // BeginInvoke, so it appears only after the current call has returned to the
                    // message loop.
                    if (AllRootingTreeCreate(_nodReceiver, _rootNode) == false)
                    {
                        m_isWatchStop = true;
                        this.BeginInvoke(((MethodInvoker)(() =>
                        {
                            m_msg.MessageShowDefault1(null, "受信器のデータが正しくありません。\n受信器をリセットし、ソフトを再起動して下さい。", "受信器エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Focus();
                        })));
                        return false;
                    }
                }
                catch (Exception )
                {
                    this.BeginInvoke(((MethodInvoker)(() =>
                    {
                        m_msg.MessageShowDefault1(null, "受信器のデータが正しくありません。\n受信器をリセットし、ソフトを再起動して下さい。", "受信器エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    })));
                    return false;
                }
                //登録ずみ送信機の識別
                ArrayList _Nodes = m_data.GetAllNodes(_nodReceiver.Nodes);
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    ExTreeNode _node = _Nodes[i] as ExTreeNode;
                    //送信器データ取得
                    string _Name = string.Empty;
                    // Every registered transmitter gets GroupNo 1 here, whatever GroupID holds.
                    int _IntGroup = 1;
                    System.Data.DataRow[] rs1 = m_data.PC.TbTrn.Select("送信器ID = '" + _node.Transmitter.ID.ToString() + "'");
                    if (rs1.Length != 0)
                    {
                        _Name = rs1[0]["送信器名称"].ToString();
                    }
                    _node.Transmitter.Name = _Name;
                    _node.Transmitter.GroupNo = _IntGroup;
                    _node.Tag = _node.Transmitter.ID.ToString("X") + "\n" + _Name;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads routes starting at startterminal and uses only the first node of the first route.
        /// The node is named from the table, added under the receiver on the UI thread via
        /// BeginInvoke, and logged as added. Its ID is inserted into the transmitter table, which
        /// is then reloaded into m_data.PC.TbTrn. Returns false only when the route read fails.
        /// </summary>
        private bool CreateAddTreeNode(int startterminal, ExTreeNode addnode)
        {
            List<ExTreeNode[]> _rootNode = new List<ExTreeNode[]>();
            if (m_com.RootingRead(startterminal, _rootNode) == false)
            {
                return false;
            }
            if (_rootNode.Count > 0)
            {
                ExTreeNode[] _nodroots = _rootNode[0];
                if (_nodroots.Length != 0)
                {
                    //送信器データ取得
                    string _Name = string.Empty;
                    System.Data.DataRow[] rs1 = m_data.PC.TbTrn.Select("送信器ID = '" + _nodroots[0].Transmitter.ID.ToString() + "'");
                    if (rs1.Length != 0)
                    {
                        _Name = rs1[0]["送信器名称"].ToString();
                    }
                    _nodroots[0].Transmitter.Name = _Name;
                    _nodroots[0].Tag = _nodroots[0].Transmitter.ID.ToString("X") + "\n" + _Name;
                    try
                    {
                        this.treeNetwork.BeginInvoke(new MethodInvoker(() =>
                            {
                                this.treeNetwork.SuspendLayout();
                                m_nodPC.Nodes[0].Nodes.Add(_nodroots[0]);
                                treeNetwork.TopNode.ExpandAll();
                                treeNetwork.SelectedNode = _nodroots[0];
                                m_tree.p_PCNode = m_nodPC;
                                _nodroots[0].EnsureVisible();
                                this.treeNetwork.ResumeLayout(false);
                            }));
                        addnode = _nodroots[0];
                        // DoEvents processes pending window messages, which can include the
                        // insertion posted above when this runs on the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                        using (LogDataDb _ldb = new LogDataDb())
                        {
                            string _Temp = "送信器ID：" + _nodroots[0].Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + _Name + "\r\n";	// 送信器IDは16進で表示する
                            _ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", "無線経路ツリーに送信器を追加", "[追加した送信器]\r\n" + _Temp);
                            _ldb.InsertTransmitterData(new int[] { _nodroots[0].Transmitter.ID });
                            m_data.PC.TbTrn = _ldb.ReadTransmitterData();
                        }
                    }
                    catch (Exception ep)
                    {
                        m_debug.DebugLog(ep);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Builds a fallback tree holding only the PC node and an empty unregistered array, then
        /// redraws through m_tree.
        /// </summary>
        private void CreateErrorTreeNode()
        {
            CreatePCNode();
            m_nodNoneTransmitter = new ExTreeNode[0];
            m_tree.p_PCNode = m_nodPC;
            m_tree.p_NoTransmitterNode = m_nodNoneTransmitter;
            m_tree.p_data = m_data;
            treeNetwork.Nodes.Clear();
            m_tree.RootingTreeView();
        }
        /// <summary>
        /// Closes any setting dialog still visible. The transmitter dialog is first told not to
        /// update the tree and that the close is forced. All three dialog fields must already be
        /// assigned, because each one is read without a null check.
        /// </summary>
        private void CloseSettingForm()
        {
            if (m_frmReceiverSetting.Visible == true)
            {
                m_frmReceiverSetting.Close();
            }
            if (m_frmTransmitter.Visible == true)
            {
                m_frmTransmitter.p_isTreeupdate = false;
                m_frmTransmitter.IsCloseForm = true;
                m_frmTransmitter.Close();
            }
            if (m_frmMannualTrn.Visible == true)
            {
                m_frmMannualTrn.Close();
            }
        }
        #endregion
    }
}
