/*
 * Returns true when a string does not come back unchanged from a round trip through Shift_JIS
 * encoding.
 */
using System.Text;

public class clsString
{
    public bool IsShiftJis(string checkString)
    {
        // テキストからシフトJisに変更した際にかける
        byte[] bytemoji = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(checkString);
        string moji = System.Text.Encoding.GetEncoding("shift_jis").GetString(bytemoji);
        return (checkString != moji);
    }
}
