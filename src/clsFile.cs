/*
 * Writes, appends and reads a text file at FilePath in Shift_JIS. Each operation is tried up to
 * five times, with a one-second pause after a failure, so a file briefly locked elsewhere can
 * still be handled. The methods share only the path and differ in how failure shows: FileWrite
 * returns false, FileAddWrite gives up silently, and FileLineRead returns whatever lines it has.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace AnalysisMD
{
    class clsFile
    {


        #region ・プロパティ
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
        /// <summary>
        /// テキストファイルを作成
        /// 文字化け防止のため処理時（(SHIFT-JIS)使用時指定
        /// </summary>
        /// <param name="strdata"></param>
        public bool FileWrite(string strdata)
        {
            // A successful write reaches the break below; a failure sleeps and tries again.
            for (int i = 0, loopTo = 5; i < loopTo; i++)
            {
                try
                {
                    StreamWriter file = new StreamWriter(m_filepath, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    file.Write(strdata);
                    file.Close();
                }
                catch
                {
                    // The fifth failure (i == 4) returns false at once without waiting.
                    if (i == 4)
                    {
                        return false;
                    }

                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                break;
            }
            return true;
        }

        /// <summary>
        /// テキストファイルを追加書き込み
        /// </summary>
        /// <param name="strdata"></param>
        public void FileAddWrite(string strdata)
        {
            for (int i = 0, loopTo = 5; i < loopTo; i++)
            {

                try
                {
                    // true opens the file in append mode and creates it if it is missing.
                    StreamWriter file = new StreamWriter(m_filepath, true, System.Text.Encoding.GetEncoding("shift_jis"));
                    file.Write(strdata);
                    file.Close();
                }
                catch
                {
                    // After five failures the loop just ends and no error reaches the caller.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// テキストファイルを行単位で読み込む
        /// 文字化け防止のため処理時（(SHIFT-JIS)使用時指定
        /// </summary>
        public string[] FileLineRead()
        {
            List<string> bufList = new List<string>();
            for (int i = 0, loopTo = 5; i < loopTo; i++)
            {
                try
                {
                    StreamReader file = new StreamReader(m_filepath,  System.Text.Encoding.GetEncoding("shift_jis"));

                    // Peek returns -1 at the end of the stream, so every line is read, including a
                    // last one without a newline.
                    while (file.Peek() > -1)
                    {
                        bufList.Add(file.ReadLine());
                    }

                    file.Close();
                }
                    
                
                   

                catch
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                break;
            }

            // If every attempt fails the result is an empty array, the same as for an empty file.
            return bufList.ToArray();
        }
        #endregion

    }
}
