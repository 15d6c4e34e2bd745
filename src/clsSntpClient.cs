/*
 * Asks an SNTP server for the time over UDP and turns the reply into a local DateTime.
 * GetCurrentTime serializes an NTP_Packet into a 48-byte request and sends it to port 123 of the
 * server's first resolved address. It resends on a fresh socket after each 3-second wait and gives
 * up on the fifth. GetTimes then reads the whole-seconds part of the reply at bytes 40 to 43 and
 * shifts the result by nine hours.
 */
using System;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// SNTPサーバから時刻の取得を行う
/// </summary>
class clsSntpClient
{
    /// <summary>
    /// The field order and sizes give 48 bytes: four ints, three longs and two ints, with the
    /// transmit timestamp at bytes 40 to 47.
    /// </summary>
    private struct NTP_Packet
    {
        public int Control_Word;
        public int root_delay;
        public int root_dispersion;
        public int reference_identifier;

        public long reference_timestamp;
        public long originate_timestamp;
        public long receive_timestamp;

        public int transmit_timestamp_seconds;
        public int transmit_timestamp_fractions;
    };

    private string m_server;
    public string Server
    {
        get { return m_server; }
        set { m_server = value; }
    }
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="server">SNTPサーバ</param>
    public clsSntpClient(string server)
    {
        m_server = server;
    }

    #region 補助関数
    /// <summary>
    /// 構造体のintをbyte[]に変換する
    /// </summary>
    /// <param name="strct"></param>
    /// <returns></returns>
    private byte[] convertStruct2Bytes(NTP_Packet strct)
    {
        // BitConverter uses the machine's byte order, so on a little-endian machine each field's
        // low byte comes first.
        byte[] arrByte0 = BitConverter.GetBytes(strct.Control_Word);
        byte[] arrByte1 = BitConverter.GetBytes(strct.root_delay);
        byte[] arrByte2 = BitConverter.GetBytes(strct.root_dispersion);
        byte[] arrByte3 = BitConverter.GetBytes(strct.reference_identifier);
        byte[] arrByte4 = BitConverter.GetBytes(strct.reference_timestamp);
        byte[] arrByte5 = BitConverter.GetBytes(strct.originate_timestamp);
        byte[] arrByte6 = BitConverter.GetBytes(strct.receive_timestamp);
        byte[] arrByte7 = BitConverter.GetBytes(strct.transmit_timestamp_seconds);
        byte[] arrByte8 = BitConverter.GetBytes(strct.transmit_timestamp_fractions);
        byte[] buf = appendBytes(arrByte0, arrByte1);
        buf = appendBytes(buf, arrByte2);
        buf = appendBytes(buf, arrByte3);
        buf = appendBytes(buf, arrByte4);
        buf = appendBytes(buf, arrByte5);
        buf = appendBytes(buf, arrByte6);
        buf = appendBytes(buf, arrByte7);
        buf = appendBytes(buf, arrByte8);
        return buf;
    }
    /// <summary>
    /// byte[]の結合
    /// </summary>
    /// <param name="data"></param>
    /// <param name="add"></param>
    /// <returns></returns>
    private byte[] appendBytes(byte[] data, byte[] add)
    {
        // Each call copies into a new array; eight calls build the 48-byte request.
        byte[] tmp = new byte[data.Length + add.Length];
        int index = 0;
        for (int i = 0; i < data.Length; i++)
        {
            tmp[index++] = data[i];
        }
        for (int i = 0; i < add.Length; i++)
        {
            tmp[index++] = add[i];
        }
        return tmp;
    }
    #endregion

    #region 時刻を求める処理
    /// <summary>
    /// 時刻を求める
    /// </summary>
    /// <returns></returns>
    private bool GetTimes(ref DateTime dt, byte[] rcvBytes)
    {
        DateTime currentTime = DateTime.Now;
        // バイトの配列をデータに変換
        if (rcvBytes.Length > 41)
        {
            double intpart = 0, fractpart = 0;
            double days, hours, minutes, seconds;
            double chunkBegin = double.Parse(rcvBytes[40].ToString());
            double chunkTwo = double.Parse(rcvBytes[41].ToString());
            double chunkThree = double.Parse(rcvBytes[42].ToString());
            double chunkFour = double.Parse(rcvBytes[43].ToString());
            // Assembles the four bytes big-endian into seconds since 1900, e.g. bytes E0 00 00 00
            // give 3758096384; the next step subtracts 2208988800, the gap from 1900 to 1970.
            intpart = chunkBegin * Math.Pow(2, 24) + chunkTwo * Math.Pow(2, 16) + chunkThree * Math.Pow(2, 8) + chunkFour;
            //seconds
            intpart = intpart - 2208988800;
            //days
            days = intpart / (60 * 60 * 24);
            // E.g. 90061 seconds past 1970 gives days 1.04 and remainder 3661, then hours 1 and
            // remainder 61, then minutes 1 and seconds 1.
            fractpart = intpart % (60 * 60 * 24);
            //hours
            hours = fractpart / (60 * 60);
            fractpart = fractpart % (60 * 60);
            //minutes
            minutes = fractpart / 60;
            fractpart = fractpart % 60;
            //seconds
            seconds = fractpart;
            // Only the date part of the fractional day count survives the format, and the string
            // is parsed back with the current culture, so the example yields 1970/01/02 01:01:01
            // before the nine-hour shift.
            currentTime = DateTime.Parse(string.Format("{0:yyyy/MM/dd} {1:00}:{2:00}:{3:00}",
                new DateTime(1970, 1, 1).AddDays(days), (int)hours, (int)minutes, (int)seconds));
            //add hours time zone GTM
            dt = currentTime = currentTime.AddHours(9);
            string timestr = currentTime.ToString("yyyy/MM/dd HH:mm:ss");
            // Console.Write adds no newline.
            Console.Write("時刻: " + timestr);
            return true;
        }
        else return false;
    }

    /// <summary>
    /// SNTPを使ってサーバの時刻を返す
    /// </summary>
    /// <returns></returns>
    public bool GetCurrentTime(ref DateTime dt)
    {
        // Declared without new, so every field must be assigned before the struct can be passed.
        NTP_Packet packet;
        packet.Control_Word = 0x0B;
        packet.root_delay = 0;
        packet.root_dispersion = 0;
        packet.reference_identifier = 0;
        packet.reference_timestamp = 0;
        packet.originate_timestamp = 0;
        packet.receive_timestamp = 0;
        packet.transmit_timestamp_seconds = 0;
        packet.transmit_timestamp_fractions = 0;

        byte[] message = convertStruct2Bytes(packet);
        try
        {
            // Only the first resolved address is tried; a DNS failure lands in the catch and
            // returns false.
            IPEndPoint ipEndPoint = new IPEndPoint(Dns.GetHostEntry(m_server).AddressList[0], 123);
            UdpClient clientUdp = new UdpClient();
            // コネクション開始
            clientUdp.Connect(ipEndPoint);
            // 送信
            clientUdp.Send(message, message.Length);
            // 受信
            DateTime timeoutData = DateTime.Now;
            int count = 0;
            // Poll waits 1 microsecond per call, so this loop spins until data arrives.
            while (clientUdp.Client.Poll(1, SelectMode.SelectRead) == false)
            {
                if ((DateTime.Now - timeoutData) > TimeSpan.FromSeconds(3))
                {
                    // Each 3-second silence closes the socket and resends on a new one; the fifth
                    // silence returns false, about 15 seconds in.
                    count++;
                    if (count >= 5)
                    {
                        return false;
                    }
                    timeoutData = DateTime.Now;
                    clientUdp.Close();
                    clientUdp = new UdpClient();
                    clientUdp.Connect(ipEndPoint);
                    clientUdp.Send(message, message.Length);
                }
            }
            // Data is already pending here, so the 3000 ms timeout only guards the read itself.
            clientUdp.Client.ReceiveTimeout = 3000;
            IPEndPoint remoteIPEndPoint = null;
            byte[] receiveBytes = clientUdp.Receive(ref remoteIPEndPoint);
            // コネクション終了
            clientUdp.Close();
            // The result of GetTimes is not checked: a reply of 41 bytes or fewer still returns
            // true, with dt unchanged.
            GetTimes(ref dt, receiveBytes);
            return true;
        }
        catch (Exception ex)
        {
            // Any socket, DNS or timeout exception is written to the console and reported as
            // false.
            Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            return false;
        }
    }
    #endregion
}
