/*
 * Builds receiver and transmitter route trees, creates a fixed sample tree, and composes and sends
 * alarm and data-loss e-mails for one receiver's terminals. WarnngMessage writes each terminal's
 * Warning.Message. SendWarningMail joins those texts for each mail destination whose group filter
 * (IsMailGroupCheck) accepts the terminal, sends them through the SendMailData overloads and
 * records the outcome through m_mdbopr. SendWarningMail also reads and then clears the shared
 * m_isGetWarningData field and each terminal's TotalFlag.IsNewWarning. Receiver and transmitter
 * display names come from the PC's TbRcv and TbTrn tables, with the ID in hexadecimal as the
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using AnalysisMD.ctl;
using System.Net.Sockets;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Collections;
using System.Security.Cryptography.X509Certificates;

namespace AnalysisMD
{
    public partial class frmMenu : ctl.BaseForm
    {
        #region 子局と中継の総当たり二次サービスを取得
        /// <summary>
        /// Merges several routes into one tree under _nodReceiver. Each array in _lstroot is first
        /// chained into a parent-to-child path. The first path is attached as a clone. Each later
        /// path is grafted onto the first existing node whose transmitter ID equals the ID of a
        /// path node's parent, or is added as a new branch if no such node exists. Returns false
        /// only when a route head is null. Any exception is logged, and the method still returns
        /// true.
        /// </summary>
        private bool AllRootingTreeCreate(ExTreeNode _nodReceiver,List<ExTreeNode[]> _lstroot)
        {

          
            int a=0, b=0,c=0;
            // Holds the head node of each route after chaining. An entry stays null when its route
            // array is empty.
            ExTreeNode[]  _rootx = new ExTreeNode[_lstroot.Count];
            try
            {
                //子局a
                for (a = 0; a < _lstroot.Count; a++)
                {
                    ExTreeNode[] _roots = _lstroot[a];
                    // Chains the route in place, so each element becomes the child of the one
                    // before it; [A,B,C] becomes A>B>C. The caller's nodes are modified.
                    for (b = 0; b < _roots.Length - 1; b++)
                    {
                        _roots[b].Nodes.Add(_roots[b + 1]);
                    }
                    if (_roots.Length != 0)
                        _rootx[a] = _roots[0];
                }
                //１次サービスノード作成
                if (_rootx.Length != 0)
                {
                    // An empty first route stops the method before anything is added to the
                    // receiver.
                    if (_rootx[0] == null)
                        return false;
                    // The first route is attached as a clone, so later grafts add to the copy held
                    // by the receiver, not to the caller's nodes.
                    _nodReceiver.Nodes.Add((ExTreeNode)_rootx[0].Clone());
                    //メッシュ型のジョイント
                    for (a = 0; a < _rootx.Length - 1; a++)
                    {
                        GlobalData _data = new GlobalData();
                        // An empty later route returns false, but routes processed before it stay
                        // attached to the receiver.
                        if (_rootx[a + 1] != null)
                        {
                            // A temporary holder node gives the route head a parent and a node
                            // collection to pass to GetAllNodes, the same way the receiver's
                            // collection is passed.
                            ExTreeNode _nod = new ExTreeNode();
                            _nod.Nodes.Add(_rootx[a + 1]);
                            //接続ポイント開始
                            ArrayList _lstNode = _data.GetAllNodes(_nodReceiver.Nodes);
                            ArrayList _lstNode1 = _data.GetAllNodes(_nod.Nodes);
                            int _cnt = 0;
                            // Both node lists are scanned from their ends, and the first match
                            // found in that order decides where the route is joined.
                            for (b = 0; b < _lstNode.Count; b++)
                            {

                                ExTreeNode _node1 = _lstNode[_lstNode .Count- b - 1] as ExTreeNode;
                                for (c = 0; c < _lstNode1.Count; c++)
                                {
                                    ExTreeNode _node2 = _lstNode1[_lstNode1.Count - c - 1] as ExTreeNode;
                                    // A route node matches when its parent's transmitter ID equals
                                    // the receiver-tree node's ID. The clone of that node is then
                                    // hung under the existing node, so the shared part of the path
                                    // is not duplicated.
                                    if (_node2.Parent != null && _node1.Transmitter.ID == ((ExTreeNode)_node2.Parent).Transmitter.ID)
                                    {
                                        // Example: the receiver holds 355>111 and the next route
                                        // is 355>5678. Once the scan reaches the existing 355,
                                        // node 5678 (parent 355) matches, and a clone of 5678 is
                                        // added under it instead of a second 355 branch.
                                        _node1.Nodes.Add((ExTreeNode)_node2.Clone());
                                        _cnt++;
                                        break;
                                    }
                                }
                                // At most one graft is made per route; the outer scan ends as soon
                                // as one has been made.
                                if (_cnt > 0)
                                    break;
                                // If the last receiver node has been checked and nothing matched,
                                // the whole route is added as a separate branch under the
                                // receiver.
                                if (b == _lstNode.Count-1 && _cnt <= 0)
                                    _nodReceiver.Nodes.Add((ExTreeNode)_nod.Nodes[0].Clone());
                            }
                            //接続ポイント終了
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a caller cannot tell a partial merge from a full
                // one by the return value.
                m_debug.DebugLog("AllRootingTreeCreate", ex);
            }
            return true;
        }
        #endregion

        #region 子局と中継の最短二次関数を取得
        /// <summary>
        /// Chains one route into a parent-to-child path and attaches a clone of its head under the
        /// receiver. Unlike AllRootingTreeCreate, it does no merging and no null checks.
        /// </summary>
        private void OneRootingTreeAdd(ExTreeNode _nodReceiver, ExTreeNode[] _lstroot)
        {
            int a=0;
            ExTreeNode[] _roots = _lstroot;
            ExTreeNode _rootx = new ExTreeNode();
            //子局a
            for (a = 0; a < _roots.Length - 1; a++)
            {
                _roots[a].Nodes.Add(_roots[a + 1]);
            }
            // With an empty array the head stays as the new blank ExTreeNode, and a clone of that
            // blank node is still added to the receiver.
            if (_roots.Length != 0)
                _rootx = _roots[0];

            //１次サービスノード作成
            _nodReceiver.Nodes.Add((ExTreeNode)_rootx.Clone());
        }
        #endregion

        #region テスト用のデータセットを作成
        /// <summary>
        /// テスト用のデータセットを作成して、子局の送信器を作る
        /// </summary>
        private void TestDataSet(ExTreeNode _nodPC)
        {
            // The resulting tree is PC > receiver 1234 > transmitter 355. Under 355 sit
            // transmitters 111 to 117 and 55, and transmitter 116 holds 5678. Across these nodes
            // the polling orders run from 2 to 11.
            _nodPC.Name = "PC";
            _nodPC.Text = "0123456789012345678901234567";
            _nodPC.Tag = "PC";
            _nodPC.ImageIndex = 0;
            _nodPC.SelectedImageIndex = 0;
            _nodPC.PC = m_data.PC;

            ExTreeNode _receiver = new ExTreeNode();
            _receiver.Receiver.ID = 1234;
            // A display name is taken from the PC's name table, keyed by the ID as a decimal
            // string, and only when an entry exists; otherwise Name keeps its default.
            if (m_nodPC.PC.ReceiverName[_receiver.Receiver.ID.ToString()] != null)
                _receiver.Receiver.Name = m_nodPC.PC.ReceiverName[_receiver.Receiver.ID.ToString()].ToString();
            _receiver.Text = "0123456789012345678901234567";
            _receiver.Tag = _receiver.Receiver.ID + "\n" + _receiver.Receiver.Name;
            _receiver.SelectedImageIndex = 1;
            _receiver.ImageIndex = 1;

            ExTreeNode[] _nodTransmitter = new ExTreeNode[12];
            _nodTransmitter[0] = new ExTreeNode();
            _nodTransmitter[0].Transmitter.ID = 355;

            if (m_nodPC.PC.TransmitterName[_nodTransmitter[0].Transmitter.ID.ToString()] != null)
                _nodTransmitter[0].Transmitter.Name = m_nodPC.PC.TransmitterName[_nodTransmitter[0].Transmitter.ID.ToString()].ToString();
            _nodTransmitter[0].Transmitter.ParentsRouteNo = 1234;
            _nodTransmitter[0].Transmitter.Terminal = false;
            _nodTransmitter[0].Info.Denpa = 1;
            _nodTransmitter[0].Transmitter.PolingOrder = 2;
            _nodTransmitter[0].Text = "0123456789012345678901234567";
            _nodTransmitter[0].Tag = _nodTransmitter[0].Transmitter.ID + "\n" + _nodTransmitter[0].Transmitter.Name;
            _nodTransmitter[0].SelectedImageIndex = 2;
            _nodTransmitter[0].ImageIndex = 2;
            _nodTransmitter[0].BackColor = m_data.GroupColor(_nodTransmitter[0]);
            _receiver.Nodes.Add(_nodTransmitter[0]);

            // For i = 1 to 7 this creates IDs 111 to 117 with polling orders 3 to 9, all reporting
            // parent route 355. Only i == 6 (ID 116) is non-terminal, because it later receives
            // 5678 as a child.
            for (int i = 1; i < 8; i++)
            {
                _nodTransmitter[i] = new ExTreeNode();
                _nodTransmitter[i].Transmitter.ID = Convert.ToInt16(110 + i);

                if (m_nodPC.PC.TransmitterName[_nodTransmitter[i].Transmitter.ID.ToString()] != null)
                    _nodTransmitter[i].Transmitter.Name = m_nodPC.PC.TransmitterName[_nodTransmitter[i].Transmitter.ID.ToString()].ToString();
                _nodTransmitter[i].Transmitter.ParentsRouteNo = 355;
                if (i == 6)
                    _nodTransmitter[i].Transmitter.Terminal = false;
                else
                    _nodTransmitter[i].Transmitter.Terminal = true;
                _nodTransmitter[i].Transmitter.PolingOrder = Convert.ToInt16(2 + i);
                _nodTransmitter[i].Transmitter.Syuroku = "ワンタイム収録";
                _nodTransmitter[i].Transmitter.Sampling.Text = "30min";
                _nodTransmitter[i].Text = "0123456789012345678901234567";
                _nodTransmitter[i].Tag = _nodTransmitter[i].Transmitter.ID + "\n" + _nodTransmitter[i].Transmitter.Name;
                _nodTransmitter[i].SelectedImageIndex = 2;
                _nodTransmitter[i].ImageIndex = 2;

                _nodTransmitter[i].BackColor = m_data.GroupColor(_nodTransmitter[i]);

                // Every channel gets the same unit and alarm flags. The low limit rises with the
                // channel index: channel 0 gets 30 and channel 1 gets 31. x1 is 30 here, against
                // 50 for 5678 and 55.
                CHData[] _ch = _nodTransmitter[i].Transmitter.GetChs();
                for (int j = 0; j < _ch.Length; j++)
                {
                    _ch[j].Unit = "V";
                    _ch[j].CoefficientA = 5f;
                    _ch[j].x1 = 30;
                    _ch[j].ScalingUnit= "℃";
                    _ch[j].HiChk = true;
                    _ch[j].HiHiChk = true;
                    _ch[j].LowChk = true;
                    _ch[j].LowLowChk = false;
                    _ch[j].LowValue = 30+j;
                }
                // Only i == 3 (ID 113) gets radio and battery levels of 2; every other index falls
                // to the default branch and gets 3. Putting default first does not change how the
                // cases match.
                switch (i)
                {
                    default:
                        {
                            _nodTransmitter[i].Info.Denpa = 3;
                            _nodTransmitter[i].Info.Battery = 3;
                        }
                        break;
                    case 3:
                        {
                            _nodTransmitter[i].Info.Denpa = 2;
                            _nodTransmitter[i].Info.Battery = 2;
                        }
                        break;
                }
                _nodTransmitter[0].Nodes.Add(_nodTransmitter[i]);
            }

            // Transmitter 5678 has polling order 10 and is placed under 116, the one non-terminal
            // child of 355.
            _nodTransmitter[8] = new ExTreeNode();
            _nodTransmitter[8].Transmitter.ID = 5678;
            if (m_nodPC.PC.TransmitterName[_nodTransmitter[8].Transmitter.ID.ToString()] != null)
                _nodTransmitter[8].Transmitter.Name = m_nodPC.PC.TransmitterName[_nodTransmitter[8].Transmitter.ID.ToString()].ToString();
            _nodTransmitter[8].Transmitter.ParentsRouteNo =355;
            _nodTransmitter[8].Transmitter.Terminal =true;
            _nodTransmitter[8].Info.Denpa = 2;
            _nodTransmitter[8].Transmitter.PolingOrder = 10;
            _nodTransmitter[8].Transmitter.Syuroku = "ワンタイム収録";
            _nodTransmitter[8].Transmitter.Sampling.Text = "30min";
            _nodTransmitter[8].Text = "0123456789012345678901234567";
            _nodTransmitter[8].Tag = _nodTransmitter[8].Transmitter.ID + "\n" + _nodTransmitter[8].Transmitter.Name;
            _nodTransmitter[8].SelectedImageIndex = 2;
            _nodTransmitter[8].ImageIndex = 2;
            _nodTransmitter[8].BackColor = m_data.GroupColor(_nodTransmitter[8]);
            CHData[] _ch8 = _nodTransmitter[8].Transmitter.GetChs();
            for (int j = 0; j < _ch8.Length; j++)
            {
                _ch8[j].Unit = "V";
                _ch8[j].CoefficientA = 5f;
                _ch8[j].x1 = 50;
                _ch8[j].ScalingUnit = "℃";
                _ch8[j].HiChk = true;
                _ch8[j].HiHiChk = true;
                _ch8[j].LowChk = true;
                _ch8[j].LowLowChk = false;
                _ch8[j].LowValue = 30 + j;
            }
            _nodTransmitter[6].Nodes.Add(_nodTransmitter[8]);

            // Transmitter 55 has polling order 11 and hangs directly under 355.
            _nodTransmitter[9] = new ExTreeNode();
            _nodTransmitter[9].Transmitter.ID = 55;
            if (m_nodPC.PC.TransmitterName[_nodTransmitter[9].Transmitter.ID.ToString()] != null)
                _nodTransmitter[9].Transmitter.Name = m_nodPC.PC.TransmitterName[_nodTransmitter[9].Transmitter.ID.ToString()].ToString();
            _nodTransmitter[9].Transmitter.ParentsRouteNo =355;
            _nodTransmitter[9].Transmitter.Terminal = true;
            _nodTransmitter[9].Info.Denpa = 1;
            _nodTransmitter[9].Transmitter.PolingOrder = 11;
            _nodTransmitter[9].Transmitter.Syuroku = "ワンタイム収録";
            _nodTransmitter[9].Transmitter.Sampling.Text = "30min";
            _nodTransmitter[9].Text = "0123456789012345678901234567";
            _nodTransmitter[9].Tag = _nodTransmitter[9].Transmitter.ID + "\n" + _nodTransmitter[9].Transmitter.Name;
            _nodTransmitter[9].SelectedImageIndex = 2;
            _nodTransmitter[9].ImageIndex = 2;
            _nodTransmitter[9].BackColor = m_data.GroupColor(_nodTransmitter[9]);
            CHData[] _ch9 = _nodTransmitter[9].Transmitter.GetChs();
            for (int j = 0; j < _ch9.Length; j++)
            {
                _ch9[j].Unit = "V";
                _ch9[j].CoefficientA = 5f;
                _ch9[j].x1 = 50;
                _ch9[j].ScalingUnit = "℃";
                _ch9[j].HiChk = true;
                _ch9[j].HiHiChk = true;
                _ch9[j].LowChk = true;
                _ch9[j].LowLowChk = false;
                _ch9[j].LowValue = 30 + j;
            }
            _nodTransmitter[0].Nodes.Add(_nodTransmitter[9]);

            _nodTransmitter[10] = new ExTreeNode();
            _nodTransmitter[10].Transmitter.Name = "送信器11";
            _nodTransmitter[10].Transmitter.ID = 333;
            _nodTransmitter[10].Transmitter.ParentsRouteNo = 111;
            _nodTransmitter[10].Info.Denpa = 0;
            _nodTransmitter[10].Transmitter.PolingOrder = 1;
            _nodTransmitter[10].Text = "0123456789012345678901234567";
            _nodTransmitter[10].Tag = _nodTransmitter[10].Transmitter.ID + "\n" + _nodTransmitter[10].Transmitter.Name;
            _nodTransmitter[10].SelectedImageIndex = 2;
            _nodTransmitter[10].ImageIndex = 2;
            _nodTransmitter[10].BackColor = m_data.GroupColor(_nodTransmitter[10]);
            _nodTransmitter[11] = new ExTreeNode();
            _nodTransmitter[11].Transmitter.Name = "送信器12";
            _nodTransmitter[11].Transmitter.ID = 555;
            _nodTransmitter[11].Transmitter.ParentsRouteNo = 222;
            _nodTransmitter[11].Info.Denpa = 500;
            _nodTransmitter[11].Transmitter.PolingOrder = 11;
            _nodTransmitter[11].Text = "0123456789012345678901234567";
            _nodTransmitter[11].Tag = _nodTransmitter[11].Transmitter.ID + "\n" + _nodTransmitter[11].Transmitter.Name;
            _nodTransmitter[11].SelectedImageIndex = 2;
            _nodTransmitter[11].ImageIndex = 2;

            // The receiver is added to the PC node only after its whole subtree has been built.
            _nodPC.Nodes.Add(_receiver);

            // Seven extra transmitters are kept in m_nodNoneTransmitter rather than in the tree:
            // IDs 254 to 260, polling orders 12 to 18, parent route 1234 and group 1.
            m_nodNoneTransmitter = new ExTreeNode[7];
            for (int i = 0; i < 7; i++)
            {
                m_nodNoneTransmitter[i] = new ExTreeNode();
                 m_nodNoneTransmitter[i].Transmitter= new TransmitterData();
                 m_nodNoneTransmitter[i].Transmitter.Name = "送信器" + (12 + i).ToString();

                 m_nodNoneTransmitter[i].Transmitter.ID =Convert.ToInt16(254 + i);
                 m_nodNoneTransmitter[i].Transmitter.ParentsRouteNo = 1234;
                 m_nodNoneTransmitter[i].Transmitter.PolingOrder = Convert.ToInt16(12 + i);
                 m_nodNoneTransmitter[i].Transmitter.Terminal = true;
                 m_nodNoneTransmitter[i].Info.Denpa = 1;
                 m_nodNoneTransmitter[i].Transmitter.Syuroku = "ワンタイム収録";
                 m_nodNoneTransmitter[i].Transmitter.Sampling.Text = "30min";
                 m_nodNoneTransmitter[i].Text = "0123456789012345678901234567";
                 m_nodNoneTransmitter[i].Tag = m_nodNoneTransmitter[i].Transmitter.ID + "\n" + m_nodNoneTransmitter[i].Transmitter.Name;
                m_nodNoneTransmitter[i].SelectedImageIndex = 2;
                m_nodNoneTransmitter[i].ImageIndex = 2;

                m_nodNoneTransmitter[i].Transmitter.GroupNo = 1;
                // The colour is set straight to group colour 1 to match GroupNo 1, instead of
                // going through the GroupColor lookup used for the tree nodes.
                m_nodNoneTransmitter[i].BackColor = m_data.Group.GroupColor1;
                CHData[] _ch = _nodTransmitter[i].Transmitter.GetChs();
                for (int j = 0; j < _ch.Length; j++)
                {
                    _ch[j].Unit = "V";
                    _ch[j].CoefficientA = 5f;
                    _ch[j].x1 = 50;
                    _ch[j].ScalingUnit = "℃";
                    _ch[j].HiChk = true;
                    _ch[j].HiHiChk = true;
                    _ch[j].LowChk = true;
                    _ch[j].LowLowChk = false;
                    _ch[j].LowValue = 30 + j;
                }
            }
        }
        #endregion


        #region 警報メール送信
        /// <summary>
        /// 警報発生メール送信
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="receiver"></param>
        private void SendWarningMail(PCData pc, ExTreeNode nodreceiver, ExTreeNode[] _terminals)
        {

            // Nothing is sent or logged when alarm mail is turned off for this PC, and the
            // new-warning flags are left as they are.
            if (!pc.IsWarningMail) return;
            string killpermails = string.Empty;
            string errormails = string.Empty;
            string _errmsg = string.Empty;
            MailSetting[] mails = pc.Mails;
            Regex reg = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            for (int i = 0; i < mails.Length; i++)
            {
                // Disabled or blank destinations are skipped, but they still count for the 300 ms
                // pause and for the reset done on the last entry.
                if (mails[i].IsSendAddress && mails[i].SendAddress != string.Empty)
                {
                    string _subject = string.Empty;
                    string _message = string.Empty;
                    bool _ismail = false;
                    _subject = "「" + ReceiverIDMessage(pc, nodreceiver.Receiver) + "」からの警報";
                    string _datetime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    _message += _datetime + " 送信" + "\r\n";

                    for (int j = 0; j < _terminals.Length; j++)
                    {
                        CHData[] _ch = _terminals[j].Warning.GetChs();

                        bool _hasalarmdifference = false;
                        // After fresh warning data has been fetched, only terminals flagged
                        // IsNewWarning count. Otherwise a terminal counts if it has any
                        // device-abnormal text or an active warning type on channel 0 or 1, so
                        // GetChs must return at least two channels.
                        if (m_isGetWarningData)
                        {
                            if(_terminals[j].Transmitter.TotalFlag.IsNewWarning)
                                _hasalarmdifference = true;
                        }
                        else
                        {
                            if (_terminals[j].Warning.WarningAbnormal != string.Empty
                           || _ch[0].WarningType != string.Empty
                           || _ch[1].WarningType != string.Empty)
                            {
                                _hasalarmdifference = true;
                            }
                        }
                        if(_hasalarmdifference)
                        {
                            // The text added is the terminal's prebuilt Warning.Message from
                            // WarnngMessage, and it is added only when this destination subscribes
                            // to the terminal's group.
                            if (IsMailGroupCheck(mails[i], _terminals[j].Transmitter.GroupNo))
                            {
                                _message += _terminals[j].Warning.Message;
                                _ismail = true;
                            }
                        }
                    }
                    if (_ismail)
                    {
                        if (reg.Match(mails[i].SendAddress).Success)
                        {
                            string[] _toaddr = {mails[i].SendAddress};
                            m_com.DebugText("\r\n警報メールを送信\r\n");

                            // An empty return from SendMailData means success. On failure the loop
                            // ends at once, so later destinations get nothing and the flag reset
                            // on the last entry is skipped.
                            _errmsg= SendMailData(pc, pc.FromAddress, _toaddr, _subject, _message);
                            if (_errmsg != string.Empty)
                                break;
                            // This builds a list of successful destinations; if destinations 1 and
                            // 3 succeed, it reads "送信先1,3".
                            if (killpermails != string.Empty)
                            {
                                killpermails += "," + (i + 1).ToString();
                            }
                            else
                            {
                                killpermails += "送信先" + (i + 1).ToString();
                            }
                            _message = string.Empty;
                            // Waits half a second after each successful send before moving to the
                            // next destination.
                            Thread.Sleep(500);
                        }
                        else
                        {
                            // Destinations whose address fails the pattern are collected here and
                            // are not sent.
                            errormails += "送信先" + (i + 1).ToString() + "："+mails[i].SendAddress + "\r\n";
                        }
                    }
                }
                // After the last entry, every terminal's new-warning flag and the shared fetch
                // flag are cleared, so the same warnings are not mailed twice. With no mail
                // entries at all, the loop never runs and nothing is cleared.
                if (i == mails.Length - 1)
                {
                    for (int j = 0; j < _terminals.Length; j++)
                    {
                        _terminals[j].Transmitter.TotalFlag.IsNewWarning = false;
                    }
                    m_isGetWarningData = false;
                }
                Thread.Sleep(300);
            }

            if (_errmsg != string.Empty)
            {

                // The dialog is posted to the form's UI thread with BeginInvoke, so this method
                // continues without waiting for the user.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    string _text = System.DateTime.Now.ToString() + "\r\n" + _errmsg + "\r\n警報メールの送信に失敗しました";
                    m_msg.MessageShowDefault1(null, _text, "警報メール", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }));

                // The failure is recorded as an automatic operation, with the SMTP error text as
                // the detail.
                using (DataBaseData _dt = new DataBaseData())
                {
                    _dt.p_User.UserID = "自動動作";
                    _dt.p_User.FullName = string.Empty;
                    _dt.p_Class = "警報メール";
                    _dt.p_Content = "警報メール送信失敗";
                    _dt.p_Comment = string.Empty;
                    _dt.p_Detail = _errmsg;
                    m_mdbopr.OperationDataBase(_dt);
                }
             }

            // Only the fact that some address format was invalid is logged; the collected
            // addresses are not stored.
            if (errormails != string.Empty)
            {
                using (DataBaseData _dt = new DataBaseData())
                {
                    _dt.p_User.UserID = "自動動作";
                    _dt.p_User.FullName = string.Empty;
                    _dt.p_Class = "警報メール";
                    _dt.p_Content = "送信先電子メールアドレスの入力形式が正しくない";
                    _dt.p_Comment = string.Empty;
                    _dt.p_Detail = string.Empty;
                    m_mdbopr.OperationDataBase(_dt);
                }
            }

            // One record lists every destination that was sent successfully.
            if (killpermails != string.Empty)
            {
                using (DataBaseData _dt = new DataBaseData())
                {
                    _dt.p_User.UserID = "自動動作";
                    _dt.p_User.FullName = string.Empty;
                    _dt.p_Class = "警報メール";
                    _dt.p_Content = "警報メール送信 " + killpermails;
                    _dt.p_Comment = string.Empty;
                    _dt.p_Detail = string.Empty;
                    m_mdbopr.OperationDataBase(_dt);
                }
            }
        }
        #endregion

        #region 警報更新メッセージ作成
        /// <summary>
        /// 警報更新メッセージ作成
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="receiver"></param>
        /// <param name="transmitter"></param>
        private void WarnngMessage(PCData pc,ExTreeNode receiver, ExTreeNode terminal,bool iswarningupdate)
        {
            // Works on a clone of the terminal's warning data. Only the terminal's Name and, at
            // the end, its Message are written back. The clone is taken before Name is set, which
            // is why the name is copied across on the next line.
            BufferData.WarningData _warning = new BufferData.WarningData();
            _warning = (BufferData.WarningData)terminal.Warning.Clone();
            terminal.Warning.Name = TransmitterIDMessage(pc, terminal.Transmitter);
            _warning.Name = terminal.Warning.Name;
            CHData[] _ch = _warning.GetChs();
            _warning.Message = string.Empty;
            

            _warning.Message += "「"+ReceiverIDMessage(pc, receiver.Receiver) + "」";
                _warning.Message += "で警報を更新しました。\r\n";
            _warning.Message += "送信器名称\r\n";
            _warning.Message += "「" + _warning.Name + "」\r\n";

            _warning.Message += "グループ名称\r\n";
            _warning.Message += "「" + m_data.Group.GetGroupName(terminal.Transmitter.GroupNo
                ) + "」\r\n\r\n";

            _warning.Message += "発生中の機器異常\r\n";
            if (_warning.WarningAbnormal != string.Empty)
            {
                _warning.Message += "「" + _warning.WarningAbnormal +"」\r\n"+"\r\n";
            }
            else
            {
                _warning.Message += "「無し」\r\n" + "\r\n";
            }

            // A new DateTime with Date applied equals DateTime.MinValue. A StartDate equal to it
            // leaves out the whole per-channel section, and the message then ends after the
            // device-abnormal part.
            DateTime _dtmin = new DateTime();
            _dtmin=_dtmin.Date;
            if (_dtmin.CompareTo(_warning.StartDate) != 0)
            {
            for (int n = 0; n < _ch.Length; n++)
            {
                // Only the first ChNum channels are described, even when GetChs returns more.
                if (n < _warning.ChNum)
                {
                    _warning.Message += "チャネル\r\n";
                    _warning.Message += "「" + (n + 1).ToString() + "」\r\n";

                    _warning.Message += "有効警報種:警報値\r\n";
                    CHData chwarning = _ch[n];
                    // Tracks whether any alarm type is enabled on this channel, so that a "no
                    // settings" line can be written instead.
                    bool _isset = false;
                    if (chwarning.HiChk)
                    {
                        // Each enabled threshold is formatted by ChDataCheck with the channel's
                        // unit and number of decimals.
                        _warning.Message += "「上限:" + ChDataCheck(chwarning.HiValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.LowChk)
                    {
                        _warning.Message += "「下限:" + ChDataCheck(chwarning.LowValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.HiHiChk)
                    {
                        _warning.Message += "「上上限:" + ChDataCheck(chwarning.HiHiValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.LowLowChk)
                    {
                        _warning.Message += "「下下限:" + ChDataCheck(chwarning.LowLowValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.UpDevChk)
                    {
                        _warning.Message += "「上昇変化率:" + ChDataCheck(chwarning.UpDevValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.DownDevChk)
                    {
                        _warning.Message += "「下降変化率:" + ChDataCheck(chwarning.DownDevValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.AdditionHighChk)
                    {
                        _warning.Message += "「積算警報値有効(Hi)  :" + ChDataCheck(chwarning.AdditionHighValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (chwarning.AdditionLowChk)
                    {
                        _warning.Message += "「積算警報値有効(Lo)  :" + ChDataCheck(chwarning.AdditionLowValue, chwarning.Unit, chwarning.Decimal) + "」\r\n";
                        _isset = true;
                    }
                    if (!_isset)
                    {
                        _warning.Message += "「設定無し" + "」\r\n";
                    }
                    _warning.Message += "発生中の警報種\r\n";
                    if (_ch[n].WarningType != string.Empty)
                    {
                        _warning.Message += "「" + chwarning.WarningType + "」\r\n";
                    }
                    else
                    {
                        _warning.Message += "「無し」\r\n";
                    }

                    _warning.Message += "No：「時刻」,「計測値」\r\n";
                    int _nowarg = 0;
                    // Each sample Data[i] is paired with RecordDate[i], so RecordDate must hold at
                    // least as many entries as Data.
                    for (int i = 0; i < chwarning.Data.Count; i++)
                    {
                        string _dtm;
                        if (_dtmin.CompareTo(_warning.StartDate) != 0)
                            _dtm = Convert.ToDateTime(_warning.RecordDate[i]).ToString("yyyy/MM/dd HH:mm:ss");
                        else
                            _dtm ="---";
                        // The measured value is converted to float and formatted by
                        // ParametersChange using the channel's decimals and unit.
                        string _dat = ParametersChange(Convert.ToSingle(chwarning.Data[i]), chwarning.Decimal, chwarning.Unit);
                        if (_warning.Syuroku == "ワンタイム収録")
                        {
                            _nowarg++;
                            // Line numbers are padded to two characters, so 1 becomes " 1：" and 12
                            // stays "12：".
                            _warning.Message += _nowarg.ToString().PadLeft(2) + "：";
                            _warning.Message += "「" + _dtm + "」, ";
                            _warning.Message += "「" + _dat + "」" + "\r\n";
                        }
                        else
                        {
                            _nowarg++;
                            _warning.Message += _nowarg.ToString().PadLeft(2) + "：";
                            _warning.Message += "「" + _dtm + "」, ";
                            _warning.Message += "「" + _dat + "」" + "\r\n";
                        }
                    }
                    _warning.Message += "\r\n";
                }
            }
            }

            // Only the finished text is copied back to the terminal, where SendWarningMail later
            // reads it.
            terminal.Warning.Message = _warning.Message;
        }

        /// <summary>
        /// Formats a threshold for the message. The value 32771 prints as "---". Otherwise the
        /// number is given the requested decimals and the unit is appended.
        /// </summary>
        string ChDataCheck(float chdata, string unit, int dec)
        {
            string _ch = string.Empty;
            if (chdata == 32771)
                _ch = "---";
            else
            {
                string _chdata = string.Empty;
                // With dec = 2 the format becomes "0.00", so 25.456 with unit "℃" gives "25.46℃".
                // With dec of zero or less, the default float ToString is used.
                if (dec > 0)
                {
                    string _figure = string.Empty;
                    for (int i = 0; i < dec; i++)
                    {
                        _figure += "0";
                    }
                    _chdata = chdata.ToString("0." + _figure);
                }
                else
                    _chdata = chdata.ToString();
                _ch = _chdata + unit;
            }
            return _ch;
        }
        #endregion

        #region データ欠損警報メール送信
        /// <summary>
        /// データ欠損メール送信
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="receiver"></param>
        private void SendDataLoss(PCData pc, ExTreeNode nodreceiver, ExTreeNode[] _terminals)
        {
            // Sends the data-loss occurred or cleared notice to each enabled destination for
            // terminals flagged IsLossLogDataMail. Unlike SendWarningMail, it leaves the
            // terminals' flags unchanged.
            MailSetting[] mails = pc.Mails;
            string _message = string.Empty;
            // One timestamp is taken per call and shared by the messages for every destination.
            string _datetime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            string _errormails = string.Empty;
            string _notmailtext = string.Empty;
            if (!pc.IsWarningMail) return;
            Regex reg = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            string _errmsg = string.Empty;
            bool _isdata = false;
            for (int i = 0; i < mails.Length; i++)
            {
                string _subjecy = string.Empty;
                // Reset for each destination, so a message is sent only when this destination
                // matched at least one terminal.
                _isdata = false;
                if (mails[i].IsSendAddress && mails[i].SendAddress != string.Empty)
                {
                    _subjecy = "「" + ReceiverIDMessage(pc, nodreceiver.Receiver) + "」からの警報";
                    _message = _datetime + "送信" + "\r\n";
                    for (int j = 0; j < _terminals.Length; j++)
                    {
                        // A terminal is included only when its loss-mail flag is set, the
                        // destination subscribes to its group, and the destination has loss mail
                        // turned on.
                        if (_terminals[j].Transmitter.TotalFlag.IsLossLogDataMail && IsMailGroupCheck(mails[i], _terminals[j].Transmitter.GroupNo) && mails[i].IsLossLogDataMail)
                        {
                            _message += "「" + ReceiverIDMessage(pc, nodreceiver.Receiver) + "」";
                            // The same flag set chooses the wording: IsLossLogData true reports
                            // that the alarm occurred, and false reports that it was cleared.
                            if (_terminals[j].Transmitter.TotalFlag.IsLossLogData)
                                _message += "でデータ欠損警報が発生しました。\r\n";
                            else
                                _message += "でデータ欠損警報を解除しました。\r\n";
                            object _name = TransmitterIDMessage(pc, _terminals[j].Transmitter);
                            _message += "送信器名称\r\n";
                            _message += "「" + _name + "」\r\n";
                            _message += "警報発生数\r\n";
                            // The remaining count comes from m_data.PC. Zero is reported as not
                            // set.
                            if (m_data.PC.DataLoss != 0)
                            {
                                _message += "「残り" + m_data.PC.DataLoss.ToString() + "」\r\n";
                            }
                            else
                            {
                                _message += "「設定無し」\r\n";
                            }
                            _message += "収録間隔\r\n";
                            _message += "「" + _terminals[j].LogData.LastSampling.Text + "」\r\n";
                            _message += "欠損からの経過測定数\r\n";
                            _message += "「" + _terminals[j].Transmitter.TotalFlag.LogDataElapsedNum.ToString() + "」\r\n\r\n";
                            _isdata = true;
                        }
                    }
                }
                if (_isdata)
                {
                    // The text is copied into a local variable because _message is cleared below
                    // before the posted delegate may run on the warning window's thread. It is
                    // echoed even when the address later fails the pattern.
                    if (m_frm.Warning.Visible)
                    {
                        string _warningmessage = _message;
                        m_frm.Warning.BeginInvoke(new MethodInvoker(() =>
                        {
                            m_frm.Warning.PrintWarningText(_warningmessage + "\r\n\r\n");
                        }));
                    }

                    if (reg.Match(mails[i].SendAddress).Success)
                    {
                        string[] _toaddr = {mails[i].SendAddress };
                        // A send failure ends the loop, so later destinations get no mail.
                        _errmsg= SendMailData(pc, pc.FromAddress, _toaddr, _subjecy, _message);
                        if (_errmsg != string.Empty)
                            break;
                        // Despite its name, this collects the destinations that were sent
                        // successfully; a non-empty value triggers the success log below.
                        _errormails += "送信先" + (i + 1).ToString() + "：" + mails[i].SendAddress + "\r\n";
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // Addresses that fail the pattern are collected here and are not sent.
                        _notmailtext += "送信先" + (i + 1).ToString() + "：" + mails[i].SendAddress + "\r\n";
                    }

                    _message = string.Empty;
                }
            }

            if (_errmsg != string.Empty)
            {

                // Reports the failure on the UI thread, records the error text in the database,
                // and also writes it through SummaryData.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    string _text = System.DateTime.Now.ToString() + "\r\n" + _notmailtext + "\r\nデータ欠損メールの送信に失敗しました。";
                    m_msg.MessageShowDefault1(null, _text, "データ欠損警報メール", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }));
                using (DataBaseData _dt = new DataBaseData())
                {
                    _dt.p_User.UserID = "自動動作";
                    _dt.p_User.FullName = string.Empty;
                    _dt.p_Class = "データ欠損警報メール";
                    _dt.p_Content = "データ欠損警報メール送信失敗";
                    _dt.p_Comment = string.Empty;
                    _dt.p_Detail = _errmsg;
                    m_mdbopr.OperationDataBase(_dt);
                }
                SummaryData _sdt = new SummaryData();
                _sdt.MessageWrite(" データ欠損警報メールの送信に失敗しました\r\n" + _errmsg);

            }

            // Logs only that an address was malformed; the addresses themselves are not stored.
            if (_notmailtext != string.Empty)
            {
                using (DataBaseData _dt = new DataBaseData())
                {
                    _dt.p_User.UserID = "自動動作";
                    _dt.p_User.FullName = string.Empty;
                    _dt.p_Class = "データ欠損警報メール送信";
                    _dt.p_Content = "送信先電子メールアドレスの入力形式が正しくない";
                    _dt.p_Comment = string.Empty;
                    _dt.p_Detail = string.Empty;
                    m_mdbopr.OperationDataBase(_dt);
                }
            }
            if (_errormails != string.Empty)
            {
                using (DataBaseData _dt = new DataBaseData())
                {
                    _dt.p_User.UserID = "自動動作";
                    _dt.p_User.FullName = string.Empty;
                    _dt.p_Class = "データ欠損警報メール送信";
                    _dt.p_Content = "データ欠損警報メール送信";
                    _dt.p_Comment = string.Empty;
                    _dt.p_Detail = string.Empty;
                    m_mdbopr.OperationDataBase(_dt);
                }
            }
        }
        #endregion

        #region 受信器ＩＤ変換
        /// <summary>
        /// Returns the receiver's name from TbRcv, or "ID:" plus the ID in uppercase hexadecimal
        /// when there is no row or the name is empty. For example, ID 1234 with no name gives
        /// "ID:4D2".
        /// </summary>
        public string ReceiverIDMessage(PCData pc,ReceiverData receiver)
        {
            string _id = string.Empty;
            // The ID is written as text inside quotes in the DataTable.Select filter, and only the
            // first matching row is used.
            DataRow[] _rows = pc.TbRcv.Select("受信器ID = '" + receiver.ID.ToString() + "'");
            if (_rows.Length != 0)
            {
                //名称部
                object _name = _rows[0]["受信器名称"];
                // A database null in the name column is not a C# null, but its ToString is empty,
                // so it also falls through to the hexadecimal form.
                if (_name != null)
                {
                    if (_name.ToString() != string.Empty)
                    {
                        _id = _name.ToString();
                    }
                    else
                    {
                        _id = "ID:" + receiver.ID.ToString("X");
                    }
                }
                else
                {
                    _id = "ID:" + receiver.ID.ToString("X");
                }
            }
            else
            {
                _id = "ID:" + receiver.ID.ToString("X");
            }
            return _id;
        }
        #endregion

        #region 送信器ＩＤ変換
        /// <summary>
        /// 送信器IDを送信器名称に変換する
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string TransmitterIDMessage(PCData pc, TransmitterData transmitter)
        {
            // Same lookup as ReceiverIDMessage, against TbTrn and the transmitter name column. ID
            // 355 with no name gives "ID:163".
            object _id = string.Empty;
            
            DataRow[] _drTrn = pc.TbTrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'");
            if (_drTrn.Length != 0)
            {
                _id = _drTrn[0]["送信器名称"];
                if (_id != null)
                {
                    if (_id.ToString() != string.Empty)
                    {
                        _id = _drTrn[0]["送信器名称"].ToString();
                    }
                    else
                    {
                        _id = "ID:" + transmitter.ID.ToString("X");
                    }
                }
                else
                {
                    _id = "ID:" + transmitter.ID.ToString("X");
                }
            }
            else
            {
                _id = "ID:" + transmitter.ID.ToString("X");
            }
            return _id.ToString();
        }
        #endregion


        #region グループチェック
        /// <summary>
        /// グループの有効無効をチェックする
        /// </summary>
        /// <param name="mail"></param>
        /// <param name="groupno"></param>
        /// <returns></returns>
        private bool IsMailGroupCheck(MailSetting mail, int groupno)
        {
            // A destination accepts only group numbers 1 to 6 whose own flag is set. Any other
            // number, such as 0 or 7, always returns false.
            if (mail.IsGroup1 && groupno == 1)
                return true;
            else if (mail.IsGroup2 && groupno == 2)
                return true;
            else if (mail.IsGroup3 && groupno == 3)
                return true;
            else if (mail.IsGroup4 && groupno == 4)
                return true;
            else if (mail.IsGroup5 && groupno == 5)
                return true;
            else if (mail.IsGroup6 && groupno == 6)
                return true;
            else
                return false;
        }
        #endregion

        #region EXCEL表　送信先メール格納列
        /// <summary>
        /// EXCEL表　送信先メール格納列
        /// </summary>
        public string SendMailFormat
        {
            get { return m_sendmailformat; }
            set { m_sendmailformat = value; }
        }
        #endregion

        #region 送信先情報表作成
        /// <summary>
        /// 送信先情報表作成
        /// </summary>
        private void MailTest()
        {
            string[] _tm = { "user1@mail.example", "user2@mail.example", "user3@mail.example" };
        }
        #endregion

        #region メール送信処理
        /// <summary>
        /// メール送信処理
        /// </summary>
        /// <param name="senderaddr"></param>
        /// <param name="recipientaddr"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        /// <remarks>
        /// 本メソッドは、送信元(senderaddr) から 複数の宛先(recipientaddr) あてに subject という件名、 body という本文でメールを送ります。
        /// </remarks>
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body)
        {
            // Every overload passes its arguments on to the full SendMailData, filling the missing
            // ones with an empty attachment path, an empty EHLO string and a connection time of
            // zero. Callers treat an empty return value as success.
            string _strhelo = string.Empty;
            long _conntime = 0;
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref _strhelo, ref _conntime);
        }
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, string filepath)
        {
            string _strhelo = string.Empty;
            long _conntime = 0;
            // Same as the short form, but with an attachment path.
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, filepath, ref _strhelo, ref _conntime);
        }

        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, ref string _strEHLO)
        {
            long _conntime = 0;
            // The caller's EHLO string is passed by reference, so whatever the full overload
            // stores there reaches the caller.
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref _strEHLO, ref _conntime);
        }
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, ref long _conntime)
        {
            string _strehlo = string.Empty;
            // The caller's connection-time variable is passed by reference so the full overload
            // can report back through it.
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref _strehlo, ref _conntime);
        }

        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, ref string _strEHLO, ref long _conntime)
        {
            // Passes both reference values on, without an attachment.
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref _strEHLO, ref _conntime);
        }

        #endregion
    }
}
