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
    [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfile", CharSet = CharSet.Auto)]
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
        string strValue = null;

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        try
        {
            sb.Capacity = 256;
            // Reads at most 255 characters; longer values come back cut short. A missing key or
            // file returns an empty string, not null.
            if (s_managed) return ManagedRead(strSectionName, strKeyName, iniPath);
            GetPrivateProfileString(strSectionName, strKeyName, "", sb, sb.Capacity, iniPath);
            strValue = sb.ToString();
        }
        catch (Exception e)
        {
            // null is returned only when the call throws. The message names the path and file name
            // properties, not iniPath.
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
        bool flag = false;
        try
        {
            // The API's return value is not checked, so true means only that no exception was
            // thrown. A null key name removes the whole section, and a null value removes the key.
            if (s_managed) ManagedWrite(strSectionName, strKeyName, strValue, iniPath);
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
        if (s_managed) return ManagedKeys(section, iniPath);
        //バッファ
        byte[] buf = new byte[1024];
        //バッファに取得
        uint ret = GetPrivateProfileStringByByteArray(section, null, "",
            buf, (uint)buf.Length, iniPath);
        // With a null key name, the API fills the buffer with every key name, each ending in a
        // NUL, plus a final NUL; ret does not count that final NUL. Dropping one more byte removes
        // the last key's terminator so Split leaves no empty entry. Example: a buffer holding
        // "a\0b\0\0" gives ret 4, and GetString on 3 bytes gives "a\0b", which splits into
        // {"a","b"}. Key lists longer than the 1024-byte buffer come back truncated. The ANSI
        // entry point writes bytes in the system code page, which matches Encoding.Default.
        if (ret > 0)
        {
            //バッファを文字列に変換し、Splitする
            return (System.Text.Encoding.Default.GetString(buf, 0, (int)(ret - 1))).Split('\0');
        }

        //失敗したときはnullを返す
        return null;
    }

    // Mono (Linux) has no KERNEL32 profile functions: the same file is read and written here, with section and key
    // names matched without case and names and values trimmed as those functions do.
    private static readonly bool s_managed = Environment.OSVersion.Platform == PlatformID.Unix;

    private static List<string> Lines(string path) { return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>(); }

    private static string KeyOf(string line) { int k = line.IndexOf('='); return k < 0 ? null : line.Substring(0, k).Trim(); }

    // the section's header line (-1 when absent) and the line after its last line
    private static int Section(List<string> lines, string section, out int end)
    {
        int start = -1;
        end = lines.Count;
        for (int i = 0; i < lines.Count; i++)
        {
            string t = lines[i].Trim();
            if (!t.StartsWith("[") || !t.EndsWith("]")) continue;
            if (start >= 0) { end = i; break; }
            if (string.Equals(t.Substring(1, t.Length - 2).Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase)) start = i;
        }
        return start;
    }

    // the key's line in the section (-1 when absent)
    private static int Key(List<string> lines, int start, int end, string key)
    {
        for (int i = start + 1; start >= 0 && i < end; i++)
            if (string.Equals(KeyOf(lines[i]), key.Trim(), StringComparison.OrdinalIgnoreCase)) return i;
        return -1;
    }

    private static string ManagedRead(string section, string key, string path)
    {
        List<string> lines = Lines(path);
        int end, at = Key(lines, Section(lines, section, out end), end, key);
        return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
    }

    private static string[] ManagedKeys(string section, string path)
    {
        List<string> lines = Lines(path), keys = new List<string>();
        int end;
        for (int i = Section(lines, section, out end) + 1; i > 0 && i < end; i++)
            if (KeyOf(lines[i]) != null) keys.Add(KeyOf(lines[i]));
        return keys.Count > 0 ? keys.ToArray() : null;
    }

    private static void ManagedWrite(string section, string key, string value, string path)
    {
        List<string> lines = Lines(path);
        int end, start = Section(lines, section, out end);
        if (key == null)
        {
            if (start >= 0) lines.RemoveRange(start, end - start);
        }
        else
        {
            int at = Key(lines, start, end, key);
            if (at >= 0 && value == null) lines.RemoveAt(at);
            else if (at >= 0) lines[at] = key.Trim() + "=" + value.Trim();
            else if (value != null && start >= 0) lines.Insert(end, key.Trim() + "=" + value.Trim());
            else if (value != null) lines.AddRange(new[] { "[" + section.Trim() + "]", key.Trim() + "=" + value.Trim() });
        }
        File.WriteAllLines(path, lines);
    }
}
