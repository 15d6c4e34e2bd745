/*
 * Reads and writes INI-style key/value files by path, either through the Win32 profile functions
 * or, when the platform reports Unix, through a line-based parser over the same format. Read,
 * Write and GetKeys check m_isManaged first and route to the Managed methods. Those methods load
 * every line, locate the section header with FindSection and the key with FindKey, and for writes
 * rewrite the whole file. Every operation takes the file path as an argument; INIFileName and
 * INIFilePath only build the error message shown when an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// .iniファイルの読み書きを行うクラス
/// </summary>
public class clsIni
{

    /// <summary>.iniファイル名</summary>
    private string m_strINIFileName;

    /// <summary>.iniパス</summary>
    private string m_strINIFilePath;

    // .iniファイルからデータを読込むAPIのインポート
    [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
    public static extern uint GetPrivateProfileStringByByteArray(string lpAppName,
                                                                 string lpKeyName,
                                                                 string lpDefault,
                                                                 byte[] lpReturnedString,
                                                                 uint nSize,
                                                                 string lpFileName);
    // .iniファイルからデータを読込むAPIのインポート
    [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Auto)]
    public static extern int GetPrivateProfileString(string lpAppName,
                                                     string lpKeyName,
                                                     string lpDefault,
                                                     System.Text.StringBuilder lpReturnedString,
                                                     int nSize,
                                                     string lpFileName);

    // .iniファイルにデータを書込むAPIのインポート
    [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
    public static extern int WritePrivateProfileString(string lpAppName,
                                                       string lpKeyName,
                                                       string lpString,
                                                       string lpFileName);

    // .iniファイルから数値を読込むAPIのインポート
    [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt", CharSet = CharSet.Auto)]
    public static extern int GetPrivateProfile(string lpAppName,
                                                string lpKeyName,
                                                int nDefault,
                                                string lpFileName);
    /// <summary>INIファイル名</summary>
    public string INIFileName
    {
        get { return m_strINIFileName; }
        set { m_strINIFileName = value; }
    }

    /// <summary>INIファイルパス</summary>
    public string INIFilePath
    {
        get { return m_strINIFilePath; }
        set { m_strINIFilePath = value; }
    }

    /// <summary>
    /// iniファイルの読込
    /// </summary>
    /// <param name="strSectionName">セクション名</param>
    /// <param name="strKeyName">キー名</param>
    /// <remarks>指定した「セクション」の「キー」を読込む。</remarks>
    public string Read(string strSectionName, string strKeyName, string iniPath)
    {
        // Returns the value, "" when the section or key is missing on either path, or null after
        // an exception, which also shows a warning box.
        string strValue = null;

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        try
        {
            // The API cuts values that do not fit the 256-character buffer rather than reporting
            // them.
            sb.Capacity = 256;
            if (m_isManaged) return ManagedRead(strSectionName, strKeyName, iniPath);
            GetPrivateProfileString(strSectionName, strKeyName, "", sb, sb.Capacity, iniPath);
            strValue = sb.ToString();
        }
        catch (Exception e)
        {
            strValue = null;
            MessageBox.Show(m_strINIFilePath + m_strINIFileName + "の読込みに失敗しました：" + e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        return strValue;
    }

    /// <summary>
    /// iniファイルの書込み
    /// </summary>
    /// <param name="strSectionName">セクション名</param>
    /// <param name="strKeyName">キー名</param>
    /// <param name="strValue">値</param>
    /// <remarks>指定した「セクション」と「キー」に値を書込む。</remarks>
    public bool Write(string strSectionName, string strKeyName, string strValue, string iniPath)
    {
        // Returns true unless an exception is raised; a null key deletes a section and a null
        // value deletes a key, on the API path and in ManagedWrite alike.
        bool flag = false;
        try
        {
            if (m_isManaged) ManagedWrite(strSectionName, strKeyName, strValue, iniPath);
            else WritePrivateProfileString(strSectionName, strKeyName, strValue, iniPath);
            flag = true;
        }
        catch (Exception e)
        {
            flag = false;
            MessageBox.Show(m_strINIFilePath + m_strINIFileName + "の書込みに失敗しました：" + e.Message,"エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        return flag;
    }

    ///<summary>
    ///  指定したセクション中のキーリストを返す
    ///</summary>
    public string[] GetKeys(string section, string iniPath)
    {
        // Both paths return null when the section has no keys.
        if (m_isManaged) return ManagedKeys(section, iniPath);
        //バッファ
        byte[] buf = new byte[1024];
        //バッファに取得
        uint ret = GetPrivateProfileStringByByteArray(section, null, "",
            buf, (uint)buf.Length, iniPath);
        // With a null key name the API fills the buffer with key names separated by nulls plus a
        // final extra null, and ret stops before that last null. Dropping one more byte removes
        // the last terminator, so "a\0b\0\0" gives ret 4, then "a\0b", then {"a", "b"}.
        if (ret > 0)
        {
            //バッファを文字列に変換し、Splitする
            return (System.Text.Encoding.Default.GetString(buf, 0, (int)(ret - 1))).Split('\0');
        }

        //失敗したときはnullを返す
        return null;
    }

    /// <summary>
    /// KERNEL32 のプロファイル関数が無い環境(Mono/Linux)では、同じファイルをこのクラスで読み書きする。
    /// セクション名とキー名は大文字小文字を区別せず、名前と値は前後の空白を除く(APIと同じ)。
    /// </summary>
    private static readonly bool m_isManaged = Environment.OSVersion.Platform == PlatformID.Unix;

    /// <summary>
    /// ファイルの全行を返す(ファイルが無ければ空)
    /// </summary>
    private static List<string> ReadLines(string iniPath)
    {
        // A missing file reads as empty, so reads find nothing and a write creates the file.
        if (File.Exists(iniPath))
        {
            return new List<string>(File.ReadAllLines(iniPath));
        }
        return new List<string>();
    }

    /// <summary>
    /// 行のキー名を返す(「=」が無い行は null)
    /// </summary>
    private static string KeyName(string line)
    {
        // The key is the text before the first '='; for example, "a = b=c" gives key "a", and
        // ManagedRead returns "b=c".
        int index = line.IndexOf('=');
        if (index < 0)
        {
            return null;
        }
        return line.Substring(0, index).Trim();
    }

    /// <summary>
    /// セクションの見出し行を返す(無ければ -1)。end にはセクションの最終行の次の行を返す
    /// </summary>
    private static int FindSection(List<string> lines, string strSectionName, out int end)
    {
        // Headers are lines whose trimmed text is wrapped in brackets, and names compare trimmed
        // and case-insensitively. Only the first matching section counts, and end stops at the
        // next header or the list end; ["[A]","x=1","[B]","y=2"] with "b" gives start 2, end 4.
        int start = -1;
        end = lines.Count;
        for (int i = 0; i < lines.Count; i++)
        {
            string text = lines[i].Trim();
            if (!text.StartsWith("[") || !text.EndsWith("]"))
            {
                continue;
            }
            if (start >= 0)
            {
                end = i;
                break;
            }
            if (string.Equals(text.Substring(1, text.Length - 2).Trim(), strSectionName.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                start = i;
            }
        }
        return start;
    }

    /// <summary>
    /// セクション中のキーの行を返す(無ければ -1)
    /// </summary>
    private static int FindKey(List<string> lines, int start, int end, string strKeyName)
    {
        // A start of -1 ends the loop at once, so a missing section yields -1; if a key appears
        // more than once, the first match wins.
        for (int i = start + 1; start >= 0 && i < end; i++)
        {
            if (string.Equals(KeyName(lines[i]), strKeyName.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// iniファイルの読込(KERNEL32 が無い環境)
    /// </summary>
    private static string ManagedRead(string strSectionName, string strKeyName, string iniPath)
    {
        List<string> lines = ReadLines(iniPath);
        int end;
        int index = FindKey(lines, FindSection(lines, strSectionName, out end), end, strKeyName);
        if (index < 0)
        {
            return "";
        }
        // The value is everything after the first '=', trimmed.
        return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
    }

    /// <summary>
    /// 指定したセクション中のキーリストを返す(KERNEL32 が無い環境)
    /// </summary>
    private static string[] ManagedKeys(string section, string iniPath)
    {
        List<string> lines = ReadLines(iniPath);
        List<string> keys = new List<string>();
        int end;
        // A missing section gives i = 0, which the i > 0 test stops; duplicate keys are listed
        // each time they appear.
        for (int i = FindSection(lines, section, out end) + 1; i > 0 && i < end; i++)
        {
            if (KeyName(lines[i]) != null)
            {
                keys.Add(KeyName(lines[i]));
            }
        }
        //無いときはnullを返す
        if (keys.Count == 0)
        {
            // A section holding no key lines also returns null, matching the API path.
            return null;
        }
        return keys.ToArray();
    }

    /// <summary>
    /// iniファイルの書込み(KERNEL32 が無い環境)。キー名が null ならセクションを、値が null ならキーを削除する
    /// </summary>
    private static void ManagedWrite(string strSectionName, string strKeyName, string strValue, string iniPath)
    {
        List<string> lines = ReadLines(iniPath);
        int end;
        int start = FindSection(lines, strSectionName, out end);
        // A null key removes the section header and every line up to the next header, blank lines
        // included.
        if (strKeyName == null)
        {
            if (start >= 0)
            {
                lines.RemoveRange(start, end - start);
            }
        }
        else
        {
            int index = FindKey(lines, start, end, strKeyName);
            // An existing key is removed for a null value, or otherwise rewritten using the key
            // spelling passed in. A new key goes at end, just before the next header, and a
            // missing section is appended with its key at the file end; a null value with no
            // existing key changes nothing.
            if (index >= 0 && strValue == null)
            {
                lines.RemoveAt(index);
            }
            else if (index >= 0)
            {
                lines[index] = strKeyName.Trim() + "=" + strValue.Trim();
            }
            else if (strValue != null && start >= 0)
            {
                lines.Insert(end, strKeyName.Trim() + "=" + strValue.Trim());
            }
            else if (strValue != null)
            {
                lines.Add("[" + strSectionName.Trim() + "]");
                lines.Add(strKeyName.Trim() + "=" + strValue.Trim());
            }
        }
        // The file is rewritten even when nothing changed, which creates it if it was missing.
        File.WriteAllLines(iniPath, lines);
    }
}
