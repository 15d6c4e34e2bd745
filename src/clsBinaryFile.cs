/*
 * Reads and writes whole binary files or byte ranges through FileStream objects, using the path
 * held in FilePath. BinaryAllRead opens the file read-only and passes the stream to BinaryRead for
 * the full length. BinaryAllWrite creates the folder and the file, then passes a write stream to
 * BinaryWrite, which writes at an offset and disposes the stream it was given. FilePath must be
 * set before either whole-file method is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace AnalysisMD
{
    class clsBinaryFile
    {

        #region ・プロパティ
        /// <summary>
        /// ファイルパス
        /// </summary>
        string m_filepath;
        public string FilePath
        {
            get
            {
                return m_filepath;
            }
            set
            {
                m_filepath = value;
            }
        }
        #endregion
        #region ・メソッド

        #region   -- Binaryファイルの読み込み

        /// <summary>
        /// Binaryファイルの読み込み
        /// </summary>
        /// <returns></returns>
        public byte[] BinaryAllRead()
        {
            System.IO.FileStream filestream = null;
            // A missing file gives null, while the range reader gives an empty array for bad
            // input, so callers of this method must check for null.
            if (File.Exists(m_filepath) == false) return null;
            filestream = new System.IO.FileStream(m_filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] data = BinaryRead(filestream, 0, (int)filestream.Length);
            filestream.Close();
            return data;
        }
        #endregion
        #region   -- Binaryファイルの読み込み

        /// <summary>
        /// Binaryファイルの読み込み
        /// </summary>
        /// <param name="binFileStream">バイナリのファイルストリーム</param>
        /// <param name="address">先頭位置</param>
        /// <param name="length">読み込む長さ</param>
        /// <returns></returns>
        public byte[] BinaryRead(System.IO.FileStream binFileStream, long address, int length)
        {
            List<byte> bytelist = new List<byte>();
            // A null stream or a negative address returns an empty array instead of throwing.
            if (binFileStream != null && address > -1)
            {
                //アドレスがファイルサイズを超える場合
                if (binFileStream.Length - 1 < address)
                {
                    return bytelist.ToArray();
                }

                int totallength = length;
                // Clips the read to the end of the file: for a 100-byte file, address 90 and
                // length 20 give totallength 10.
                if (address + totallength > binFileStream.Length)
                {
                    totallength = (int)(binFileStream.Length - address);
                }

                // The reader is not disposed here, because disposing a BinaryReader also closes
                // the underlying stream, which the caller still owns.
                System.IO.BinaryReader reader = new System.IO.BinaryReader(binFileStream);
                binFileStream.Seek(address, System.IO.SeekOrigin.Begin);
                bytelist.AddRange(reader.ReadBytes(totallength));

                return bytelist.ToArray();
            }
            return bytelist.ToArray();


        }
        #endregion


        #region   -- Binaryファイルの書き込み

        /// <summary>
        /// Binaryファイルの書き込み
        /// </summary>
        /// <param name="data">書き込むデータ</param>
        public void BinaryAllWrite(byte[] data)
        {
            System.IO.FileStream filestream = null;

            string dirpath = Path.GetDirectoryName(m_filepath);
            // A bare file name gives an empty directory, so nothing is created and the file goes
            // to the current directory.
            if (string.IsNullOrEmpty(dirpath) == false && Directory.Exists(dirpath) == false) Directory.CreateDirectory(dirpath);
            
            // FileMode.Create truncates an existing file before the new bytes are written.
            filestream = new System.IO.FileStream(m_filepath, FileMode.Create, FileAccess.Write);
            BinaryWrite(filestream, 0, ref data);
        }


        #endregion
        #region   -- Binaryファイルの書き込み

        /// <summary>
        /// Binaryファイルの書き込み
        /// </summary>
        /// <param name="binFileStream">バイナリのファイルストリーム</param>
        /// <param name="address">先頭位置</param>
        /// <param name="data">書き込むデータ</param>
        public void BinaryWrite(System.IO.FileStream binFileStream, long address, ref byte[] data)
        {

            if (binFileStream != null && address > -1)
            {
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(binFileStream);
                binFileStream.Seek(address, System.IO.SeekOrigin.Begin);
                // Writing a byte array through BinaryWriter puts out the raw bytes with no length
                // prefix.
                writer.Write(data);
                // Disposing flushes the data and closes the file, so the caller's stream can't be
                // used after this call; when the guard above fails, the stream is left open.
                binFileStream.Dispose();
            }


        }
        #endregion


        #endregion

    }
}
