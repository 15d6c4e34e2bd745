/*
 * Appends timestamped text records to two files, and restarts a file once it grows past 10 MB.
 * LogWrite writes titled records to LogFile.txt in the folder given by PCData.DEFAULT_SETTINGPATH
 * and creates that folder when needed. ErrorWrite writes colon-separated readings to ErrorFile.txt
 * in the working directory. Both methods swallow every exception, so a failed write is never
 * reported to the caller.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// ログファイルを出力する
    /// </summary>
    internal class clsLogFile
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public clsLogFile() {

        }

        /// <summary>
        /// 現在年月日時分秒と指定の文字列を記録する
        /// 指定のファイルが10MBを超えていれば再作成
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="Content">書き込む文字列</param>
        /// <returns>なし</returns>
        public void LogWrite(string title, string Content) {
            try {
                PCData lDefaultSet = new PCData();
                string strPath1 = lDefaultSet.DEFAULT_SETTINGPATH + "/LogFile.txt";
                bool iAppend = true;
                if (!System.IO.Directory.Exists(lDefaultSet.DEFAULT_SETTINGPATH)) {
                    System.IO.Directory.CreateDirectory(lDefaultSet.DEFAULT_SETTINGPATH);
                }
                if (System.IO.File.Exists(strPath1)) {
                    System.IO.FileInfo s = new System.IO.FileInfo(strPath1);
                    //10MBを超えたら上書き
                    if (s.Length <= 10 * 1024 * 1024) {
                        iAppend = true;
                    } else {
                        iAppend = false;
                    }
                }
                // With append false the existing file is truncated, so older records are lost at
                // the size limit.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(strPath1, iAppend, System.Text.Encoding.GetEncoding("shift_jis"));
                sw.Write(DateTime.Now.ToString() + ":[" + title + "]\r\n" + Content + "\r\n");
                sw.Close();
            } catch {

            }
        }



        /// <summary>
        /// エラーが起こったときに記録する
        /// エラーメッセージの現在年月日時分秒を記録する
        /// </summary>
        /// <param name="transmittername">発信器名</param>
        /// <param name="ch">チャンネル</param>
        /// <param name="value">値</param>
        /// <param name="unit">単位</param>
        /// <param name="content">内容</param>
        /// <returns>なし</returns>
        public void ErrorWrite(string transmittername, string ch, string value, string unit, string content) {
            try {
                // Resolved against the current working directory, not the settings folder, and no
                // directory is created for it.
                string strRoute = @"./ErrorFile.txt";
                string strPath1 = @"./ErrorFile.txt";
                bool iAppend = true;
                if (System.IO.File.Exists(strRoute)) {
                    System.IO.FileInfo s = new System.IO.FileInfo(strPath1);
                    //10MBを超えたら上書き
                    if (s.Length <= 10 * 1024 * 1024) {
                        iAppend = true;
                    } else {
                        iAppend = false;
                    }
                }
                System.IO.StreamWriter sw1 = new System.IO.StreamWriter(strPath1, iAppend, System.Text.Encoding.GetEncoding("shift_jis"));
                // One line per record, with fields joined by ':' and ended by "\n" alone, whereas
                // LogWrite ends records with "\r\n".
                sw1.Write(DateTime.Now.ToString() + ":" + transmittername + ":" + ch + ":" + value + ":" + unit + ":" + content + "\n");
                sw1.Close();
            } catch {

            }
        }

    }
}
