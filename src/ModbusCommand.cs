/*
 * Builds Modbus RTU request frames for reading holding registers (FC3) and writing several
 * registers (FC16), checks replies against the request, and unpacks register values from an FC3
 * reply. ReadFrame and WriteFrame fill every field except the last two bytes, and AddCrc computes
 * Crc16 over the rest and stores it low byte first. CheckAnswer runs the same Crc16 over the
 * reply. Registers trusts the byte count in the reply, so it belongs after a successful
 * CheckAnswer.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// class名：Modbus RTU コマンド作成・応答チェック
    /// </summary>
    /// <remarks>
    /// ComMD が受信器へ送る要求フレーム(保持レジスタ読込 FC3・複数書込 FC16)を作り、
    /// 受信した応答をCRC-16で確認する。スレーブアドレスは1固定。
    /// </remarks>
    internal class ModbusCommand
    {
        /// <summary>
        /// スレーブアドレス
        /// </summary>
        public const byte SlaveAddress = 1;
        /// <summary>
        /// 機能コード：保持レジスタ読込(FuncCode.AnalogueRead)・複数保持レジスタ書込(FuncCode.MultiAnalogueWrite)
        /// </summary>
        private const byte ReadHolding = 3;
        /// <summary>
        /// Both codes are compared with request[1] in CheckAnswer to pick the expected reply
        /// length.
        /// </summary>
        private const byte WriteMultiple = 16;

        /// <summary>
        /// 保持レジスタ読込(FC3)の要求フレーム
        /// </summary>
        public byte[] ReadFrame(int address, int count)
        {
            // The two trailing zeros reserve room for the CRC. For example, address 0x0102 and
            // count 2 give 01 03 01 02 00 02 and then the CRC. Only the low 16 bits of address and
            // count are sent, high byte first.
            return AddCrc(new byte[] { SlaveAddress, ReadHolding, (byte)(address >> 8), (byte)address, (byte)(count >> 8), (byte)count, 0, 0 });
        }

        /// <summary>
        /// 複数保持レジスタ書込(FC16)の要求フレーム
        /// </summary>
        public byte[] WriteFrame(int address, ushort[] regs)
        {
            // The 9 fixed bytes are address, function, start (2), quantity (2), byte count (1) and
            // CRC (2), so two registers give 13 bytes.
            byte[] frame = new byte[9 + regs.Length * 2];
            frame[0] = SlaveAddress;
            frame[1] = WriteMultiple;
            frame[2] = (byte)(address >> 8);
            frame[3] = (byte)address;
            frame[4] = (byte)(regs.Length >> 8);
            frame[5] = (byte)regs.Length;
            // The byte count is a single byte holding regs.Length * 2 modulo 256.
            frame[6] = (byte)(regs.Length * 2);
            for (int i = 0; i < regs.Length; i++)
            {
                // Each register value goes high byte first, while the CRC added later goes low
                // byte first.
                frame[7 + i * 2] = (byte)(regs[i] >> 8);
                frame[8 + i * 2] = (byte)regs[i];
            }
            return AddCrc(frame);
        }

        /// <summary>
        /// 応答チェック：アドレス・機能コード・長さ・CRC-16が要求に合っていればtrue
        /// </summary>
        public bool CheckAnswer(byte[] request, byte[] answer, int length)
        {
            if (answer == null || length < 5 || answer[0] != SlaveAddress || answer[1] != request[1])
            {
                return false;                                   // 異常応答(機能コード+0x80)もここで失敗
            }
            // An FC3 reply is address, function, byte count, data and CRC, so its length is the
            // byte count plus 5 (four registers: 8 + 5 = 13). An FC16 reply echoes address, start
            // and quantity and is always 8 bytes.
            int expect = (request[1] == ReadHolding) ? answer[2] + 5 : 8;
            // The stored CRC is rebuilt as low | high << 8 before comparing. Bytes beyond expect
            // are ignored.
            return length >= expect && Crc16(answer, expect - 2) == (answer[expect - 2] | (answer[expect - 1] << 8));
        }

        /// <summary>
        /// FC3応答のデータ部をレジスタ値にする
        /// </summary>
        public ushort[] Registers(byte[] answer)
        {
            // answer[2] is the data byte count, two bytes per register, so 8 gives 4 registers.
            ushort[] regs = new ushort[answer[2] / 2];
            for (int i = 0; i < regs.Length; i++)
            {
                regs[i] = (ushort)((answer[3 + i * 2] << 8) | answer[4 + i * 2]);
            }
            return regs;
        }

        /// <summary>
        /// CRC-16(Modbus, 多項式0xA001, 初期値0xFFFF)
        /// </summary>
        public static int Crc16(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                {
                    // This is the reflected form: shift right, and XOR 0xA001 whenever the bit
                    // shifted out was 1.
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// 末尾2バイトにCRC(下位・上位の順)を入れる
        /// </summary>
        private static byte[] AddCrc(byte[] frame)
        {
            // The CRC covers everything except the two placeholder bytes it is written into.
            int crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }
    }
}
