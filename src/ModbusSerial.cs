/*
 * Receives Modbus responses over a serial port and tracks how far a frame has arrived. SerialOpen
 * opens the port at 8 data bits, one stop bit and no parity, and SendData writes a request. The
 * receive handler stores each byte while a state machine keyed by the State constants checks the
 * slave address, sorts the function code and judges completion by length. ComDataInit must run
 * first to allocate the buffer and reset the state. The handler, which SerialPort raises on a
 * secondary thread, ReadPending and callers reading ReceiveState, RcvData and RcvCount all share
 * that buffer, count and state.
 */
using System;
using System.IO;

namespace AnalysisMD
{
    /// <summary>
    /// クラス名:ステータスコード定数
    /// </summary>
    internal class State
    {
        /// <summary>
        /// 機能名:アドレスチェック ステートコード
        /// </summary>
        public const int AddressCheck = 1;
        /// <summary>
        /// 機能名:機能コードチェック ステートコード
        /// </summary>
        public const int FuncCheck = 2;
        /// <summary>
        /// 機能名:読み込み受信データ解析 ステートコード
        /// </summary>
        public const int ReadReceive = 3;
        /// <summary>
        /// 機能名:書き込み受信データ解析 ステートコード
        /// </summary>
        public const int WriteReceive = 4;
        /// <summary>
        /// 機能名:ＥＥＰＲＯＭ読み込み受信データ解析 ステートコード
        /// </summary>
        public const int EEPROMAccsess_R = 5;
        /// <summary>
        /// 機能名:ループバック受信データ解析 ステートコード
        /// </summary>
        public const int LoopBackReceive = 6;
        /// <summary>
        /// 機能名:異常受信データ解析 ステートコード
        /// </summary>
        public const int ErrorReceive = 7;
        /// <summary>
        /// 機能名：読み込み受信データ解析 ステートコード
        /// </summary>
        public const int ReadAnalysis = 8;
        /// <summary>
        /// 機能名：書き込み受信データ解析 ステートコード
        /// </summary>
        public const int WriteAnalysis = 9;
        /// <summary>
        /// 機能名：ループバック受信データ解析 ステートコード
        /// </summary>
        public const int LoopBackAnalysis = 10;
        /// <summary>
        /// 機能名：異常受信データ解析 ステートコード
        /// </summary>
        public const int ErrorAnalysis = 11;
    }

    /// <summary>
    /// class名：シリアルポート処理
    /// </summary>
    internal class ModbusSerial : System.IO.Ports.SerialPort
    {
        /// <summary>
        /// 受信長定義定数
        /// </summary>
        /// <remarks>
        /// 定義異常受信データの受信長を定義する
        /// </remarks>
        private const int ReadReceiveLength = 5;     // 正常受信 読み込み長      [スレーブID]+[機能コード]+[データバイト長]+[CRC16]で受信。
        // データ部分は可変長のため、ここでは異常受信時の最小長を定義する
        private const int WriteReceiveLength = 8;    // 正常受信 書き込み長      [スレーブID]+[機能コード]+[アドレスH]+[アドレスL]+[データH]+[データL]+[CRC16]の計8バイト。
        /// <summary>
        /// Applies when the third byte of an EEPROM response is 1; otherwise that response is sized
        /// like a read response.
        /// </summary>
        private const int WriteEEPROMLength = 10;    // 正常受信 EEPROM読出し長  [スレーブID]+[機能コード]+[サブファンク]+[データHH]+[データH]+[データL]+[データLL]+[CRC16]
        private const int FloatingReadReceiveLength = 6;     // 正常受信 読み込み長      [スレーブID]+[機能コード]+[データバイト長]+[CRC16]で受信。
        private const int FloatingWriteReceiveLength = 9;    // 正常受信 書き込み長
        /// <summary>
        /// Any response with an error function code is complete after this many bytes.
        /// </summary>
        private const int ErrorReceiveLength = 5;    // 正常受信 異常応答長      [スレーブID]+[機能コード]+[例外コード]+[CRC16]の計5バイト。
        private ModbusCommand m_modbusCommand;

        /// <summary>
        /// コマンドで受信したデータ
        /// </summary>
        private byte[] m_rcvData;
        /// <summary>
        /// ファンククションコードの「書き込み」で受信するバイト数
        /// </summary>
        private int m_WriteRcvLength;        // ファンククションコード：書き込みレスポンスバイト数

        /// <summary>
        /// Records failures of SerialOpen and SerialClose other than access denial.
        /// </summary>
        private clsLogFile m_log;

        /// <summary>
        /// 受信ステータス
        /// </summary>
        private short m_receiveState;                // 受信ステータス

        /// <summary>
        /// 受信バイト数
        /// </summary>
        private int m_rcvCount;                      // 受信バイト数
        /// <summary>
        /// Set when SerialOpen succeeds, together with the saved stream. Dispose uses both to close
        /// that stream once the port is no longer open.
        /// </summary>
        private bool m_isuserOpen;
        private Stream m_SafeBaseStream;

        /// <summary>
        /// ファンククションコードの「書き込み」で受信するバイト数
        /// </summary>
        public int pWriteRcvLength
        {
            // Total byte count of an expected loopback response. It must be set before the reply
            // arrives: the LoopBackReceive case compares against it, and a value of 0 would end
            // the frame at the first byte checked.
            get { return m_WriteRcvLength; }
            set { m_WriteRcvLength = value; }
        }

        /// <summary>
        /// The public setter lets a caller move the state. The handler compares it only with the
        /// State values, so only those constants are meaningful.
        /// </summary>
        public short ReceiveState
        {
            get
            {
                return m_receiveState;
            }

            set
            {
                m_receiveState = value;
            }
        }

        /// <summary>
        /// Index where the next byte will be stored. After a complete frame it equals the frame
        /// length, for example 8 for a write response.
        /// </summary>
        public int RcvCount
        {
            get
            {
                return m_rcvCount;
            }
        }

        /// <summary> 
        /// 初期化
        /// </summary>
        public ModbusSerial()
        {
            // シリアルポート割り込み設定
            this.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialModbus_DataReceived);
            this.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(serialModbus_ErrorReceived);

            // class初期化
            m_modbusCommand = new ModbusCommand();
            m_log = new clsLogFile();
        }

        /// <summary>
        /// 受信データ配列 返却
        /// </summary>
        /// <returns>
        /// 受信されたデータ(バイト型の配列データ)
        /// </returns>
        public byte[] RcvData()
        {
            return m_rcvData;
        }

        /// <summary>
        /// 受信データ初期化
        /// </summary>
        public void ComDataInit()
        {
            // Must run before each response. Without it m_rcvData is null, and the first byte the
            // handler stores throws, which the handler's catch swallows.
            m_receiveState = State.AddressCheck;                                  // 受信ステータスを初期化する
            m_rcvCount = 0;
            // A new array each time, so an array obtained earlier from RcvData keeps its contents.
            // The 2000 bytes also bound how far a frame can grow before the handler restarts
            // reception.
            m_rcvData = new byte[2000];
        }

        /// <summary>
        /// パソコンのポートのリスト取出し 返却
        /// </summary>
        /// <returns>
        /// パソコンに接続されているポートをString配列に格納して返す
        /// </returns>
        public string[] GetSerialPortPort()
        {
            // A static lookup; it does not depend on this instance or on whether the port is open.
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// シリアルポートclass 通信オープン処理 返却
        /// </summary>
        /// <param name="PortName">
        /// 通信ポート名
        /// </param>
        /// <param name="BaudRate">
        /// 転送レート
        /// </param>
        /// <returns>
        /// 成功:true 失敗:false
        /// </returns>
        public bool SerialOpen(string PortName, int BaudRate)
        {
            try
            {
                // If the port is already open nothing is changed and the method still returns
                // true.
                if (!IsOpen)
                {
                    this.PortName = PortName;            // ポートを指定する
                    this.BaudRate = BaudRate;            // ビットレートを指定する
                    DataBits = 8;                        // データビットは8
                    StopBits = System.IO.Ports.StopBits.One; // ストップビットは1
                    Parity = System.IO.Ports.Parity.None;    // パリティなし
                    try { DiscardNull = false; } catch (NotImplementedException) { } // ヌルバイトを受信するように変更(Monoは未実装で例外、既定値もfalse)
                    Open();
                    // Drops bytes already queued at open, so the first response starts from an
                    // empty input buffer.
                    DiscardInBuffer();                   // 受信キューのデータを破棄する
                    m_isuserOpen = true;
                    // Saved while the port is open, so Dispose can close the stream after the port
                    // reports closed.
                    m_SafeBaseStream = this.BaseStream;
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // Open throws this when the port is already in use; it returns false without
                // logging.
                return false;
            }
            catch (Exception ex)
            {
                m_log.LogWrite("SerialOpen", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// シリアルポートclass 通信クローズ処理 返却
        /// </summary>
        /// <returns>
        /// 成功:true 失敗:false
        /// </returns>
        public bool SerialClose()
        {
            try
            {
                // Closing a port that is not open is skipped and counts as success.
                if (IsOpen)
                {
                    Close();
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception ex)
            {
                m_log.LogWrite("SerialClose", ex.Message);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {

            try
            {
                // Applies only after a successful SerialOpen followed by a close. The saved stream
                // is closed only when disposing is true, and every exception here is ignored so
                // base.Dispose always runs.
                if (m_isuserOpen && !IsOpen)
                {
                    try
                    {
                        m_isuserOpen = false;
                        if (disposing)
                        {
                            m_SafeBaseStream.Close();
                        }
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// シリアルポートclass 通信コネクト中か問い合わせる処理 返却
        /// </summary>
        /// <returns>
        /// 成功:true 失敗:false
        /// </returns>
        public bool IsPortOpen()
        {
            return base.IsOpen;
        }

        /// <summary>
        /// シリアルポートclass 通信でデータ送信処理 返却
        /// </summary>
        /// <param name="data">
        /// 送信データ
        /// </param>
        /// <param name="len">
        /// 送信データ長
        /// </param>
        /// <returns>
        /// 成功:true 失敗:false
        /// </returns>
        public bool SendData(byte[] data, int len)
        {
            try
            {
                // A closed port returns false without writing. Bytes 0 to len-1 of data are sent,
                // so len must not exceed data.Length.
                if (this.IsPortOpen())
                {
                    Write(data, 0, len);
                }
                else
                {
                    return false;
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Send failures go to the console, not the log file, and return false.
                Console.WriteLine("\nSendData : " + ex.Message);
                return false;
            }
            catch (ObjectDisposedException ex2)
            {
                Console.WriteLine("\nSendData : " + ex2.Message);
                return false;
            }
            catch (Exception ex3)
            {
                Console.WriteLine("\nSendData : " + ex3.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// シリアルポートclass 通信でデータ受信 コールバックイベント
        /// </summary>
        /// <param name="sender">
        /// コールバックイベントclass
        /// </param>
        /// <param name="e">
        /// コールバックイベント割込みclass
        /// </param>
        private void serialModbus_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Any exception, including one from ReadByte or a null buffer, is swallowed. That ends
            // processing of this batch without changing the state further.
            try
            {
                // Only the bytes counted on entry are handled in this call; later arrivals wait
                // for the next event or ReadPending.
                int dReadCount = BytesToRead;                   // 受信バイト数
                for (int i = 0; i < dReadCount; i++)
                {
                    // 処理
                    byte b = Convert.ToByte(this.ReadByte());                 // 1Byte 受信読出し
                    // The byte is stored before the state is examined. In AddressCheck the count
                    // does not advance, so a rejected byte is overwritten by the next one at the
                    // same index.
                    m_rcvData[m_rcvCount] = b;                      // 取り出した受信データをrcvDataに入れて、値を保存する

                    switch (m_receiveState)
                    {
                        case State.AddressCheck:                        //[アドレスチェック]

                            // Only slave address 1 starts a frame; any other byte is skipped while
                            // waiting for it.
                            if (b == 1)
                            { // スレーブ番号確認
                                m_receiveState = State.FuncCheck;   //→ 次は、[機能コードチェック]
                            }
                            break;
                        case State.FuncCheck:                           //[機能コードチェック] スレーブ番号チェック後、機能コードを読み込む
                            // Modbus read codes 2, 3 and 4 and codes 70 to 73 share the read
                            // handling, where the third byte is the data byte count.
                            if (b == 2 || b == 3 || b == 4 ||           // 読み込み
                                b == 70 || b == 71 || b == 72 || b == 73)   // 浮動小数点読み込み
                            {
                                m_receiveState = State.ReadReceive;       //→ 次は、[読み込み受信応答]
                            }
                            else if (b == 5 || b == 6 || b == 16)       // 書き込み
                            {
                                m_receiveState = State.WriteReceive;      //→ 次は、[書き込み受信応答]
                            }
                            else if (b == 8)            // ループバック
                            {
                                m_receiveState = State.LoopBackReceive;   //→ 次は、[ループバック受信応答]
                            }
                            else if (b == 66)    // EEPROM読み出し
                            {
                                m_receiveState = State.EEPROMAccsess_R;   //→ 次は、[EEPROM読み出し] 
                            }
                            else if (b == 129 || b == 130 || b == 131 || b == 132 ||
                                     b == 199 || b == 200 || b == 201 ||
                                     b == 133 || b == 134 || b == 143 || b == 144 ||
                                     b == 198 || b == 136 || b == 194)            // 異常時のファンクション
                            {
                                // These are request function codes with the high bit set, for
                                // example 131 = 3 + 128 and 200 = 72 + 128. All of them complete
                                // after ErrorReceiveLength bytes.
                                m_receiveState = State.ErrorReceive;      //→ 次は、[異常受信応答]
                            }
                            // A function byte in none of these lists leaves the state at
                            // FuncCheck. The count still advances, so the next byte is tested as a
                            // function code at the next index.
                            break;
                        case State.ReadReceive:                           // [読み込み応答時の受信]
                            // The data byte count is at index 2, and the whole frame is that count
                            // plus ReadReceiveLength (address, function, count and two CRC bytes).
                            // Since m_rcvCount indexes the current byte, count + 1 bytes have
                            // arrived. Example: a count of 4 needs 9 bytes, reached when index 8
                            // is stored.
                            if (m_rcvCount > 2 && m_rcvData[2] + ReadReceiveLength <= m_rcvCount + 1)
                            {                                               // Modbusデータ受信終了確認
                                m_receiveState = State.ReadAnalysis;       //→ 次は、[読み込み受信応答] 解析
                            }
                            break;
                        case State.WriteReceive:                          // [書き込み応答時の受信]
                            // A fixed 8-byte response, complete when the byte at index 7 is
                            // stored.
                            if (WriteReceiveLength <= m_rcvCount + 1)
                            {                                               // Modbusデータ受信終了確認
                                m_receiveState = State.WriteAnalysis;      //→ 次は、[書き込み受信応答] 解析
                            }
                            break;
                        // ループバックが受信データがファンクションコードも含むので、文字化けできるため注意する
                        case State.EEPROMAccsess_R:                       // [EEPROM読み出し応答時の受信]＊コード: 66=0x42
                            if (m_rcvCount > 2)
                            {                                               // Modbusデータ受信終了確認
                                // A third byte of 1 means the fixed WriteEEPROMLength response.
                                // Any other value takes the byte at index 3 as a count added to
                                // ReadReceiveLength.
                                if (m_rcvData[2] == 1)
                                {
                                    if (WriteEEPROMLength <= m_rcvCount + 1)
                                    {
                                        m_receiveState = State.WriteAnalysis;    //→ 次は、[書き込み受信応答] 解析
                                    }
                                }
                                else if (m_rcvCount > 3 && m_rcvData[3] + ReadReceiveLength <= m_rcvCount + 1)
                                {                                           // 読み込み応答時の受信
                                    m_receiveState = State.ReadAnalysis;    //→ 次は、[読み込み受信応答] 解析
                                }
                            }
                            break;
                        case State.LoopBackReceive:                       // [ループバック応答]＊コード: 8=0x08
                            // The length comes from pWriteRcvLength because the echoed data has no
                            // length field; the frame completes at index pWriteRcvLength - 1.
                            if (m_WriteRcvLength <= m_rcvCount + 1)     // ループバックが受信データを調べるバイト数が返ってくるまで受信を続ける
                            {
                                m_receiveState = State.LoopBackAnalysis;   //→ 次は、[ループバック受信応答] 解析
                            }
                            break;
                        case State.ErrorReceive:                           // [異常受信応答時の受信]
                            // Completes when the byte at index 4 is stored.
                            if (ErrorReceiveLength <= m_rcvCount + 1)
                            {                                               // Modbusデータ受信終了確認
                                m_receiveState = State.ErrorAnalysis;      //→ 次は、[異常受信応答] 解析
                            }
                            break;
                    }
                    //receiveStateの値が何かの処理をしないと
                    // 次のループでreadReceive,writeReceive,EEPROMAccsess_R,loopBackReceive,errorReceiveの何かが走る
                    if (m_receiveState > State.AddressCheck)
                    {
                        // This test relies on AddressCheck being the lowest State value. Once an
                        // Analysis state is reached no case matches, but bytes keep being stored
                        // and counted until ComDataInit runs.
                        m_rcvCount++;                                // 受信バイト数を増やす
                    }

                    // Reaching the end of the 2000-byte buffer discards everything received and
                    // starts over at AddressCheck, so no write goes past the array.
                    if (m_rcvCount >= m_rcvData.Length)
                    {
                        ComDataInit();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 受信待ちのバイトを受信処理に渡す(MonoではDataReceivedが発生しないため、応答待ちから呼ぶ)
        /// </summary>
        public void ReadPending()
        {
            if (IsOpen && BytesToRead > 0)
            {
                // Runs the same handler on the caller's thread. The event args are null, and the
                // handler does not read them.
                serialModbus_DataReceived(this, null);
            }
        }

        #region イベントハンドラ(SerialPortクラス)

        /// <summary>
        /// シリアルポートclass 通信のエラーが発生したときに処理発生
        /// </summary>
        /// <param name="sender">
        /// コールバックイベントclass
        /// </param>
        /// <param name="e">
        /// エラーイベントClass
        /// </param>
        private void serialModbus_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {

        }

        #endregion
    }
}
