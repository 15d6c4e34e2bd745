/*
 * Talks to the receiver over Modbus RTU and turns its holding registers into the program's
 * receiver, transmitter, route, monitoring, warning, setting and log objects, and back again. Each
 * public method describes one area of the register map. It reads or writes through ReadRegs or
 * WriteRegs, which split the transfer into frames of at most MAXREGS registers and pass each frame
 * to Exchange. Exchange owns the single static serial port and reopens it whenever it was closed
 * after a failure or PC.SerialPort has changed. Methods that need several reads hold the static
 * lock around all of them, so frames from other threads cannot fall between those reads. The
 * conversion helpers at the end define the word layouts: integers and floats take two registers
 * with the high word first, times take six registers, and text takes one character per register.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// class名：受信器通信
    /// </summary>
    /// <remarks>
    /// 受信器とModbus RTU(スレーブ1, PC.SerialPort, PC.BaudRate, 8N1)で通信する。ポートは全インスタンスで共有し、
    /// 1回の通信ごとに排他する。通信に失敗したメソッドはfalseを返し、次の通信でポートを開き直す。
    ///
    /// レジスタマップ(保持レジスタ, 読込=FC3, 書込=FC16)
    ///   型: ID=2レジスタ(上位,下位)  TIME=6レジスタ(年,月,日,時,分,秒 年0=無し)  FLOAT=2レジスタ(IEEE754 上位ワード先)
    ///       STR(k)=kレジスタ(1文字1レジスタ UTF-16, 0埋め)  CHFLAGS=0x100:有効 + 小数点桁数
    ///   n: 末端送信器番号(1～255, 0=手動テスト通信の経路)。経路のノードは受信器側から末端の順。
    ///   0x0000 受信器ID(ID) / 0x0002 通信バージョン / 0x0003 詳細バージョン / 0x0004 登録送信器数 / 0x0005 未登録送信器数
    ///   0x0006 状態 bit0:接点警報出力 1:手動通信中 2:手動通信タイムアウト 3:測定警報中 4:新しい警報データ有り 5:機器異常 6:モニタリング中
    ///   0x0007 送信器状態番号 / 0x0008 送信器状態
    ///   0x0010 時計(TIME) 読込・書込
    ///   0x0020 コマンド(書込) [コード, 引数…]
    ///          1:リセット 2:強制タイムアウト 3:接点警報出力ON 4:接点警報出力OFF 5:手動通信開始
    ///          6:キャンセル(引数 8:モニタリング 16:収録データ収集 0x40:手動通信) 7:収録データバッファ全消去
    ///          8:収録データ収集(ID, 件数, EEPROMバンク(0=無し), 開始TIME(年0=先頭から)) 9:送信器登録(ID)
    ///   0x0040 受信器設定 STR(16)×12: Monitor, MonitorUnit, Point1, Point2, PointAction, KeyLock, Polarity,
    ///          IP, SubnetMask, GatewayIP, DnsPrimary, DnsSecondary
    ///   0x0100 TriggerNum / 0x0101 ポーリング数 / 0x0102～ ポーリング(IDと同じ2レジスタ整数)×ポーリング数
    ///   0x0300 未登録送信器 ID×10 (32771=空き)
    ///   0x0400+n 送信器フラグ bit0:IsMonitor 1:IsMonitorTimeout 2:IsLogCollect 3:IsLogTimeout 4:IsWarningUpdate
    ///          5:IsUnusualEquipment 6:IsSetCollect 7:IsSetTimeout
    ///   0x0500 収集バッファ: ID, ユニークID, 件数, 欠損開始番号, CH数, 収録間隔(秒), 先頭TIME, CH1:CHFLAGS+STR(4)単位, CH2:同
    ///   0x1000+32n 経路: ノード数(0～7), ノード×(ID, 種別<<8|バージョン)
    ///   0x3000+32n 送信器情報: ノード数, ノード×(電波<<8|電池, 収録状態<<8|AC接続, CH1警報<<8|CH2警報, 機器異常)
    ///   0x5000+32n モニタリング: ID, 種別<<8|バージョン, 計測TIME, CH×2(CHFLAGS, STR(4)単位, 現在値FLOAT, 積算値FLOAT)
    ///   0x7000+32n 警報(読込で新しい警報データ有りを解除): ID, 警報TIME, 記録開始TIME, バージョン, CH数, 機器異常,
    ///          CH×2(警報, 現在値FLOAT, 積算値FLOAT)
    ///   0x9000+64n 送信器設定(書込で送信器へ送る): 収録間隔(秒), 収録方法(0:エンドレス 1:ワンタイム),
    ///          bit0:警報出力 1:キーロック 2:常時監視, 監視時刻1(時), 監視時刻2(時), 監視曜日(bit),
    ///          CH×2(CHFLAGS, STR(4)単位, 警報有効bit, FLOAT×8: 上上限, 上限, 下限, 下下限, 上昇変化率, 下降変化率, 積算上限, 積算下限)
    ///   0xE000 収集データ CH1 FLOAT×2000 / 0xEFA0 CH2 FLOAT×2000
    ///   警報コード 1:上限 2:下限 3:上上限 4:下下限  機器異常コード 1:電池電圧低下 2:バーンアウト 3:下限値オーバー 4:上限値オーバー
    /// </remarks>
    public class ComMD
    {
        /// <summary>
        /// Base addresses from the register map. Per-transmitter areas add 32 or 64 times the
        /// transmitter number, with number 0 being the manual test route.
        /// </summary>
        private const int REG_HEAD = 0x0000;
        private const int REG_STATUS = 0x0006;
        private const int REG_CLOCK = 0x0010;
        private const int REG_COMMAND = 0x0020;
        private const int REG_RECEIVER = 0x0040;
        private const int REG_POLLING = 0x0102;
        private const int REG_NOREG = 0x0300;
        private const int REG_FLAG = 0x0400;
        private const int REG_LOGHEAD = 0x0500;
        private const int REG_ROUTE = 0x1000;
        private const int REG_INFO = 0x3000;
        private const int REG_MONITOR = 0x5000;
        private const int REG_WARNING = 0x7000;
        private const int REG_SETTING = 0x9000;
        private const int REG_LOGDATA = 0xE000;
        /// <summary>
        /// Register distance between the CH1 and CH2 log data blocks: 0xE000 + 4000 = 0xEFA0. Each
        /// block holds 2000 floats of two registers each.
        /// </summary>
        private const int LOGCH = 4000;
        /// <summary>
        /// Register count of one transmitter setting: 6 header registers plus 22 per channel, so 6
        /// + 2 × 22 = 50.
        /// </summary>
        private const int SETTINGLEN = 50;
        /// <summary>
        /// Upper bound on nodes per route. A larger node count from the receiver is clamped to this
        /// value.
        /// </summary>
        private const int MAXNODE = 7;
        private const int MAXREGS = 120;        // 1回の読込・書込レジスタ数
        private const int TIMEOUT = 1000;       // 応答待ち(ms)
        private const int TRACEMAX = 1000000;   // トレース保持文字数
        /// <summary>
        /// Value written as the ID of an unused slot in the unregistered transmitter table.
        /// </summary>
        private const int EMPTY = 32771;        // 空きスロット
        private const string NODETEXT = "0123456789012345678901234567";

        /// <summary>
        /// Indexed by the code read from the receiver, where index 0 is the empty name for no
        /// warning. Name turns codes past the end of a table into their number text.
        /// </summary>
        private static readonly string[] WarningNames = { "", "上限警報", "下限警報", "上上限警報", "下下限警報" };
        private static readonly string[] AbnormalNames = { "", "電池電圧低下警報", "バーンアウト警報", "下限値オーバー警報", "上限値オーバー警報" };
        /// <summary>
        /// The index is the recording method register value: 0 is endless and 1 is one-time.
        /// </summary>
        private static readonly string[] SyurokuNames = { "エンドレス収録", "ワンタイム収録" };
        /// <summary>
        /// The order fixes bit i of the warning-enable register and float slot i in a channel
        /// setting. Each entry is also joined with "Chk" or "Value" to find a CHData property by
        /// reflection, so a renamed property fails at run time.
        /// </summary>
        private static readonly string[] Limits = { "HiHi", "Hi", "Low", "LowLow", "UpDev", "DownDev", "AdditionHigh", "AdditionLow" };

        /// <summary>
        /// Shared by all instances and taken by every read, write and exchange. Monitor locks are
        /// reentrant, so the outer locks in multi-read methods nest with the inner ones without
        /// blocking.
        /// </summary>
        private static readonly object s_lock = new object();
        /// <summary>
        /// One static frame builder and checker used for every request and answer.
        /// </summary>
        private static readonly ModbusCommand s_cmd = new ModbusCommand();
        /// <summary>
        /// Communication trace kept in memory for SaveText. DebugText keeps it under TRACEMAX
        /// characters.
        /// </summary>
        private static readonly StringBuilder s_trace = new StringBuilder();
        /// <summary>
        /// Open port shared by all instances. Set to null by ClosePort after any failed exchange,
        /// which makes the next exchange open a fresh one.
        /// </summary>
        private static ModbusSerial s_port;
        /// <summary>
        /// Name the port was opened with. Exchange compares it with PC.SerialPort to detect a
        /// changed port setting.
        /// </summary>
        private static string s_portName;
        private static frmCommand s_frmcom;
        private static frmTriggerWatch s_frmTrigger;

        /// <summary>
        /// Supplies the port name and baud rate that Exchange reads on every attempt. While it is
        /// null, every exchange fails without touching the port.
        /// </summary>
        public PCData PC { get; set; }
        /// <summary>
        /// Updated as a side effect by every successful ReceiverIDRead, including the probes made
        /// by PortAutoSerach.
        /// </summary>
        public int Version { get; set; }
        public int DetailedVersion { get; set; }
        public bool IsErrorMessage { get; set; }
        /// <summary>
        /// When set, MonitoringData passes each new monitoring reading to it.
        /// </summary>
        public frmMenu p_owner { get; set; }

        /// <summary>
        /// Modbus出力画面(開いていれば通信トレースを書く)
        /// </summary>
        public frmCommand p_frmcom
        {
            // Backed by a static field, so a window set through one instance receives the trace of
            // every instance.
            get { return s_frmcom; }
            set { s_frmcom = value; }
        }

        /// <summary>
        /// 通信トリガ監視画面(開いていればトリガ送信を書く)
        /// </summary>
        public frmTriggerWatch p_frmTrigger
        {
            // Static for the same reason: trigger commands sent by any instance are shown there.
            get { return s_frmTrigger; }
            set { s_frmTrigger = value; }
        }

        #region 診断

        /// <summary>
        /// Appends to the trace buffer and, if the Modbus output window is open and visible, to
        /// that window. Any exception is swallowed, so tracing never fails a communication.
        /// </summary>
        public void DebugText(string text)
        {
            try
            {
                lock (s_trace)
                {
                    // Once the buffer passes TRACEMAX characters, the oldest half is dropped. For
                    // example, 1,000,001 characters shrink to 500,001 before the new text is
                    // added.
                    if (s_trace.Length > TRACEMAX)
                    {
                        s_trace.Remove(0, s_trace.Length / 2);
                    }
                    s_trace.Append(text);
                }
                // The static field is read once into a local, so the checks and the write act on
                // the same window object.
                frmCommand frm = s_frmcom;
                if (frm != null && !frm.IsDisposed && frm.Visible)
                {
                    frm.WriteText(text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the whole trace under the trace lock, so no text is appended halfway through the
        /// write. File errors are ignored and leave no file or a partial one.
        /// </summary>
        public void SaveText(string path)
        {
            try
            {
                lock (s_trace)
                {
                    File.WriteAllText(path, s_trace.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Command code 2 makes the receiver force a timeout.
        /// </summary>
        public bool TimeOutExe() { return Command(false, 2); }

        /// <summary>
        /// Command code 1 resets the receiver.
        /// </summary>
        public bool Reset() { return Command(false, 1); }

        #endregion

        #region ポート・受信器ID・時計

        /// <summary>
        /// 受信器のつながるポートを探す。PC.SerialPortを先に、自動ポートならPCのポートを順に試す。
        /// </summary>
        /// <returns>見つけたポート名(PC.SerialPortにも入れる) 見つからなければ空文字</returns>
        public string PortAutoSerach()
        {
            // Holds the port lock for the whole search, so no other exchange runs while
            // PC.SerialPort is being switched between candidates.
            lock (s_lock)
            {
                if (PC == null)
                {
                    return string.Empty;
                }
                // The configured port is remembered so it can be restored when no candidate
                // answers.
                string current = PC.SerialPort;
                List<string> ports = new List<string>();
                if (!string.IsNullOrEmpty(current))
                {
                    ports.Add(current);
                }
                // When automatic port search is on, the ports reported by the system are added
                // after the configured port, without duplicates, so the configured one is always
                // tried first.
                if (PC.AutoPort)
                {
                    using (ModbusSerial serial = new ModbusSerial())
                    {
                        foreach (string port in serial.GetSerialPortPort())
                        {
                            if (!ports.Contains(port)) ports.Add(port);
                        }
                    }
                }
                foreach (string port in ports)
                {
                    // Exchange picks up the changed name and reopens the port before probing it. A
                    // successful receiver ID read marks the port as found and leaves it in
                    // PC.SerialPort.
                    PC.SerialPort = port;
                    if (ReceiverIDRead(new ReceiverData()))
                    {
                        return port;
                    }
                }
                PC.SerialPort = current;
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads registers 0 to 3: the 32-bit receiver ID from two words, then the communication
        /// version and the detailed version. Both versions are also kept on this instance.
        /// </summary>
        public bool ReceiverIDRead(ReceiverData receiver)
        {
            ushort[] r;
            if (!ReadRegs(REG_HEAD, 4, out r)) return false;
            receiver.ID = GetInt(r, 0);
            receiver.Version = Version = r[2];
            DetailedVersion = r[3];
            return true;
        }

        public bool ClockRead(ReceiverData receiver)
        {
            ushort[] r;
            // A year register of 0 means the receiver clock is not set, and the method reports
            // that as failure, just like a communication error.
            if (!ReadRegs(REG_CLOCK, 6, out r) || r[0] == 0) return false;
            receiver.Clock = GetTime(r, 0);
            return true;
        }

        /// <summary>
        /// The clock is written as six registers: year, month, day, hour, minute, second.
        /// </summary>
        public bool ClockWrite(ReceiverData receiver)
        {
            ushort[] r = new ushort[6];
            PutTime(r, 0, receiver.Clock);
            return WriteRegs(REG_CLOCK, r);
        }

        #endregion

        #region フラグ

        public bool TerminalCountRead(TotalFlag flag)
        {
            ushort[] r;
            if (!ReadRegs(REG_HEAD + 4, 1, out r)) return false;
            flag.TerminalCount = r[0];
            return true;
        }

        public bool NoTerminalCountRead(TotalFlag flag)
        {
            ushort[] r;
            if (!ReadRegs(REG_HEAD + 5, 1, out r)) return false;
            flag.NoTerminalCount = r[0];
            return true;
        }

        public bool ReceiverWarningRead(TotalFlag flag)
        {
            ushort[] r;
            if (!ReadRegs(REG_STATUS, 1, out r)) return false;
            // Bit 0 of the status register is the contact warning output.
            flag.IsReceiverWarning = (r[0] & 1) != 0;
            return true;
        }

        public bool ManualFlagRead(TotalFlag flag)
        {
            ushort[] r;
            if (!ReadRegs(REG_STATUS, 1, out r)) return false;
            // Bit 1 means manual communication is running, and bit 2 means it has timed out.
            flag.IsManualCollect = (r[0] & 2) != 0;
            flag.IsManualTimeout = (r[0] & 4) != 0;
            return true;
        }

        public bool TerminalStatusRead(TotalFlag flag)
        {
            ushort[] r;
            // Reads two consecutive registers: the transmitter status number at 0x0007 and the
            // status at 0x0008.
            if (!ReadRegs(REG_HEAD + 7, 2, out r)) return false;
            flag.TerminalStatusNo = r[0];
            flag.TerminalStatus = r[1];
            return true;
        }

        /// <summary>
        /// 全体フラグと末端送信器ごとのフラグ(terminals[i]が送信器番号i+1)を読む
        /// </summary>
        public bool TerminalFlagAllRead(ExTreeNode[] terminals, TotalFlag flag)
        {
            lock (s_lock)
            {
                ushort[] st, f;
                // Flag registers start at 0x0401 because transmitter numbers start at 1, so f[i]
                // belongs to terminals[i]. An empty terminals array reads no flag registers, but
                // the status is still read and applied.
                if (!ReadRegs(REG_STATUS, 1, out st) || !ReadRegs(REG_FLAG + 1, terminals.Length, out f)) return false;
                // The previous warning state is saved before it is overwritten, so callers can
                // compare the two and detect a warning that has just started or ended.
                flag.IsWarningBefore = flag.IsWarning;
                flag.IsWarning = (st[0] & 8) != 0;
                flag.IsWarningUpdate = (st[0] & 16) != 0;
                flag.IsUnusualEquipment = (st[0] & 32) != 0;
                flag.IsMonitor = (st[0] & 64) != 0;
                for (int i = 0; i < terminals.Length; i++)
                {
                    TotalFlag t = terminals[i].Transmitter.TotalFlag;
                    t.IsMonitor = (f[i] & 1) != 0;
                    t.IsMonitorTimeout = (f[i] & 2) != 0;
                    t.IsLogCollect = (f[i] & 4) != 0;
                    t.IsLogTimeout = (f[i] & 8) != 0;
                    t.IsWarningUpdate = (f[i] & 16) != 0;
                    t.IsUnusualEquipment = (f[i] & 32) != 0;
                    t.IsSetCollect = (f[i] & 64) != 0;
                    t.IsSetTimeout = (f[i] & 128) != 0;
                }
                return true;
            }
        }

        #endregion

        #region 経路

        /// <summary>
        /// 登録済み送信器1～terminalcountの経路を受信器側から末端の順で追加する
        /// </summary>
        public bool RootingAllRead(int terminalcount, List<ExTreeNode[]> routes)
        {
            lock (s_lock)
            {
                // Stops at the first failed read. Routes already added to the list stay there, so
                // a false result can leave routes partly filled.
                for (int n = 1; n <= terminalcount; n++)
                {
                    if (!RootingRead(n, routes)) return false;
                }
                return true;
            }
        }

        public bool RootingRead(int startterminal, List<ExTreeNode[]> routes)
        {
            ushort[] r;
            // Reads the node count plus room for seven nodes of three registers each, 22 registers
            // in all, even when fewer nodes are in use.
            if (!ReadRegs(REG_ROUTE + startterminal * 32, 1 + MAXNODE * 3, out r)) return false;
            // A count above MAXNODE is clamped, and a count of 0 adds an empty route.
            ExTreeNode[] nodes = new ExTreeNode[Math.Min((int)r[0], MAXNODE)];
            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i] = new ExTreeNode();
                // Node i uses registers 1+3i and 2+3i for its ID and 3+3i for the type in the high
                // byte and the version in the low byte. The nodes are kept in register order, so
                // the receiver side comes first.
                nodes[i].Transmitter.ID = GetInt(r, 1 + i * 3);
                nodes[i].Transmitter.Type = (byte)(r[3 + i * 3] >> 8);
                nodes[i].Transmitter.Version = (byte)r[3 + i * 3];
                // Only the last node, the far end of the route, is marked as the terminal.
                nodes[i].Transmitter.Terminal = i == nodes.Length - 1;
                nodes[i].ImageIndex = nodes[i].SelectedImageIndex = 2;
                nodes[i].Text = NODETEXT;
            }
            routes.Add(nodes);
            return true;
        }

        /// <summary>
        /// 経路表を書く。routesは末端から上位の順(GetPcRootNode)。routes.Count～sendlengthの番号は空にする。
        /// </summary>
        public bool RootingAllWrite(int sendlength, List<ExTreeNode[]> routes)
        {
            lock (s_lock)
            {
                for (int n = 1; n <= sendlength; n++)
                {
                    // Transmitter number n takes routes[n-1]. Numbers above routes.Count get a
                    // zero-node route, which clears them. For example, 3 routes with sendlength 5
                    // clear numbers 4 and 5.
                    if (!WriteRoute(n, n <= routes.Count ? routes[n - 1] : new ExTreeNode[0])) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Route 0 is the manual test communication route.
        /// </summary>
        public bool ManualRootingWrite(ExTreeNode[] route) { return WriteRoute(0, route); }

        public bool ManualRootingWriteEEPROM(ExTreeNode[] route) { return WriteRoute(0, route); }

        public bool NoneRootingRead(ExTreeNode[] slots)
        {
            ushort[] r;
            // Reads all 10 slots as two-register IDs. Slots that are not in use hold EMPTY and are
            // returned as that ID.
            if (!ReadRegs(REG_NOREG, 20, out r)) return false;
            // Fills at most 10 entries. Entries of a longer array past the tenth stay unchanged.
            for (int i = 0; i < slots.Length && i < 10; i++)
            {
                slots[i] = new ExTreeNode();
                slots[i].Transmitter.ID = GetInt(r, i * 2);
            }
            return true;
        }

        public bool NoRootingWrite(TransmitterData[] list)
        {
            // The array starts zeroed. All 10 slots are always written, and missing or null
            // entries are written as EMPTY.
            ushort[] r = new ushort[20];
            for (int i = 0; i < 10; i++)
            {
                PutInt(r, i * 2, i < list.Length && list[i] != null ? list[i].ID : EMPTY);
            }
            return WriteRegs(REG_NOREG, r);
        }

        /// <summary>
        /// 未登録の送信器を受信器直下に登録する(手動登録)
        /// </summary>
        public bool TransmitterRegWrite(int id) { return Command(false, 9, (ushort)(id >> 16), (ushort)id); }

        #endregion

        #region 送信器情報・モニタリング・警報

        public bool ComInfoReadAll(int terminalcount, List<TransmitterInfo[]> infos)
        {
            lock (s_lock)
            {
                for (int n = 1; n <= terminalcount; n++)
                {
                    // As with routes, a failure part-way leaves the entries already added in
                    // infos.
                    if (!ComInfoReadOne(n, infos)) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 送信器番号terminalnoの経路の送信器情報を末端から上位の順で追加する
        /// </summary>
        public bool ComInfoReadOne(int terminalno, List<TransmitterInfo[]> infos)
        {
            ushort[] r;
            // Reads the node count plus seven nodes of four registers each, 29 registers in all.
            if (!ReadRegs(REG_INFO + terminalno * 32, 1 + MAXNODE * 4, out r)) return false;
            TransmitterInfo[] info = new TransmitterInfo[Math.Min((int)r[0], MAXNODE)];
            for (int i = 0; i < info.Length; i++)
            {
                int k = 1 + i * 4;
                // Register node 0 is on the receiver side and is stored last, so the added array
                // runs from the terminal toward the receiver.
                TransmitterInfo t = info[info.Length - 1 - i] = new TransmitterInfo();
                // Radio and battery are signed bytes, so a byte of 0xFF reads as -1.
                t.Denpa = (sbyte)(r[k] >> 8);
                t.Battery = (sbyte)r[k];
                t.Recording = (short)(r[k + 1] >> 8);
                t.IsACConn = (r[k + 1] & 1) != 0;
                t.WarningTypeCH1 = Name(WarningNames, r[k + 2] >> 8);
                // Each channel's warning code has its own byte of one register: CH1 in the high
                // byte, CH2 in the low byte.
                t.WarningTypeCH2 = Name(WarningNames, r[k + 2] & 0xFF);
                t.WarningAbnormal = Name(AbnormalNames, r[k + 3]);
            }
            infos.Add(info);
            return true;
        }

        /// <summary>
        /// Reads the information for the manual test route, number 0.
        /// </summary>
        public bool ComManualInfoRead(List<TransmitterInfo[]> infos) { return ComInfoReadOne(0, infos); }

        public bool MonitoringData(int terminalno, ExTreeNode terminal)
        {
            ushort[] r;
            // Layout of the 27 registers: 0–1 ID, 2 type and version, 3–8 measurement time, then
            // two channels of 9 registers each (flags, 4-register unit, current value float, total
            // value float).
            if (!ReadRegs(REG_MONITOR + terminalno * 32, 27, out r)) return false;
            BufferData.MonitorData m = terminal.Monitor;
            m.ID = GetInt(r, 0);
            // Type and version are written both to the monitoring record and to the node's
            // transmitter, which keeps the tree node current.
            m.Type = terminal.Transmitter.Type = (byte)(r[2] >> 8);
            m.Version = terminal.Transmitter.Version = (byte)r[2];
            // A monitoring reading is a single point, so its start and end times are the same
            // measurement time.
            m.EndDate = m.StartDate = GetTime(r, 3);
            CHData[] chs = m.GetChs();
            for (int c = 0; c < 2; c++)
            {
                int k = 9 + c * 9;
                SetCh(chs[c], r, k);
                chs[c].NearValue = GetFloat(r, k + 5);
                chs[c].AdditionValue = GetFloat(r, k + 7);
            }
            // The channel count is derived from the CH2 enabled flag alone.
            m.ChNum = chs[1].Enabled ? 2 : 1;
            if (p_owner != null)
            {
                // Passes on the timeout flag that an earlier TerminalFlagAllRead stored for this
                // transmitter, not a freshly read value.
                p_owner.UpdateMonitoringLog(m, terminalno, terminal.Transmitter.TotalFlag.IsMonitorTimeout);
            }
            return true;
        }

        /// <summary>
        /// 警報データ(と警報値の設定)を読みterminal.Warningを入れ替える。警報が無ければEndDateは既定値。
        /// </summary>
        public bool WarningData(int terminalno, ExTreeNode terminal)
        {
            lock (s_lock)
            {
                ushort[] r, s;
                // The warning area and the setting area are read under one lock, so the warning
                // values and their limits come from the same moment. Reading the warning area
                // clears the receiver's new-warning-data flag.
                if (!ReadRegs(REG_WARNING + terminalno * 32, 27, out r) || !ReadRegs(REG_SETTING + terminalno * 64, SETTINGLEN, out s)) return false;
                // A new record is built and assigned only once both reads have succeeded, so a
                // failure leaves terminal.Warning unchanged.
                BufferData.WarningData w = new BufferData.WarningData();
                SetSetting(w, s);
                w.ID = GetInt(r, 0);
                w.EndDate = GetTime(r, 2);
                w.StartDate = GetTime(r, 8);
                w.Version = (byte)r[14];
                w.ChNum = r[15];
                w.WarningEqu = r[16];
                w.WarningAbnormal = Name(AbnormalNames, r[16]);
                // A warning record holds one sample stamped with the warning time, and each
                // channel's Data below gets its current value as that one sample.
                w.RecordDate = new DateTime[] { w.EndDate };
                CHData[] chs = w.GetChs();
                for (int c = 0; c < 2; c++)
                {
                    // Channels start at register 17 and take 5 registers each: warning code,
                    // current value float, total value float.
                    int k = 17 + c * 5;
                    chs[c].WarningMea = r[k];
                    chs[c].WarningType = Name(WarningNames, r[k]);
                    chs[c].NearValue = GetFloat(r, k + 1);
                    chs[c].AdditionValue = GetFloat(r, k + 3);
                    chs[c].Data.Add(chs[c].NearValue);
                }
                terminal.Warning = w;
                return true;
            }
        }

        #endregion

        #region 設定

        public bool ReceiverSettingRead(ReceiverData receiver)
        {
            lock (s_lock)
            {
                ushort[] r, p;
                // Reads 194 registers: 12 strings of 16 registers, then TriggerNum at 192 and the
                // polling count at 193. That count sets the size of the second read at 0x0102. A
                // count of 0 reads nothing and gives an empty Polling array.
                if (!ReadRegs(REG_RECEIVER, 194, out r) || !ReadRegs(REG_POLLING, r[193] * 2, out p)) return false;
                receiver.Monitor = GetStr(r, 0, 16);
                receiver.MonitorUnit = GetStr(r, 16, 16);
                receiver.Point1 = GetStr(r, 32, 16);
                receiver.Point2 = GetStr(r, 48, 16);
                receiver.PointAction = GetStr(r, 64, 16);
                receiver.KeyLock = GetStr(r, 80, 16);
                receiver.Polarity = GetStr(r, 96, 16);
                receiver.IP = GetStr(r, 112, 16);
                receiver.SubnetMask = GetStr(r, 128, 16);
                receiver.GatewayIP = GetStr(r, 144, 16);
                receiver.DnsPrimary = GetStr(r, 160, 16);
                receiver.DnsSecondary = GetStr(r, 176, 16);
                receiver.TriggerNum = (byte)r[192];
                // Each polling entry is a two-register integer, so entry i is at p[2i] and
                // p[2i+1].
                receiver.Polling = new int[r[193]];
                for (int i = 0; i < receiver.Polling.Length; i++)
                {
                    receiver.Polling[i] = GetInt(p, i * 2);
                }
                return true;
            }
        }

        public bool ReceiverSettingWrite(ReceiverData receiver)
        {
            // The order must match the string slots that ReceiverSettingRead decodes, because slot
            // i starts at register 16 × i.
            string[] texts = { receiver.Monitor, receiver.MonitorUnit, receiver.Point1, receiver.Point2, receiver.PointAction, receiver.KeyLock,
                               receiver.Polarity, receiver.IP, receiver.SubnetMask, receiver.GatewayIP, receiver.DnsPrimary, receiver.DnsSecondary };
            // The strings, trigger number, count and polling list go out in one write starting at
            // 0x0040. Polling lands at 0x0040 + 194 = 0x0102. WriteRegs splits it into frames, so
            // 3 polling entries (200 registers) become frames of 120 and 80.
            ushort[] r = new ushort[194 + receiver.Polling.Length * 2];
            for (int i = 0; i < texts.Length; i++)
            {
                // Texts longer than 16 characters are cut. Shorter ones stay zero-padded because
                // the array starts zeroed, and null writes an all-zero slot.
                PutStr(r, i * 16, 16, texts[i]);
            }
            r[192] = receiver.TriggerNum;
            r[193] = (ushort)receiver.Polling.Length;
            for (int i = 0; i < receiver.Polling.Length; i++)
            {
                PutInt(r, 194 + i * 2, receiver.Polling[i]);
            }
            return WriteRegs(REG_RECEIVER, r);
        }

        /// <summary>
        /// 受信器が持つ送信器番号terminalnoの設定をnode.Transmitterに読む
        /// </summary>
        public bool TransmitterSettingRead(int terminalno, ExTreeNode node)
        {
            ushort[] r;
            if (!ReadRegs(REG_SETTING + terminalno * 64, SETTINGLEN, out r)) return false;
            SetSetting(node.Transmitter, r);
            return true;
        }

        /// <summary>
        /// node.Transmitterの設定を送信器番号terminalnoへ送る。完了は送信器フラグIsSetCollect(true→false)で分かる。
        /// </summary>
        public bool TransmitterSettingWrite(int terminalno, ExTreeNode node)
        {
            TransmitterData t = node.Transmitter;
            ushort[] r = new ushort[SETTINGLEN];
            r[0] = (ushort)t.Sampling.TotalSec;
            // An unknown recording method name gives IndexOf -1, which is raised to 0 (endless
            // recording).
            r[1] = (ushort)Math.Max(0, Array.IndexOf(SyurokuNames, t.Syuroku));
            r[2] = (ushort)((t.OutWarning ? 1 : 0) | (t.KeyLock ? 2 : 0) | (t.WatchAlways ? 4 : 0));
            r[3] = (ushort)t.WarninWatchTime1.Hour;
            r[4] = (ushort)t.WarninWatchTime2.Hour;
            r[5] = (ushort)t.WarninWatchWeek;
            CHData[] chs = t.GetChs();
            for (int c = 0; c < 2; c++)
            {
                int k = 6 + c * 22;
                // Channel flags: 0x100 when enabled, with the decimal place count in the low byte.
                r[k] = (ushort)((chs[c].Enabled ? 0x100 : 0) | (byte)chs[c].Decimal);
                PutStr(r, k + 1, 4, chs[c].Unit);
                for (int i = 0; i < Limits.Length; i++)
                {
                    // Bit i of the enable register and the float pair at k+6+2i both follow the
                    // Limits order. For example, Hi is bit 1 and registers k+8 and k+9.
                    if ((bool)typeof(CHData).GetProperty(Limits[i] + "Chk").GetValue(chs[c])) r[k + 5] |= (ushort)(1 << i);
                    PutFloat(r, k + 6 + i * 2, (float)typeof(CHData).GetProperty(Limits[i] + "Value").GetValue(chs[c]));
                }
            }
            // Completion is signalled later by the transmitter flags, not by this method's result.
            return WriteRegs(REG_SETTING + terminalno * 64, r);
        }

        #endregion

        #region 手動通信・トリガ・接点出力

        /// <summary>
        /// Command 5 starts manual communication and is also shown as a trigger.
        /// </summary>
        public bool ManualTriggerWrite() { return Command(true, 5); }

        /// <summary>
        /// Command 6 takes a cancel code argument: 8 monitoring, 16 log collection, 0x40 manual
        /// communication.
        /// </summary>
        public bool CancelTrigger(int code) { return Command(true, 6, (ushort)code); }

        /// <summary>
        /// Commands 3 and 4 switch the contact warning output on and off.
        /// </summary>
        public bool WarningAbnormalityOutput() { return Command(false, 3); }

        public bool WarningAbnormalityRelease() { return Command(false, 4); }

        #endregion

        #region 収録データ収集

        /// <summary>
        /// Command 7 clears the whole log data buffer in the receiver.
        /// </summary>
        public bool LogDataBufferAllDelete() { return Command(false, 7); }

        /// <summary>
        /// With no start time the time words stay 0, and a year of 0 asks the receiver to collect
        /// from the beginning. Bank 0 means no EEPROM bank.
        /// </summary>
        public bool LogBeginCollectionTrigger(int id, int num) { return LogTrigger(id, num, 0, null); }

        public bool LogCollectionTrigger(int id, DateTime start, int num) { return LogTrigger(id, num, 0, start); }

        public bool LogBeginCollectionTriggerEEPROM(int id, int num, int bank) { return LogTrigger(id, num, bank, null); }

        public bool LogCollectionTriggerEEPROM(int id, DateTime start, int num, int bank) { return LogTrigger(id, num, bank, start); }

        /// <summary>
        /// 収集したデータ(2000件以下)を読む。blockにID・ユニークID・件数・欠損開始番号を入れ、
        /// 送信器IDが合えばaccへ日時・CHデータを追加する(合わなければunmatchedIDに読んだIDを入れる)。
        /// </summary>
        public bool GetLogData(BufferData.LogData block, BufferData.LogData acc, ProgressBar prog, Label lbl, int id, ref string unmatchedID, frmMenu owner)
        {
            lock (s_lock)
            {
                ushort[] h;
                // Reads the 23-register header: 0–1 ID, 2 unique ID, 3 count, 4 loss start, 5
                // channel count, 6 interval in seconds, 7–12 first time, 13 and 18 channel flags,
                // each followed by a 4-register unit.
                if (!ReadRegs(REG_LOGHEAD, 23, out h)) return false;
                block.ID = GetInt(h, 0);
                block.BufferUniqueID = h[2];
                block.DataNum = h[3];
                block.LossStartNum = h[4];
                block.ChNum = h[5];
                block.Sampling.TotalSec = h[6];
                block.Sampling.Text = SamplingText(h[6]);
                // A different transmitter ID is not a communication failure. The method returns
                // true with unmatchedID set in hexadecimal and acc untouched, so callers must
                // check unmatchedID to tell the two cases apart.
                if (block.ID != id)
                {
                    unmatchedID = block.ID.ToString("X");
                    DebugText("\r\n収集データID不一致：" + unmatchedID + "\r\n");
                    return true;
                }
                CHData[] chs = acc.GetChs();
                ushort[][] data = new ushort[2][];
                for (int c = 0; c < 2; c++)
                {
                    data[c] = new ushort[0];
                    // Only enabled channels are read, with two registers per sample. 2000 samples
                    // make 4000 registers, sent as 34 frames (33 of 120 and one of 40). A disabled
                    // channel keeps an empty array.
                    if ((h[13 + c * 5] & 0x100) != 0 && !ReadRegs(REG_LOGDATA + c * LOGCH, block.DataNum * 2, out data[c])) return false;
                    // Progress is reported once per channel position as 1/2 and 2/2, whether that
                    // channel was read or skipped.
                    Progress(prog, lbl, c + 1, 2);
                }
                DateTime first = GetTime(h, 7);
                for (int c = 0; c < 2; c++)
                {
                    SetCh(chs[c], h, 13 + c * 5);
                    for (int i = 0; i < data[c].Length / 2; i++)
                    {
                        chs[c].Data.Add(GetFloat(data[c], i * 2));
                        chs[c].UnitList.Add(chs[c].Unit);
                    }
                }
                for (int i = 0; i < block.DataNum; i++)
                {
                    // Sample times are worked out rather than read: sample i is the first time
                    // plus i intervals. For example, with a 60-second interval, sample 3 is 180
                    // seconds after the first.
                    acc.LogRecordDate.Add(first.AddSeconds(i * block.Sampling.TotalSec));
                }
                acc.ID = block.ID;
                acc.BufferUniqueID = block.BufferUniqueID;
                // The sample count adds up across blocks, while ID, channel count and interval are
                // overwritten by the latest block.
                acc.DataNum += block.DataNum;
                acc.ChNum = block.ChNum;
                acc.Sampling.TotalSec = block.Sampling.TotalSec;
                acc.Sampling.Text = block.Sampling.Text;
                return true;
            }
        }

        #endregion

        #region 通信

        private bool LogTrigger(int id, int num, int bank, DateTime? start)
        {
            // Packs code 8 with the ID as two words, the count, the bank and six time words, which
            // makes 11 argument registers.
            ushort[] t = new ushort[6];
            if (start.HasValue) PutTime(t, 0, start.Value);
            return Command(true, 8, (ushort)(id >> 16), (ushort)id, (ushort)num, (ushort)bank, t[0], t[1], t[2], t[3], t[4], t[5]);
        }

        /// <summary>
        /// コマンドレジスタへ書く。トリガは通信トリガ監視画面にも書く。
        /// </summary>
        private bool Command(bool istrigger, params ushort[] command)
        {
            // Only trigger commands are echoed to the trigger window. Errors from that window are
            // swallowed so they cannot stop the command from being sent.
            if (istrigger)
            {
                try
                {
                    frmTriggerWatch frm = s_frmTrigger;
                    if (frm != null && !frm.IsDisposed && frm.Visible)
                    {
                        frm.WriteTrigger(DateTime.Now.ToString("HH:mm:ss.fff ") + "トリガ " + string.Join(",", command) + "\r\n");
                    }
                }
                catch (Exception)
                {
                }
            }
            // The command code and its arguments are written together from register 0x0020 in one
            // call. The result only reports that the receiver accepted the write.
            return WriteRegs(REG_COMMAND, command);
        }

        private bool WriteRoute(int no, ExTreeNode[] route)
        {
            // routeは末端から上位の順、レジスタは受信器側から
            ushort[] r = new ushort[1 + route.Length * 3];
            r[0] = (ushort)route.Length;
            for (int i = 0; i < route.Length; i++)
            {
                // The reversed index turns the route order (terminal first) into register order
                // (receiver first).
                TransmitterData t = route[route.Length - 1 - i].Transmitter;
                PutInt(r, 1 + i * 3, t.ID);
                r[3 + i * 3] = (ushort)(t.Type << 8 | t.Version);
            }
            return WriteRegs(REG_ROUTE + no * 32, r);
        }

        private bool ReadRegs(int address, int count, out ushort[] regs)
        {
            // The array is allocated before any exchange, so after a failure it holds zeros and
            // any frames already read.
            regs = new ushort[count];
            lock (s_lock)
            {
                for (int done = 0; done < count; done += MAXREGS)
                {
                    int n = Math.Min(MAXREGS, count - done);
                    byte[] answer;
                    // The third answer byte is the Modbus byte count, which must be twice the
                    // number of registers asked for. A short or padded answer counts as failure.
                    if (!Exchange(s_cmd.ReadFrame(address + done, n), out answer) || answer[2] != n * 2) return false;
                    Array.Copy(s_cmd.Registers(answer), 0, regs, done, n);
                }
            }
            return true;
        }

        private bool WriteRegs(int address, ushort[] regs)
        {
            lock (s_lock)
            {
                // Splits the write into frames of at most MAXREGS registers with increasing
                // addresses. A failure stops it and leaves the earlier frames already written. An
                // empty array sends nothing and returns true.
                for (int done = 0; done < regs.Length; done += MAXREGS)
                {
                    ushort[] part = new ushort[Math.Min(MAXREGS, regs.Length - done)];
                    Array.Copy(regs, done, part, 0, part.Length);
                    byte[] answer;
                    if (!Exchange(s_cmd.WriteFrame(address + done, part), out answer)) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 要求を送り応答を待つ(2回まで)。失敗したらポートを閉じ、次の通信で開き直す。
        /// </summary>
        private bool Exchange(byte[] request, out byte[] answer)
        {
            answer = null;
            lock (s_lock)
            {
                // Makes at most two attempts, and every failed attempt closes the port. Because of
                // that, the second attempt always opens the port again, which lets it recover from
                // a port left in a bad state.
                for (int retry = 0; retry < 2; retry++)
                {
                    try
                    {
                        // Returns without closing the port when there is no PC data or port name,
                        // because there is nothing to open.
                        if (PC == null || string.IsNullOrEmpty(PC.SerialPort)) return false;
                        if (s_port == null || !s_port.IsPortOpen() || s_portName != PC.SerialPort)
                        {
                            ClosePort();
                            s_port = new ModbusSerial();
                            s_portName = PC.SerialPort;
                            s_port.SerialOpen(PC.SerialPort, PC.BaudRate);
                        }
                        // Stale input and the receive state are cleared before sending, so the
                        // previous frame's bytes cannot be taken as this answer.
                        s_port.DiscardInBuffer();
                        s_port.ComDataInit();
                        TraceFrame("送信", request, request.Length);
                        if (s_port.SendData(request, request.Length))
                        {
                            Stopwatch sw = Stopwatch.StartNew();
                            // Polls every millisecond until the port reports a complete frame
                            // ready for analysis or TIMEOUT (1000 ms) has passed. A timeout still
                            // hands on whatever was received, and CheckAnswer then rejects it.
                            while (s_port.ReceiveState < State.ReadAnalysis && sw.ElapsedMilliseconds < TIMEOUT)
                            {
                                s_port.ReadPending();
                                Thread.Sleep(1);
                            }
                            answer = s_port.RcvData();
                            TraceFrame("受信", answer, s_port.RcvCount);
                            // CheckAnswer judges the answer against the request, so a frame that
                            // arrived but does not fit the request also leads to a retry.
                            if (s_cmd.CheckAnswer(request, answer, s_port.RcvCount)) return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugText("通信エラー：" + ex.Message + "\r\n");
                    }
                    ClosePort();
                }
                return false;
            }
        }

        /// <summary>
        /// Errors while closing are ignored, and the field is cleared in every case, so the next
        /// exchange always builds a new port object.
        /// </summary>
        private static void ClosePort()
        {
            try
            {
                if (s_port != null)
                {
                    s_port.SerialClose();
                    s_port.Dispose();
                }
            }
            catch (Exception)
            {
            }
            s_port = null;
        }

        private void TraceFrame(string title, byte[] frame, int length)
        {
            // Dumps at most the first 64 bytes in hexadecimal, separated by spaces. Longer frames
            // get the full length added, for example " …(245)".
            int n = Math.Min(length, 64);
            DebugText(DateTime.Now.ToString("HH:mm:ss.fff ") + title + "：" + (n > 0 ? BitConverter.ToString(frame, 0, n).Replace('-', ' ') : "") + (length > n ? " …(" + length + ")" : "") + "\r\n");
        }

        private static void Progress(ProgressBar prog, Label lbl, int value, int max)
        {
            if (prog != null && prog.IsHandleCreated)
            {
                // BeginInvoke runs the update on the UI thread without waiting, and controls whose
                // handle does not exist yet are skipped.
                prog.BeginInvoke((MethodInvoker)(() => { prog.Maximum = max; prog.Value = value; }));
            }
            if (lbl != null && lbl.IsHandleCreated)
            {
                lbl.BeginInvoke((MethodInvoker)(() => lbl.Text = value + "/" + max));
            }
        }

        #endregion

        #region レジスタ変換

        /// <summary>
        /// Decodes the 50-register setting layout that TransmitterSettingWrite produces, and is
        /// used both for transmitter settings and for the limits attached to warning data.
        /// </summary>
        private static void SetSetting(TransmitterData t, ushort[] r)
        {
            t.Sampling.TotalSec = r[0];
            t.Sampling.Text = SamplingText(r[0]);
            t.Syuroku = Name(SyurokuNames, r[1]);
            t.OutWarning = (r[2] & 1) != 0;
            t.KeyLock = (r[2] & 2) != 0;
            t.WatchAlways = (r[2] & 4) != 0;
            // Only the hour is kept, on the minimum date. A stored value of 25 becomes 1 o'clock
            // through the remainder by 24.
            t.WarninWatchTime1 = DateTime.MinValue.AddHours(r[3] % 24);
            t.WarninWatchTime2 = DateTime.MinValue.AddHours(r[4] % 24);
            t.WarninWatchWeek = (short)r[5];
            CHData[] chs = t.GetChs();
            for (int c = 0; c < 2; c++)
            {
                int k = 6 + c * 22;
                SetCh(chs[c], r, k);
                for (int i = 0; i < Limits.Length; i++)
                {
                    // Bit i of the enable register and float slot i set the CHData properties
                    // named from Limits[i], for example HiHiChk and HiHiValue for i = 0.
                    typeof(CHData).GetProperty(Limits[i] + "Chk").SetValue(chs[c], (r[k + 5] & (1 << i)) != 0);
                    typeof(CHData).GetProperty(Limits[i] + "Value").SetValue(chs[c], GetFloat(r, k + 6 + i * 2));
                }
            }
            t.ChNum = chs[1].Enabled ? 2 : 1;
        }

        // CHFLAGS + STR(4)単位
        private static void SetCh(CHData ch, ushort[] r, int k)
        {
            // Bit 0x100 is the enabled flag, and the low byte is the number of decimal places.
            ch.Enabled = (r[k] & 0x100) != 0;
            ch.Decimal = (short)(r[k] & 0xFF);
            ch.Unit = GetStr(r, k + 1, 4);
        }

        internal static string SamplingText(int sec)
        {
            // Whole positive minutes are shown in minutes, everything else in seconds: 300 gives
            // "5min", 90 gives "90sec" and 0 gives "0sec".
            return sec % 60 == 0 && sec > 0 ? (sec / 60) + "min" : sec + "sec";
        }

        private static string Name(string[] names, int code)
        {
            return code < names.Length ? names[code] : code.ToString();
        }

        /// <summary>
        /// High word first: 0x1234 and 0x5678 give 0x12345678. A high word of 0x8000 or more gives
        /// a negative int.
        /// </summary>
        private static int GetInt(ushort[] r, int i) { return r[i] << 16 | r[i + 1]; }

        private static void PutInt(ushort[] r, int i, int value)
        {
            r[i] = (ushort)(value >> 16);
            r[i + 1] = (ushort)value;
        }

        /// <summary>
        /// Reuses the bit pattern of the two-word integer as an IEEE 754 single. GetBytes and
        /// ToSingle use the same byte order, so no value conversion takes place.
        /// </summary>
        private static float GetFloat(ushort[] r, int i) { return BitConverter.ToSingle(BitConverter.GetBytes(GetInt(r, i)), 0); }

        private static void PutFloat(ushort[] r, int i, float value) { PutInt(r, i, BitConverter.ToInt32(BitConverter.GetBytes(value), 0)); }

        private static DateTime GetTime(ushort[] r, int i)
        {
            try
            {
                // A year of 0 means no time and gives the default DateTime. Impossible fields such
                // as month 13 throw ArgumentOutOfRangeException, which is caught here as
                // ArgumentException and also gives the default.
                return r[i] == 0 ? new DateTime() : new DateTime(r[i], r[i + 1], r[i + 2], r[i + 3], r[i + 4], r[i + 5]);
            }
            catch (ArgumentException)
            {
                return new DateTime();
            }
        }

        private static void PutTime(ushort[] r, int i, DateTime t)
        {
            // Writes the six fields without checking them, and a year of 1 through 9999 fits in
            // one register.
            ushort[] v = { (ushort)t.Year, (ushort)t.Month, (ushort)t.Day, (ushort)t.Hour, (ushort)t.Minute, (ushort)t.Second };
            Array.Copy(v, 0, r, i, 6);
        }

        private static string GetStr(ushort[] r, int i, int length)
        {
            StringBuilder sb = new StringBuilder();
            // Stops at the first zero register or after length registers, so a full slot has no
            // terminator and inner zeros cut the text short.
            for (int k = i; k < i + length && r[k] != 0; k++)
            {
                sb.Append((char)r[k]);
            }
            return sb.ToString();
        }

        private static void PutStr(ushort[] r, int i, int length, string text)
        {
            // Copies at most length UTF-16 code units and writes nothing for null. Registers past
            // the text keep whatever the array held, which is zero in the freshly allocated arrays
            // used here.
            for (int k = 0; k < length && text != null && k < text.Length; k++)
            {
                r[i + k] = text[k];
            }
        }

        #endregion
    }
}
