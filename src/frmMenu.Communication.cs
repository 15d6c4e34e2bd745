/*
 * Sends alert mail over SMTP and runs the periodic communication cycle with a receiver and its
 * transmitters, pushing the results into the tree and the child forms. WatchFlag fires on a
 * counter or when m_isFlagCheck is set, takes the communication lock, checks the receiver ID and
 * then runs FlagProcess, which calls ComFlag, TreeRegProcess, ComTerminalAllFlag, WarningWatch and
 * WatchMonitorData in that order and stops at the first failure. The shared state is m_data (PC
 * settings plus Receivers and Terminals arrays that MenuUpdate rebuilds from the tree), m_flag
 * (counts and flags read from the receiver) and m_counter (tick counters and the isWatch switch).
 * Child-form refreshes are posted with BeginInvoke and run only when the form is visible, and test
 * mode makes most communication methods return success without touching the port.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmMenu : BaseForm
    {
        //-------------------MAIL処理


        /// <summary>
        /// MAIL送信
        /// </summary>
        /// <param name="pc">PC情報（SMTP/POP設定）</param>
        /// <param name="senderaddr">送信者メールアドレス</param>
        /// <param name="recipientaddr">受信者メールアドレス</param>
        /// <param name="subject">件名</param>
        /// <param name="body">本文</param>
        /// <param name="filepath">添付ファイルパス</param>
        /// <param name="m_strEcho">通信ログ</param>
        /// <param name="_conntime">接続時間</param>
        /// <returns></returns>
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, string filepath, ref string m_strEcho, ref long _conntime)
        {
            // SMTPクライアント宣言
            clsMailClient _client = new clsMailClient();

            // An empty string means success throughout this method. strRet holds the result of the
            // latest step, and strRetLast keeps the error from the first connect attempt, which is
            // what the caller gets if every attempt fails.
            string strRet = string.Empty;
            string strRetLast = string.Empty;

            // A new client is filled from the PC record on each call, so no connection state
            // carries over from one send to the next.
            _client.SmtpUserID = pc.SmtpUserName;
            _client.SmtpPassward = pc.SmtpPassward;
            _client.PopUserID = pc.PopUserID;
            _client.PopPassward = pc.PopPassword;
            _client.SmtpServer = pc.SmtpServer;
            _client.SmtpPort = pc.SmtpPort;
            _client.IsSSLTLS = pc.SSLTSL;
            
            // The three authentication flags are passed to the client as they are. SmtpConnect
            // combines them with pc.SmtpAuth.
            _client.IsLogin = pc.IsSmtpAuthLogin;
            _client.IsPlain = pc.IsSmtpAuthPlain;
            _client.IsCramMd5 = pc.IsSmtpAuthCramMd5;

            _client.SmtpWaitTime = pc.SmtpWaitTime;
            _client.SmtpTimeOut = pc.SmtpTimeOut;
            _client.IsSSLPermit = pc.IsSSLPermit;
            _client.IsAllLine = pc.IsAllLine;
            _client.IsAutoSSLTLS = pc.IsAutoSSLTLS;


            // The order of the Add calls sets the order of attempts when automatic selection is
            // off. For example, with TLS 1.2 and TLS 1.0 checked the list is [Tls12, Tls], so
            // attempt 1 uses Tls12 and attempt 2 uses Tls.
            List<System.Security.Authentication.SslProtocols> lSsl = new List<System.Security.Authentication.SslProtocols>();
            if (pc.IsTLS1_2)
            {
                lSsl.Add(System.Security.Authentication.SslProtocols.Tls12);
            }
            if (pc.IsTLS1_1)
            {
                lSsl.Add(System.Security.Authentication.SslProtocols.Tls11);
            }
            if (pc.IsTLS1_0)
            {
                lSsl.Add(System.Security.Authentication.SslProtocols.Tls);
            }
            if (pc.IsSSL3)
            {
                lSsl.Add(System.Security.Authentication.SslProtocols.Ssl3);
            }
            if (pc.IsSSL2)
            {
                lSsl.Add(System.Security.Authentication.SslProtocols.Ssl2);
            }
                        
            // The POP settings are given to the client before any connect, because SmtpConnect
            // receives pc.IsSmtpPop along with the SMTP settings.
            _client.PopServer = pc.PopServer;
            _client.PopPort = pc.PopPort;
           
            try
            {

                //'// 添付ファイル処理
                string fileName = string.Empty;
                string strData = string.Empty;
                // A null filepath is not equal to string.Empty, so it would reach Path.GetFileName
                // and the FileStream and throw into the catch, which returns the error message.
                // Callers pass string.Empty to send without an attachment.
                if (filepath != string.Empty)
                {
                    // アタッチするファイル名を取得
                    fileName = System.IO.Path.GetFileName(filepath);
                    //--------------------------
                    // ファイルをBASE64エンコードする
                    System.IO.FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    // The whole file is loaded into one array sized from the stream length and
                    // then encoded. Base64 gives four characters for every three bytes, so a
                    // 3000-byte file becomes a 4000-character string held in memory.
                    byte[] lenByte = new byte[fs.Length];
                    fs.Read(lenByte, 0, lenByte.Length);
                    fs.Close();

                    // With no attachment, fileName and strData stay empty, and SendMail receives
                    // both as empty strings.
                    strData = Convert.ToBase64String(lenByte);
                    //--------------------------
                }


                // The log is cleared here and then passed by ref to SmtpConnect and SendMail, so
                // after the call it holds only this send's exchange.
                m_strEcho = string.Empty;

                // sslcnt counts connect attempts and also indexes lSsl before it is incremented.
                int sslcnt = 0;
                // When automatic protocol selection is on, the connect is tried up to three times
                // with whatever protocol the client picks itself; otherwise one attempt is made
                // per checked protocol, in the order TLS 1.2, 1.1, 1.0, SSL3, SSL2. With automatic
                // selection off and no protocol checked, no is 0 and lSsl[0] would throw, which
                // the outer catch turns into a returned error message.
                int no = 3;
                if (pc.IsAutoSSLTLS == false)
                {
                    no = lSsl.Count;
                }
                // The stopwatch starts before the loop, so _conntime includes every 200 ms pause
                // and every failed attempt. Three attempts of about one second each report at
                // least 3600 ms.
                System.Diagnostics.Stopwatch _sw = System.Diagnostics.Stopwatch.StartNew();      // 接続時間(再試行を含む)
                // The loop stops at the first empty result or once sslcnt reaches no. Example:
                // automatic selection off, lSsl = [Tls12, Tls11], the first attempt fails and the
                // second succeeds, so two attempts are made and the send continues.
                do
                {
                    // The 200 ms pause comes before every attempt, the first one included.
                    System.Threading.Thread.Sleep(200);

                    if (pc.IsAutoSSLTLS == false)
                    {
                        // Because the index is read before the increment, attempt n uses
                        // lSsl[n-1].
                        _client.SSLProtocols = lSsl[sslcnt];
                    }

                    // The increment comes before the debug text, so attempts are numbered from 1
                    // in the log.
                    sslcnt++;
                    m_com.DebugText("\r\nSMTPサーバーに接続" + sslcnt.ToString() + "\r\n");

                    strRet = string.Empty;
                    //-------SMTPサーバーに接続
                    strRet = _client.SmtpConnect(pc.SmtpAuth, pc.IsSmtpPop, ref m_strEcho);
                    // Only the first attempt's result is kept. If attempts fail with messages A
                    // and then B, the caller receives A.
                    if (sslcnt == 1)
                    {
                        strRetLast = strRet;
                    }

                } while (strRet != string.Empty && sslcnt < no);
                // _conntime is written only when the loop ends without an exception. An exception
                // leaves the caller's value unchanged.
                _conntime = _sw.ElapsedMilliseconds;

                // If the last attempt still failed, the method returns the first attempt's error,
                // not the last one, and never reaches SendMail.
                if (strRet != string.Empty)
                {
                    return strRetLast;
                }

                // ---本文メッセージを作成
                strRet = _client.SendMail(senderaddr, recipientaddr, subject, body, fileName, strData, pc.SmtpAuth, ref m_strEcho);
                // SendMail gets the file name and Base64 text, both empty when there is no
                // attachment. An error from it returns before SmtpClose is called.
                if (strRet != string.Empty)
                {
                    return strRet;
                }

                // 送信メールテキストが開いていれば、送ったメールの件名と本文を書く
                if (m_frm.Mail.Visible)
                {
                    // The echo goes to the separate frmWarning instance that InitData stored as
                    // Mail. It is posted to that form's thread and the send does not wait for it.
                    m_frm.Mail.BeginInvoke(new MethodInvoker(() =>
                    {
                        m_frm.Mail.PrintWarningText(subject + "\r\n" + body + "\r\n\r\n");
                    }));
                }

                // The connection is closed only after a successful send, and an error text from
                // the close becomes the return value.
                strRet = _client.SmtpClose();
                if (strRet != string.Empty)
                {
                    return strRet;
                }


            }
            catch (Exception ex)
            {
                // Any exception, from opening the attachment, from an empty lSsl index or from the
                // client, comes back as its message, so a non-empty string is the only failure
                // signal.
                return ex.Message;
            }

            // An empty string means success. An exception anywhere in the try block is returned
            // as its message, so the caller does not get an empty string for it.
            return strRet;
        }
       
        #region 運用処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitData()
        {
            //カウンタ初期
            m_counter = new Counter();

            //ツリー初期
            m_tree = new RoutingTree(treeNetwork, lstRooting, imgList);
            // The context menus are given to the tree so it can show them on its nodes.
            m_tree.p_cmsPC = cmsPC;
            m_tree.p_cmsReceiverMenu = cmsReceiverMenu;
            m_tree.p_cmsTransmitterMenu = cmsTransmitterMenu;
            m_tree.p_cmsList = cmsTransmitterMenu;
            m_tree.p_cmsList = cmsList;
            // Routing changes raised by the tree are handled by tree_ChangeRooting in this form.
            m_tree.ChangeRooting += new EventHandler(tree_ChangeRooting);

            //データ初期
            m_setting = new SettingData();

            m_msg = new Message();
            // The message helper gets this form as its owner before any message is shown.
            m_msg.p_Ownerform = this;

            // This ComMD instance is shared with m_mdbopr just below. PortErrorWatch later
            // replaces m_com with a new ComMD.
            m_com = new ComMD();

            m_mdbopr.p_Com = m_com;

            //警報通信
            m_iswarningStart = true;
            //データ受信再接続フラグ
            m_isReconnection = false;
            //データ受信未接続フラグ
            m_isWatchError = false;


            // Every child form is created once here and reused afterwards. The update methods
            // check Visible and IsHandleCreated instead of creating forms. Warning and Mail are
            // two different frmWarning instances.
            m_frm = new ChildForm();
            m_frm.IsClose = false;
            m_frm.Itiran = new frmItiran();
            m_frm.ArarmSummary = new frmArarmSummary();
            m_frm.OperationSummary = new frmOpSummary();
            m_frm.TrendGraph = new frmGraph();
            m_frm.DataRead = new frmDataRead();
            m_frm.Passward = new frmPassward();
            m_frm.Transfer = new frmDataTransfer();
            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.CsvExport = new frmCsvExport();
            m_frm.GroupSetting = new frmGroupSetting();
            m_frm.Export = new frmExport();
            m_frm.Import = new frmImport();
            m_frm.Message = new frmMessage();
            m_frm.Command = new frmCommand();
            m_frm.Monitoring = new frmMonitoring();
            m_frm.MonitoringLog = new frmMonitoringLog();
            m_frm.ReceiverTime = new frmReceiverTime();
            m_frm.Warning = new frmWarning();
            m_frm.LogDataText = new frmLogDataText();
            m_frm.TriggerWatch = new frmTriggerWatch();
            m_frm.ManualSave = new frmManualSaveDB();
            m_frm.MailTest = new frmMailTest();
            m_frm.AddDB = new frmAddDB();
            m_frm.Mail = new frmWarning();
            m_frm.LoginStandard = new frmLoginStandard();

            // The menu item for clearing the receiver contact alarm starts disabled. FlushWarning
            // enables it while m_flag.IsReceiverWarning is set.
            受信器接点警報クリアToolStripMenuItem.Enabled = false;
            Status1Clear();
            Status2Clear();
            statuslabel3.Text = string.Empty;
            statuslabel4.Text = string.Empty;
        }
        #endregion

        //-------ステータス表示

        /// <summary>
        /// ステータス表示初期化
        /// </summary>
        public void Status1Clear()
        {
            // Clears the first status label. It is public, so other forms can reset it.
            statuslabel1.Text = string.Empty;
        }

        /// <summary>
        /// ステータス表示初期化
        /// </summary>
        private void Status2Clear()
        {
            // Clears the second status label. TreeRegProcess posts this after a tree registration
            // or rebuild.
            statuslabel2.Text = string.Empty;
        }



        /// <summary>
        /// 一覧更新
        /// </summary>
        public void UpdateItiranFlag()
        {

            // Only a visible list form is refreshed. It gets the current m_data reference before
            // the update is queued, so the queued UpdateDateFlag reads that data.
            if (m_frm.Itiran.Visible == true)
            {
                m_frm.Itiran.p_data = m_data;
                // BeginInvoke needs a window handle, so without one the refresh is skipped and
                // nothing is queued.
                if (m_frm.Itiran.IsHandleCreated)
                {
                    m_frm.Itiran.BeginInvoke((MethodInvoker)delegate
                    {
                        m_frm.Itiran.UpdateDateFlag();
                    });
                }
            }
        }

        /// <summary>
        /// 一覧更新
        /// </summary>
        /// <param name="isterminalcount">送信機確認フラグ</param>
        public void UpdateItiran(bool isterminalcount)
        {

            if (m_frm.Itiran.Visible == true)
            {
                m_frm.Itiran.p_data = m_data;
                {
                    // The handle is checked up to 100 times in a row with no delay between checks.
                    // The update is posted once, as soon as a handle exists, and if none appears
                    // during those checks nothing is posted.
                    for (int i = 0; i < 100; i++)
                    {
                        if (m_frm.Itiran.IsHandleCreated)
                        {
                            m_frm.Itiran.BeginInvoke((MethodInvoker)delegate
                            {
                                m_frm.Itiran.UpdateDateData(isterminalcount);
                            });
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queues the list form's animation refresh when it is visible and has a handle.
        /// TreeRegProcess calls this after a reconnection rebuild.
        /// </summary>
        public void UpdateItiranAnime()
        {
            if (m_frm.Itiran.Visible == true)
            {
                if (m_frm.Itiran.IsHandleCreated)
                {
                    m_frm.Itiran.BeginInvoke((MethodInvoker)delegate
                   {
                       m_frm.Itiran.ItiranAnime();
                   });
                }
            }
        }

        /// <summary>
        /// リアルタイムﾃﾞｰﾀ更新
        /// </summary>
        public void UpdateDataReadFlag()
        {
            // Same check-and-post pattern as UpdateItiran, but it calls the realtime form's
            // flag-only refresh through a method group.
            if (m_frm.DataRead.Visible == true)
            {
                m_frm.DataRead.p_data = m_data;
                {
                    for (int i = 0; i < 100; i++)
                    {
                        if (m_frm.DataRead.IsHandleCreated)
                        {
                            m_frm.DataRead.BeginInvoke((MethodInvoker)m_frm.DataRead.UpdateDateFlag);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// リアルタイムﾃﾞｰﾀ更新
        /// </summary>
        /// <param name="isterminalcount">送信機確認フラグ</param>
        public void UpdateDataRead(bool isterminalcount)
        {
            // Hands m_data to the realtime form and queues a full grid refresh, passing
            // isterminalcount through unchanged.
            if (m_frm.DataRead.Visible == true)
            {
                m_frm.DataRead.p_data = m_data;
                {
                    for (int i = 0; i < 100; i++)
                    {
                        if (m_frm.DataRead.IsHandleCreated)
                        {
                            m_frm.DataRead.BeginInvoke((MethodInvoker)delegate
                            {
                                m_frm.DataRead.UpdateDataGridView(isterminalcount);
                            });

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CSVﾃﾞｰﾀ更新
        /// </summary>
        public void UpdateCSV(bool isperiod)
        {
            // The CSV export form gets the transmitter table from the PC record and the isperiod
            // flag, but only while it is visible and has a handle.
            if (m_frm.CsvExport.Visible == true)
            {
                m_frm.CsvExport.p_data = m_data;
                if (m_frm.CsvExport.IsHandleCreated)
                {
                    m_frm.CsvExport.BeginInvoke((MethodInvoker)delegate
                    {
                        m_frm.CsvExport.TransmitterInfoSetting(m_data.PC.TbTrn, isperiod);
                    });
                }
            }
        }
       
        /// <summary>
        /// 子局ツリー更新
        /// </summary>
        /// <param name="terminalcount">送信器数</param>
        /// <param name="infos">表示用送信情報</param>
        private void UpdateTransmitterInfoAll(int terminalcount, List<TransmitterInfo[]> infos)
        {
            // In test mode the tree is left untouched and no refresh is posted.
            if (m_data.IsTestMode == true)
            {
                return;
            }

            ExTreeNode pcnode;
            // 1. 親ノードを取得
            pcnode = m_nodPC;
            // With no receiver node under the PC node there is nothing to update, so the method
            // returns before the refresh.
            if (pcnode.Nodes.Count <= 0)
            {
                return;
            }

            // The list from GetPcRootNode is paired by position with infos: infos[i][j] is cloned
            // into the Info of terminals[i][j]. If infos is shorter, an IndexOutOfRangeException
            // is logged below, and the nodes already copied keep their new Info.
            List<ExTreeNode[]> terminals = m_data.GetPcRootNode(pcnode.Nodes[0] as ExTreeNode);
            try
            {
                for (int cnt_term = 0; cnt_term < terminals.Count; cnt_term++)
                {
                    ExTreeNode[] term = terminals[cnt_term];
                    TransmitterInfo[] terminfo = infos[cnt_term];
                    for (int cnt_trn = 0; cnt_trn < term.Length; cnt_trn++)
                    {
                        // Each node gets its own clone, so later changes to infos do not reach the
                        // tree.
                        term[cnt_trn].Info = terminfo[cnt_trn].Clone() as TransmitterInfo;
                    }
                    terminals[cnt_term] = term.Clone() as ExTreeNode[];
                }

                // m_data's Receivers and Terminals are rebuilt after the Info values are replaced,
                // so they point at the updated nodes.
                MenuUpdate(UpdateType.Tree);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SetTransmitterInfoAll", ex);
            }

            // The tree repaint is posted even when the copy failed, so whatever was copied is
            // shown.
            this.BeginInvoke((MethodInvoker)treeNetwork.Refresh);
        }

        /// <summary>
        /// 子局ツリー更新
        /// </summary>
        /// <param name="_terminal">送信器情報</param>
        /// <param name="infos">表示用送信情報</param>
        public void UpdateTransmitterInfoOne(ExTreeNode _terminal, List<TransmitterInfo[]> infos)
        {
            try
            {
                TransmitterData terminal = _terminal.Transmitter.Clone();
                // The first node array for this terminal is paired with infos[0], the single entry
                // that ComInfoReadOne fills.
                ExTreeNode[] term = m_data.GetTerminalRootNode(_terminal)[0];
                TransmitterInfo[] terminfo = infos[0];


                for (int cntinfo = 0; cntinfo < term.Length; cntinfo++)
                {
                    term[cntinfo].Info = terminfo[cntinfo].Clone() as TransmitterInfo;
                }

                MenuUpdate(UpdateType.Tree);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterInfoOne", ex);
            }
            this.BeginInvoke((MethodInvoker)treeNetwork.Refresh);
        }

        /// <summary>
        /// メニュー更新
        /// </summary>
        /// <param name="mode">更新種別</param>
        public void MenuUpdate(UpdateType mode)
        {
            {
                // Only Tree and Group change anything. Any other UpdateType leaves m_data as it
                // is.
                switch (mode)
                {
                    case UpdateType.Tree:
                        // PC, User, Security and Group are cloned before m_data.Dispose() and put
                        // back after it, so they survive while the node arrays are rebuilt from
                        // the tree.
                        PCData pc = m_data.PC.Clone();
                        UserData user = m_data.User.Clone();
                        Security security = m_data.Security.Clone();
                        GroupData group = m_data.Group.Clone();
                        m_data.Dispose();
                        m_data.PC = pc;
                        m_data.User = user;
                        m_data.Security = security;
                        m_data.Group = group;

                        // Receivers is rebuilt from the nodes under the PC node.
                        m_data.Receivers = new ExTreeNode[0];
                        m_data.Receivers = m_data.AllReceiver(m_nodPC.Nodes);

                        // Terminals is rebuilt from the first receiver node only when one exists
                        // and the tree has no pending change (p_ChangeCheck false). Otherwise this
                        // method does not rebuild it.
                        if (m_nodPC.Nodes.Count > 0 && !m_tree.p_ChangeCheck)
                        {
                            m_data.Terminals = new ExTreeNode[0];
                            m_data.Terminals = m_data.AllTerminal(m_nodPC.Nodes[0] as ExTreeNode, 1);
                            return;
                        }
                        //リストノードを作成する時点で最新でないと、
                        //一覧やリアルタイムに表示されている送信器の取得順が異なり
                        //取得したやり取りがおかしくなる
                        //（そのやりとりが潰れてしまう可能性がある）
                        break;
                    // Group replaces m_data as a whole with the data held by the group setting
                    // form.
                    case UpdateType.Group:
                        m_data = m_frm.GroupSetting.GetData();
                        break;
                    default:
                        break;
                }
            }
        }

        #region 通信処理


        private bool ComPortAcsess()
        {
            string portname = string.Empty;
            SettingData setting = new SettingData();
            // ComMD gets the current PC record before the search, because the search result is
            // read back from m_com.PC.SerialPort.
            m_com.PC = m_data.PC;

            using (LogDataDb lddb = new LogDataDb())
            {

                // PortAutoSerach returns the name of the port it found, or an empty string when
                // none answered.
                portname = m_com.PortAutoSerach();

                if (portname == string.Empty)
                {
                    // Resetting portopenCount and isWatch makes PortErrorWatch count up to 50
                    // again before the next probe.
                    m_counter.portopenCount = 0;
                    m_counter.isWatch = false;

                    // The serial port value is saved to the log database in both branches. When no
                    // port was found, it stores whatever PC.SerialPort holds after the search.
                    lddb.UpdateSerilPort(m_com.PC.SerialPort);
                    // No port answered: false. True means the receiver was found, as PortErrorWatch
                    // and the start expect.
                    return false;
                }
                else
                {
                    lddb.UpdateSerilPort(m_com.PC.SerialPort);
                }
            }


            return true;
        }

        /// <summary>
        /// Reads the connected count, the unconnected count, the receiver contact alarm and, during
        /// a manual run, the manual completion flag, in that order, all into m_flag. The first
        /// failed read returns false without going further.
        /// </summary>
        private bool ComFlag()
        {
            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }


            //接続送信器数確認
            if (!m_com.TerminalCountRead(m_flag))
            {
                return false;
            }

            //未接続送信器数確認
            if (!m_com.NoTerminalCountRead(m_flag))
            {
                return false;
            }

            //手動収集起動中であれば、登録ボタンの有効無効を制御
            this.BeginInvoke((MethodInvoker)(delegate()
            {
                if (m_frmMannualTrn.Visible == true)
                {
                    m_frmMannualTrn.RegEnable(m_flag.TerminalCount);
                }
            }));

            //受信器接点警報
            if (!m_com.ReceiverWarningRead(m_flag))
            {
                return false;
            }

            //  手動起動（バスパトロール）中で手動起動完了確認でエラーの場合は、終了する。
            if (m_isManual == true)
            {
                if (!m_com.ManualFlagRead(m_flag))
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// 受信器時刻取得
        /// </summary>
        /// <param name="_pc">PC情報</param>
        private bool GetClock(PCData _pc)
        {

            // A local ReceiverData carries the clock through ComClock. In the write branch it
            // holds the PC time written to the receiver, and in the read branch it holds the time
            // read back.
            ReceiverData receiver = new ReceiverData();

            // 定時刻時刻合わせ
            if (_pc.ClockSync == true)
            {
                // 通信排他
                ThreadingMonitorEnter();
                try
                {
                    // 受信器時刻合わせ
                    if (!ComClock(true, receiver))
                    {
                        // Returning from inside the try still runs the finally block, so the lock
                        // is released and clockCount is reset on failure as well.
                        WatchComError();
                        return false;
                    }
                    // After a successful write, Clock is set again to the PC's current time, so
                    // BaseTime below reflects the moment just after the write.
                    receiver.Clock = DateTime.Now;
                }
                catch (Exception ex)
                {
                    // An exception is only logged. The method then continues past the block, sets
                    // BaseTime from receiver.Clock as it stands and returns true.
                    m_debug.DebugLog(ex);

                }
                finally
                {
                    // 通信排他
                    ThreadingMonitorExit();
                    m_counter.clockCount = 0;
                }
            }
            else
            {
                // 通信排他
                ThreadingMonitorEnter();
                try
                {
                    // 受信器時刻を取得
                    if (!ComClock(false, receiver))
                    {
                        m_counter.clockCount = 0;
                        WatchComError();
                        return false;
                    }

                    // The clock that was read is stored only on the first receiver node, and only
                    // if one exists.
                    if (m_data.Receivers.Length != 0)
                    {
                        m_data.Receivers[0].Receiver.Clock = receiver.Clock;
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);

                }
                finally
                {
                    // 通信排他
                    ThreadingMonitorExit();
                    m_counter.clockCount = 0;
                }
            }
            // BaseTime is set from receiver.Clock in both branches, but only when no communication
            // failure returned earlier.
            _pc.BaseTime = receiver.Clock;
            return true;
        }

        /// <summary>
        /// 子局送信器フラグ確認
        /// </summary>
        private bool ComTerminalAllFlag()
        {

            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }

            try
            {
                // The method works on the Terminals array taken here. A rebuild of m_data during
                // the read does not change which nodes are updated.
                ExTreeNode[] terminals = m_data.Terminals;


                //子局送信器で期限NGがあるか確認
                if (!m_com.TerminalFlagAllRead(terminals, m_flag))
                {
                    WatchComError();
                    return false;
                }

                //ログ処理に失敗した場合
                if (m_isautologcollected || m_ismanuallogcollected)
                {
                    for (int i = 0; i < terminals.Length; i++)
                    {
                        if (!terminals[i].Transmitter.TotalFlag.IsLogEnd)
                        {
                            terminals[i].Transmitter.TotalFlag.IsLogEnd = LogFlagCheck(terminals[i]);
                        }
                    }
                }

                //一覧はフラグのみで問題ない
                UpdateItiranFlag();
                UpdateDataReadFlag();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                WatchComError();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 現在時刻取得・設定
        /// </summary>
        /// <param name="iswrite">書込み(true) or 読込(false)</param>
        /// <param name="receiver">受信器情報</param>
        private bool ComClock(bool iswrite, ReceiverData receiver)
        {

            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }


            // 時刻を書き込む
            if (iswrite)
            {
                // For a write, Clock is set to the PC's current time before ClockWrite sends it.
                // For a read, ClockRead fills it in.
                receiver.Clock = DateTime.Now;
                if (!m_com.ClockWrite(receiver))
                {
                    return false;
                }
            }
            else
            {
                if (!m_com.ClockRead(receiver))
                {
                    return false;
                }
            }
            return true;
        }

        private bool ComStatusAll(int terminalcount)
        {
            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }

            // With no connected transmitters, only m_data is rebuilt from the tree and success is
            // reported without any read.
            if (terminalcount <= 0)
            {
                MenuUpdate(UpdateType.Tree);
                return true;
            }

            bool isresult;

            //送信器情報読込表示用
            List<TransmitterInfo[]> infos = new List<TransmitterInfo[]>();
            infos.Clear();

            ExTreeNode pcnode = treeNetwork.Nodes[0].Nodes[0] as ExTreeNode;

            // 送信器情報取得
            isresult = m_com.ComInfoReadAll(terminalcount, infos);
            if (!isresult)
            {
                return isresult;
            }


            //送信器情報を一つ分の情報にコピー_目的は再読込時にデータに残った古い情報を再利用させないため
            UpdateTransmitterInfoAll(terminalcount, infos);

            return isresult;
        }

        /// <summary>
        /// 送信器情報取得
        /// </summary>
        /// <param name="terminalcount">子局送信器番号</param>
        /// <param name="_terminal">子局送信器情報</param>
        private bool ComStatusOne(int terminalcount, ExTreeNode _terminal)
        {
            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }


            //送信器情報読込表示用
            List<TransmitterInfo[]> infos = new List<TransmitterInfo[]>();
            infos.Clear();

            // ComInfoReadOne fills infos with the entry that UpdateTransmitterInfoOne reads as
            // infos[0].
            bool isresult = m_com.ComInfoReadOne(terminalcount, infos);
            if (!isresult)
            {
                return isresult;
            }


            //送信器情報を一つ分の情報にコピー_目的は再読込時にデータに残った古い情報を再利用させないため
            UpdateTransmitterInfoOne(_terminal, infos);

            //一覧更新
            UpdateItiran(false);

            return isresult;
        }

        /// <summary>
        /// 監視データ取得
        /// </summary>
        /// <param name="terminalno">子局送信器番号</param>
        /// <param name="terminal">子局送信器ネットワーク情報</param>
        public bool ComMonitorData(int terminalno, ExTreeNode terminal)
        {
            // A thin wrapper over ComMD.MonitoringData. The terminal number is 1-based, as the
            // callers pass index + 1.
            if (!m_com.MonitoringData(terminalno, terminal))
            {
                return false;
            }
            return true;
        }

        private bool ComAllMonitorData(ExTreeNode[] _terminals)
        {
            // Terminal numbers are 1-based: index 0 is terminal 1. The first failure stops the
            // loop, and terminals already handled keep their data. Receivers[0] must exist,
            // because it is passed to WarnngMessage. In test mode nothing is read and true is
            // returned.
            for (int i = 0; i < _terminals.Length; i++)
            {
                if (!m_data.IsTestMode)
                {
                    // 監視データ取得
                    if (!ComMonitorData(i + 1, _terminals[i]))
                    {
                        return false;
                    }

                    //異常情報の取得
                    if (!ComTerminalWarningData(i + 1, _terminals[i]))
                    {
                        return false;
                    }

                    //異常メール並びに、異常メッセージ表示
                    WarnngMessage(m_data.PC, m_data.Receivers[0], _terminals[i], false);
                }
            }
            return true;
        }

      

        /// <summary>
        /// 子局送信器異常情報取得
        /// </summary>
        /// <param name="_terminals">子局送信器ネットワーク情報</param>
        /// <returns></returns>
        private bool ComWarningData(ExTreeNode[] _terminals)
        {
            try
            {
                // Only terminals whose IsWarningUpdate is set are processed. Each one goes
                // through: read warning data, copy version, reread status, look up name, show
                // message or mail, then insert into history.
                for (int cnt_term = 0; cnt_term < _terminals.Length; cnt_term++)
                {


                    // 異常情報を確認
                    if (_terminals[cnt_term].Transmitter.TotalFlag.IsWarningUpdate)
                    {
                        // The update flag is cleared before the read, so it stays cleared even
                        // when the read fails and false is returned.
                        _terminals[cnt_term].Transmitter.TotalFlag.IsWarningUpdate = false;
                        _terminals[cnt_term].Transmitter.TotalFlag.IsNewWarning = true;
                        m_com.DebugText("\r\n発生PC時間" + DateTime.Now + "\r\n");

                        // 子局送信器異常情報取得
                        if (!ComTerminalWarningData(cnt_term + 1, _terminals[cnt_term]))
                        {

                            return false;
                        }

                        //バージョンが255ならファームバージョンを優先し、255以外ならその値を採用
                        if (_terminals[cnt_term].Warning.Version != 255)
                        {
                            _terminals[cnt_term].Transmitter.Version = _terminals[cnt_term].Warning.Version;
                        }

                        //異常１件分の送信器情報確認
                        if (!ComStatusOne(cnt_term + 1, _terminals[cnt_term]))
                        {
                            return false;
                        }




                        //送信器異常情報読込
                        if (new DateTime().CompareTo(_terminals[cnt_term].Warning.EndDate) == 0)
                        {
                            return true;
                        }

                        // The transmitter name comes from the first matching row of the PC's
                        // transmitter table. With no match, Warning.Name keeps its current value.
                        DataRow[] drTrn = m_data.PC.TbTrn.Select("送信器ID = '" + _terminals[cnt_term].Warning.ID + "'");
                        if (drTrn.Length > 0)
                        {
                            _terminals[cnt_term].Warning.Name = drTrn[0]["送信器名称"].ToString();
                        }
                        //異常メール並びに、異常メッセージ表示
                        WarnngMessage(m_data.PC, m_data.Receivers[0], _terminals[cnt_term], true);

                        //送信器異常情報へ書込み
                        using (LogDataDb lddb = new LogDataDb())
                        {
                            // m_isGetWarningData becomes true only when a history row was actually
                            // inserted. WarningWatch reads it to arm the alarm mail.
                            if (lddb.InsertWarningHistory(_terminals[cnt_term].Warning))
                            {
                                m_isGetWarningData = true;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the method still returns true, so WarningWatch does
                // not call WatchComError for it.
                m_debug.DebugLog(ex);
            }


            return true;
        }

        //ComWarningDataから渡されたポインタから送信器情報を取得する
        private bool ComTerminalWarningData(int terminalno, ExTreeNode terminal)
        {
            // A thin wrapper over ComMD.WarningData. The terminal number is 1-based.
            if (!m_com.WarningData(terminalno, terminal))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// ポートエラー時の確認動作
        /// </summary>
        private void PortErrorWatch()
        {

            // A probe runs only outside test mode, while isWatch is false and after portopenCount
            // has reached 50.
            if (m_data.IsTestMode)
            {
                return;
            }

            if (m_counter.isWatch == true)
            {
                return;
            }

            if (m_counter.portopenCount >= 50)
            {
                //通信との排他
                try
                {
                    ThreadingMonitorEnter();
                    // A fresh ComMD replaces the old one under the communication lock and is wired
                    // to this form and to the command and trigger-watch forms before the port is
                    // searched.
                    m_com = new ComMD();

                    m_com.p_owner = this;
                    m_com.p_frmcom = m_frm.Command;
                    m_com.p_frmTrigger = m_frm.TriggerWatch;

                    // ポートにアクセスできるか確認
                    if (!ComPortAcsess())
                    {
                        m_counter.portopenCount = 0;
                        m_counter.isWatch = false;
                        return;
                    }
                    //ポートにアクセスできる状態の場合
                    WatchComUsual();

                    m_counter.portopenCount = 0;
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                }
                finally
                {
                    // 通信排他
                    ThreadingMonitorExit();

                }
            }
        }

        /// <summary>
        /// 時刻取得
        /// </summary>
        private bool WatchClock()
        {
            try
            {
                // 試験対策
                if (m_data.IsTestMode)
                {
                    return true;
                }
                // 定時刻時刻合わせ
                int normalcnt = 0;
                // The threshold is 9000 ticks of clockCount when ClockSync is on and 50 when it is
                // off. With ClockSync on, BaseTime is also set to the PC's current time on every
                // call, even before the threshold.
                if (m_data.PC.ClockSync == true)
                {
                    normalcnt = 9000;
                    m_data.PC.BaseTime = DateTime.Now;
                }
                else
                {
                    normalcnt = 50;
                }
                // カウンター制御
                if (m_counter.isWatch == false && m_counter.clockCount >= normalcnt)
                {
                    // 時刻取得
                    GetClock(m_data.PC);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                m_counter.clockCount = 0;
            }

            return true;
        }


        /// <summary>
        /// フラグ取得
        /// </summary>
        /// <returns></returns>
        private bool WatchDebug()
        {

            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }

            // 確認画面が表示されていなければ通信確認を行わない
            if (m_frm.TriggerWatch.Visible == false)
            {
                return true;
            }

            // カウンター制御
            int normalcnt = 50;

            // The threshold drops from 50 to 20 ticks of debugCount while m_isTerminalFlagRead is
            // set.
            if (m_isTerminalFlagRead == true)
            {
                normalcnt = 20;
            }

            if (m_counter.isWatch == false && m_counter.debugCount >= normalcnt)
            {
                // 通信排他
                ThreadingMonitorEnter();
                try
                {
                    // 送信器ｽﾃｰﾀｽ取得
                    if (!m_com.TerminalStatusRead(m_flag))
                    {
                        // Returning false from inside the try still runs the finally block, which
                        // releases the lock and resets debugCount.
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);

                }
                finally
                {
                    // 通信排他
                    ThreadingMonitorExit();
                    m_counter.debugCount = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Setting this property to true makes the next WatchFlag run the flag cycle at once,
        /// skipping both the counter threshold and the isWatch check. WatchFlag clears it again.
        /// </summary>
        public bool m_isFlagCheck
        {
            get
            {
                return m_isflagcheck;
            }
            set
            {
                m_isflagcheck = value;
            }
        }
        /// <summary>
        /// フラグ取得　送信器情報と監視の需要を決める
        /// </summary>
        /// <returns></returns>
        private bool WatchFlag()
        {

            // カウンター制御
            int normalcnt = 50;

            // 試験対策
            if (m_data.IsTestMode)
            {
                return true;
            }

            //一覧立上中のフラグ情報取得状態変化対策
            if (m_isTerminalFlagRead == true)
            {
                // The threshold is 30 ticks of flagCount while m_isTerminalFlagRead is set, and 50
                // otherwise.
                normalcnt = 30;
            }

            if ((m_counter.isWatch == false && m_counter.flagCount >= normalcnt) || m_isflagcheck == true)
            {
                // Both triggers are reset before the work starts, so they are cleared whether the
                // cycle succeeds or fails.
                m_counter.flagCount = 0;
                m_isflagcheck = false;
                // 通信排他
                ThreadingMonitorEnter();
                try
                {

                    // The receiver ID is checked only when a receiver node exists. A different ID
                    // from the one in the tree is treated like a communication error.
                    if (m_data.Receivers.Length != 0)
                    {
                        ReceiverData receiver = new ReceiverData();
                        // 受信器ＩＤを取得
                        if (!m_com.ReceiverIDRead(receiver))
                        {
                            WatchComError();
                            return false;
                        }
                        if (m_data.Receivers[0].Receiver.ID != receiver.ID)
                        {
                            WatchComError();
                            return false;
                        }

                    }

                    // フラグ確認
                    if (!FlagProcess())
                    {
                        WatchComError();
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged, the lock is released in the finally block, and true
                    // is returned.
                    m_debug.DebugLog(ex);
                }
                finally
                {
                    ThreadingMonitorExit();
                }
            }


            return true;
        }
        /// <summary>
        /// 基本フラグ取得関連
        /// </summary>
        /// <returns></returns>
        public bool FlagProcess()
        {


            //送信器数、未接続送信器数確認
            if (!ComFlag())
            {
                WatchComError();
                return false;
            }

            //ツリーの再生成確認
            if (!TreeRegProcess())
            {
                WatchComError();
                return false;
            }

            //全子局送信器のフラグ確認
            if (!ComTerminalAllFlag())
            {
                WatchComError();
                return false;
            }
          

            //異常メール並びに、異常メッセージ表示
            if (!WarningWatch())
            {
                // WarningWatch and WatchMonitorData call WatchComError themselves on a
                // communication failure, so this method only passes their false result on.
                return false;
            }


            //送信器監視起動確認
            if (!WatchMonitorData())
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 定期的に送信器数、未接続送信器数を取得し、差異があった場合は、子局再設置を行う。
        /// </summary>
        /// <returns></returns>
        private bool TreeRegProcess()
        {
            // isregowner records whether this call set m_isregduring, so the finally block clears
            // it only for the call that set it.
            bool isregowner = false;
            try
            {
                
                //子局の再登録確認
                if (m_data.Terminals.Length < m_flag.TerminalCount || m_isReconnection == true)
                {
                    //前回のプロセスが残っている場合は残りを処理しない
                    if (m_isregduring == true)
                    {
                        m_counter.flagCount = 0;
                        return true;
                    }
                    m_isregduring = true;
                    isregowner = true;

                    if (m_isReconnection == true)
                    {
                        m_isReconnection = false;
                        // The wait form is created here, but it is shown and closed only through
                        // posted calls on the UI thread.
                        frmWaitForm _frm = new frmWaitForm();
                       
                        this.BeginInvoke((MethodInvoker)(delegate()
                        {
                            treeNetwork.Enabled = false;
                            無線経路ツリーToolStripMenuItem.Enabled = false;
                            ヘルプToolStripMenuItem.Enabled = false;
                            _frm.Show();
                            _frm.TopMost = true;
                            _frm.Message = "受信器接続中";
                        }));
                            

                        // The finally block posts the close and re-enables the controls even when
                        // a rebuild step returns false.
                        try
                        {
                           //未接続送信器ノードを再生成
                            if (!ChangeNoneTransmitter()) return false;

                            //送信器ノードを初期化し再生成
                            if (!InitRootingTree()) return false;
                            
                        }
                        finally
                        {
                            this.BeginInvoke((MethodInvoker)(delegate()
                            {
                                _frm.Close();
                                treeNetwork.Enabled = true;
                                ヘルプToolStripMenuItem.Enabled = true;
                                無線経路ツリーToolStripMenuItem.Enabled = true;
                                UpdateItiranAnime();
                            }));
                        }
                    }
                    else
                    {
                        // A pending routing change in the tree is reverted synchronously before
                        // m_data is rebuilt, so the new node count comes from the reverted tree.
                        if (m_tree.p_ChangeCheck)
                        {
                            this.Invoke((MethodInvoker)(() => ReturnTree()));
                        }

                        MenuUpdate(UpdateType.Tree);
                        //送信器ノードの追加読み込み。
                        int nocnt = m_data.Terminals.Length;
                        // surplus is the number of terminals to add, numbered from nocnt + 1. For
                        // example, nocnt 3 and TerminalCount 5 add terminals 4 and 5.
                        int surplus = m_flag.TerminalCount - nocnt;

                        for (int iii = 0; iii < (surplus); iii++)
                        {
                            int ttt = nocnt + iii + 1;
                            if (!AddRootingTreeNode(nocnt + iii + 1)) return false;

                            // If Terminals did not grow to include terminal ttt, the remaining
                            // additions are skipped until a later pass.
                            if (m_data.Terminals.Length < ttt)
                            {
                                break;
                            }
                        }
                        UpdateDataRead(true);
                    }
                    this.BeginInvoke((MethodInvoker)(() => Status2Clear()));
                }
                else if (m_data.Terminals.Length > m_flag.TerminalCount)
                {

                    //未接続送信器ノードを再生成
                    if (!ChangeNoneTransmitter()) return false;

                    //送信器ノードを初期化し再生成
                    if (!InitRootingTree()) return false;


                    this.BeginInvoke((MethodInvoker)(() => Status2Clear()));

                }
                else if (m_nodNoneTransmitter.Length > m_flag.NoTerminalCount)
                {
                    if (!ChangeNoneTransmitter()) return false;

                }

            }
            catch (Exception ex)
            {
                // An exception is logged and true is returned, and the finally block still
                // releases m_isregduring.
                m_debug.DebugLog("TreeRegProcess", ex);
            }
            finally
            {
                if (isregowner)
                {
                    m_isregduring = false;
                }
            }

            return true;
        }

        private bool ChangeNoneTransmitter()
        {
            //未接続ノードを再生成
            if (!CreateNoneTransmitterList(m_flag.NoTerminalCount))
            {
                WatchComError();
                return false;
            }

            m_tree.p_NoTransmitterNode = m_nodNoneTransmitter;

            this.BeginInvoke((MethodInvoker)UpdateList);

            return true;

        }
        /// <summary>
        /// 子局送信器の再設定
        /// </summary>
        /// <returns></returns>
        private bool InitRootingTree()
        {
            try
            {
                //接続中送信器ノード作成
                if (!CreateTreeNode(m_flag.TerminalCount))
                {
                    WatchComError();
                    return false;
                }
                
                //もし再生成前にツリーが生成ノードの数より多ければ
                //開いているグループ設定画面終了
                if (m_data.Terminals.Length > m_flag.TerminalCount)
                {
                    this.Invoke((MethodInvoker)CloseSettingForm);
                }

                //ツリー更新
                MenuUpdate(UpdateType.Tree);
                m_tree.p_PCNode = m_nodPC;

                //未接続送信器ノード更新
                this.Invoke((MethodInvoker)UpdateTree);

                //全送信器情報取得
                if (!ComStatusAll(m_flag.TerminalCount))
                {
                    WatchComError();
                    return false;
                }

                //全送信器の監視データ取得
                if (!ComAllMonitorData(m_data.Terminals))
                {
                    WatchComError();
                    return false;
                }

                //一覧更新
                UpdateItiran(true);
                UpdateDataRead(true);

                //ログ回収時、通信異常で回収失敗の場合、再度回収作業を行う。
                LogDataLossWarningAll(m_data.Terminals, m_data.PC);



                //送信器の登録を可能にするか判断　SD8のみ可能
                this.BeginInvoke((MethodInvoker)(delegate()
                {
                    // Transmitter registration is hidden when the protocol version is 1 and shown
                    // for any other value.
                    if (m_com.Version == 1)
                    {
                        送信器登録NToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        送信器登録NToolStripMenuItem.Visible = true;
                    }
                }));
                

            }
            catch (Exception ex)
            {
                // An exception is logged and true is returned, so the caller does not call
                // WatchComError for it.
                m_debug.DebugLog("InitRootingTree", ex);
            }

            return true;
        }

        /// <summary>
        /// 起動中に増えたノードの追加
        /// </summary>
        /// <returns></returns>
        private bool AddRootingTreeNode(int startterminal)
        {

            try
            {
                ExTreeNode trnnode = new ExTreeNode();

                //ツリーノード登録
                if (!CreateAddTreeNode(startterminal, trnnode))
                {
                    WatchComError();
                    return false;
                }

                //PC→受信器のツリーノードがあるか確認送信器ノードの最後が存在しているか確認
                //追加されたノードがあることを条件に処理を行っているが、
                //追加が重なったときに、以下の１回ぶんよりも時間が延びた場合、処理を進めようとする可能性がある
                int nodebackcnt = m_data.Terminals.Length;


                ExTreeNode[] terminals;
                //最大30回、追加ノードの反映を待つ
                for (int i = 0; i < 30; i++)
                {
                    //カウント数が違うときは、追加されてるはずなので処理抜け
                    MenuUpdate(UpdateType.Tree);

                    if (nodebackcnt < m_data.Terminals.Length)
                    {
                        break;
                    }

                    Application.DoEvents();
                }

                terminals = m_data.Terminals;


                // If the new node has not appeared, the method returns true without reading
                // anything. For example, startterminal 4 with only 3 nodes returns here, and
                // TreeRegProcess then stops adding.
                if (terminals.Length < startterminal)
                {
                    return true;
                }
                //一覧更新
                UpdateItiran(true);

                //子局送信器の監視データ取得
                if (!ComMonitorData(startterminal, terminals[terminals.Length - 1]))
                {
                    return false;
                }

                //子局のエラ〜情報を取得する
                if (!ComTerminalWarningData(startterminal, terminals[terminals.Length - 1]))
                {
                    return false;
                }
               
                //システム監視警報
                WarnngMessage(m_data.PC, m_data.Receivers[0], terminals[terminals.Length - 1], false);

                // A log-loss check is made for the new terminal alone, with the flag set to true.
                LogDataLossWarning(terminals[terminals.Length - 1], m_data.PC, true);




                //子局送信器情報取得
                if (!ComStatusOne(startterminal, terminals[terminals.Length - 1]))
                {

                    return false;
                }


            }
            catch (Exception ex)
            {

                m_debug.DebugLog("AddRootingTreeNode", ex);
                // Unlike InitRootingTree, an exception here returns false, and TreeRegProcess
                // passes that on.
                return false;
            }
            return true;
        }


        /// <summary>
        /// そのPCで監視している子局送信器の監視データ取得
        /// </summary>
        /// <returns>true:取得成功 false:通信エラー</returns>
        private bool WatchMonitorData()
        {
            // Works on a snapshot of Terminals. The status reread below indexes m_data.Terminals
            // at the same position.
            ExTreeNode[] terminals = m_data.Terminals;
            try
            {
                // 監視データ取得
                for (int cnt_term = 0; cnt_term < terminals.Length; cnt_term++)
                {


                    //送信器でCHの変更が行われていた場合、強制的にその送信器のデータ確認を行う。
                    //送信器で誤ってCH変更した際にトレンドグラフ等で気がつくようになった？
                    if (terminals[cnt_term].Transmitter.TotalFlag.IsMonitorrStart == true)
                    {
                        if (!terminals[cnt_term].Transmitter.TotalFlag.IsMonitor)
                        {

                            try
                            {
                                // 監視データ取得
                                if (!terminals[cnt_term].Transmitter.TotalFlag.IsMonitorTimeout)
                                {
                                    if (!ComMonitorData(cnt_term + 1, terminals[cnt_term]))
                                    {
                                        WatchComError();
                                        return false;
                                    }

                                }
                                //送信器一つ分読み直し
                                if (!ComStatusOne(cnt_term + 1, m_data.Terminals[cnt_term]))
                                {
                                    WatchComError();
                                    return false;
                                }

                            }
                            finally
                            {
                                // The start flag is cleared whether the reads succeed or fail, so
                                // a failed terminal is not retried until the flag is set again.
                                terminals[cnt_term].Transmitter.TotalFlag.IsMonitorrStart = false;
                            }
                        }
                        //取得失敗したら終了
                        if (terminals[cnt_term].Transmitter.TotalFlag.IsMonitorTimeout)
                        {
                            terminals[cnt_term].Transmitter.TotalFlag.IsMonitorrStart = false;
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                // After an exception every start flag is cleared and the method still returns
                // true.
                for (int cnt_term = 0; cnt_term < terminals.Length; cnt_term++)
                {
                    terminals[cnt_term].Transmitter.TotalFlag.IsMonitorrStart = false;
                }
                m_debug.DebugLog(ex);
            }
            finally
            {

                terminals = new ExTreeNode[0];
                // neardataCount is reset on every call, whether or not any terminal was read.
                m_counter.neardataCount = 0;

            }
            return true;
        }

        /// <summary>
        /// 子局送信器警報確認
        /// </summary>
        /// <returns>true:取得成功 false:取得失敗</returns>
        private bool WarningWatch()
        {
            // Nothing happens, and true is returned, while m_iswarningStart is false.
            if (m_iswarningStart)
            {
                // 試験対策
                if (m_data.IsTestMode)
                {
                    return true;
                }

                try
                {
                    ExTreeNode[] _terminals = m_data.Terminals;

                    // The flash and the alarm menu state are updated before any warning data is
                    // read.
                    FlushWarning();


                    if (_terminals.Length != 0)
                    {

                        // 送信器異常情報取得
                        if (m_flag.IsWarningUpdate || m_flag.IsWarning != m_flag.IsWarningBefore)
                        {
                            try
                            {
                                // The flag is reset before the read, so only history rows inserted
                                // during this read arm the mail.
                                m_isGetWarningData = false;
                                if (!ComWarningData(_terminals))
                                {
                                    WatchComError();
                                    return false;

                                }
                                //警報情報取得で警報メール発信
                                if (m_isGetWarningData == true)
                                {
                                    // Both mail flags are set when new warning history was stored.
                                    // MailWarning below runs on every pass that has terminals.
                                    m_iswarningMail = true;
                                    m_onemail = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                m_debug.DebugLog(ex);
                            }

                        }

                        MailWarning(_terminals);
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                }
                finally
                {

                    // warningCount is reset on every pass, including after a failure.
                    m_counter.warningCount = 0;
                }
            }
            return true;
        }
        /// <summary>
        /// フラッシュ
        /// </summary>
        private void FlushWarning()
        {
            // The clear menu item is enabled only while warnings are active and the receiver
            // reports a contact alarm, and it is disabled otherwise.
            if (m_iswarningStart && m_flag.IsReceiverWarning == true)
            {
                this.BeginInvoke((MethodInvoker)(delegate()
                {
                    受信器接点警報クリアToolStripMenuItem.Enabled = true;
                }));
            }
            else
            {
                this.BeginInvoke((MethodInvoker)(delegate()
                {
                    受信器接点警報クリアToolStripMenuItem.Enabled = false;
                }));
            }


            //フラッシュ有効
            if (m_data.PC.IsWarningFlush)
            {
                //警報、故障、ログ回収異常発生中はフラッシュ
                if (m_flag.IsWarning || m_flag.IsUnusualEquipment || m_flag.IsLossLogData)
                {
                    // m_oneflush limits the flash to one start per alarm episode. It is cleared
                    // when the alarm is released, so the next alarm flashes again.
                    if (m_oneflush == false)
                    {
                        this.BeginInvoke(new Action<Alarm>(WarningState),
                                        new object[] { Alarm.Report });
                        m_oneflush = true;
                    }
                }
                else if (btnWarning.Text == "警報発生中")
                {
                    this.BeginInvoke(new Action<Alarm>(WarningState),
                                    new object[] { Alarm.Release });
                    m_oneflush = false;
                }
            }
            else
            {
                // With flashing turned off in the settings, an alarm that is still showing is
                // released and m_oneflush is cleared.
                if (btnWarning.Text == "警報発生中")
                {
                    this.BeginInvoke(new Action<Alarm>(WarningState),
                                    new object[] { Alarm.Release });
                    m_oneflush = false;
                }
            }
        }
        #endregion
    }
}
