using System;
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
            WritePrivateProfileString(strSectionName, strKeyName, strValue, iniPath);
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
}
