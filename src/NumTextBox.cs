/*
 * Extends the WinForms TextBox to accept only numbers, with options for decimals and their digit
 * count, negative values, Enter-to-Tab and a minimum and maximum. WndProc drops paste messages,
 * and OnKeyPress filters each character by its code, so input arrives only by typing. The text is
 * normalised later: OnValidating fills an empty box with the minimum and pads or cuts decimals
 * through FormatPrepares, and OnLeave clamps to the range through FormatMaxMin. nValue and dValue
 * parse the current text on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


/// <summary>
/// 数値のみ入力可能な、テキストボックスを継承したクラスです
/// </summary>
public class NumTextBox : TextBox {
    /// <summary>
    /// 貼り付けメッセージ
    /// </summary>
    private const int WM_PASTE = 0x0302;
    /// <summary>
    /// 小数点以下の入力有無
    /// </summary>
    private Boolean m_Decimal = false;
    /// <summary>
    /// 小数点以下の桁数
    /// </summary>
    private int m_DecimalLength = 1;
    /// <summary>
    /// 負の値の入力
    /// </summary>
    private Boolean m_Minus = false;
    /// <summary>
    /// Enterキー押下時の制御
    /// </summary>
    private bool m_AutoNextFocus = true;
    /// <summary>
    /// 最大値
    /// </summary>
    private double m_MaxNum = 2147483647;
    /// <summary>
    /// 最小値
    /// </summary>
    private double m_MinNum;

    //数値テキストボックス初期化
    public NumTextBox() {
        Text = "";
        // An empty ContextMenu takes the place of the built-in edit menu, so a right-click offers
        // no paste.
        ContextMenu = new ContextMenu();
        //IMEはオフ
        ImeMode = ImeMode.Disable;
    }

    /// <summary>
    /// 小数点以下の入力有無
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(false)]
    [Description("小数点以下の入力")]
    public Boolean pDecimal
    {
        get
        {
            return m_Decimal;
        }
        set
        {
            m_Decimal = value;
        }
    }    /// <summary>
    /// 小数点以下の桁数
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(1)]
    [Description("小数点以下の桁数")]
    public int pDecimalLength
    {
        get
        {
            return m_DecimalLength;
        }
        set
        {
            // A length of 0 also switches decimals off; setting pDecimal to true afterwards turns
            // them back on with a length of 0.
            m_DecimalLength = value;
            if (value == 0)
            {
                m_Decimal = false;
            }
        }
    }    /// <summary>
    /// 負の値の入力
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(false)]
    [Description("負の値の入力")]
    public Boolean pMinus
    {
        get
        {
            return m_Minus;
        }
        set
        {
            m_Minus = value;
        }
    }        /// <summary>
    /// Enterキー押下時の制御
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(true)]
    [Description("Enterキー押下時に次のコントロールへフォーカスを移すか")]
    public bool pAutoNextFocus
    {
        get
        {
            return this.m_AutoNextFocus;
        }
        set
        {
            m_AutoNextFocus = value;
        }
    }    /// <summary>
    /// 最大値
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(false)]
    [Description("最大値")]
    public double pMaxNum
    {
        get
        {
            return m_MaxNum;
        }
        set
        {
            m_MaxNum = value;
        }
    }    /// <summary>
    /// 最小値
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(false)]
    [Description("最小値")]
    public double pMinNum
    {
        get
        {
            return m_MinNum;
        }
        set
        {
            m_MinNum = value;
        }
    }

    /// <summary>
    /// int値
    /// </summary>
    public int nValue
    {
        get
        {
            // Returns 0 for empty text and for any text containing '.'. Convert.ToInt32 throws on
            // a lone "-" or on values outside the int range.
            int ret = 0;
            if (!(Text == String.Empty))
            {
                if (Text.IndexOf('.') < 0)
                {
                    ret = Convert.ToInt32(Text);
                }
            }
            return ret;
        }
    }    /// <summary>
    /// double値
    /// </summary>
    public double dValue
    {
        get
        {
            double ret = 0;
            if (!(Text == String.Empty))
            {
                // Parsed with the current culture; throws on text that is not a number, such as a
                // lone "-".
                ret = Convert.ToDouble(Text);
            }
            return ret;
        }
    }

    protected override void WndProc(ref Message m) {
        if (m.Msg != WM_PASTE) {
            base.WndProc(ref m);
        }
    }


    /// <summary>
    /// キー入力時
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyPress(KeyPressEventArgs e) {
        string Str;
        // When the whole text is selected the keystroke will replace it, so the checks below treat
        // the box as empty.
        if (SelectionLength == TextLength)
        {
            Str = "";
        }
        else
        {
            Str = Text;
        }

        if (m_Minus)
        {
            if (e.KeyChar == '-')
            {
                // Precedence makes this (text starts with '-' and key <= '/') or key > '9'; for
                // '-' that reduces to rejecting a second leading minus. The early return skips
                // base.OnKeyPress and the Enter handling, and a minus typed mid-text is removed
                // later by FormatMaxMin.
                if (Str.IndexOf("-") == 0 && e.KeyChar <= '/' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
                return;
            }
        }
        else
        {
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        if (m_Decimal == false)
        {
            // Integer mode rejects the printable range from space through '/' and everything above
            // '9', leaving digits and control characters.
            if ((e.KeyChar >= Convert.ToChar(Keys.Space)) && e.KeyChar <= '/' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
        }
        else
        {
            // Decimal mode rejects space through ',', '/', everything above '9', and a second '.'
            // when one already sits after the first character; '-' and '.' pass on to the checks
            // below.
            if (e.KeyChar >= Convert.ToChar(Keys.Space) & e.KeyChar < '-' || e.KeyChar > '9' || e.KeyChar == '/' || Str.IndexOf(".") > 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                // Rejects any further '.' once the text already contains one, including at index
                // 0.
                if (Str.IndexOf(".") > -1 && e.KeyChar <= '/' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
            else if (Str.IndexOf(".") > 0 && e.KeyChar >= '-' && e.KeyChar <= '.')
            {
                if (Text.Length - (Text.IndexOf('.') + 1) >= m_DecimalLength)
                {
                    e.Handled = true;
                }

                else
                {
                    e.Handled = !m_Minus;
                }
            }

        }

        // Enter and space move focus with a Tab keystroke; in integer mode the space was already
        // marked handled above.
        if ((m_AutoNextFocus) && (('\r' == e.KeyChar) | (' ' == e.KeyChar)))
        {
            e.Handled = true;
            SendKeys.Send("{TAB}");
        }

        base.OnKeyPress(e);
    }


    /// <summary>
    /// 検証イベント
    /// </summary>
    /// <param name="e"></param>
    protected override void OnValidating(CancelEventArgs e) {
        // Example: with pDecimal on, a length of 2 and a minimum of 0, an empty box becomes "0"
        // and then "0.00" through FormatPrepares.
        if (this.Text == "") {
            this.Text = m_MinNum.ToString();
        }
        this.FormatPrepares();
        base.OnValidating(e);
    }


    protected override void OnKeyDown(KeyEventArgs e) {
        base.OnKeyDown(e);

        // KeyDown fires before KeyPress, so when the minus key is pressed and the text does not
        // start with '-', every existing minus is stripped before the new one is inserted.
        if ((m_Minus && (e.KeyCode == Keys.OemMinus) && Text.IndexOf("-") != 0) == true) {
            Text = Text.Replace("-", "");
        }

    }


    protected override void OnLeave(EventArgs e) {
        // A lone minus counts as zero before the range check.
        if (Text == "-")
        {
            Text = "0";
        }
        this.FormatMaxMin();
        base.OnLeave(e);
    }

    protected override void OnTextChanged(EventArgs e) {
        base.OnTextChanged(e);
    }

    protected override void OnKeyUp(KeyEventArgs e) {
        // The net effect is to leave the I-beam cursor in place after each key release.
        base.OnKeyUp(e);
        try
        {
            Cursor = Cursors.WaitCursor;
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            Cursor = Cursors.IBeam;
        }

    }

    protected override void OnMouseMove(MouseEventArgs e) {

        // Capture is released only when a right-button drag leaves the client rectangle.
        if ((e.Button & MouseButtons.Right) == MouseButtons.Right) {
            if (!this.ClientRectangle.Contains(e.Location)) {
                this.Capture = false;
            }
        }
        base.OnMouseMove(e);
    }



    /// <summary>
    /// フォーカスが消えたらチェック。入力最大値以上は最大値に置き換える
    /// </summary>
    public void FormatMaxMin() 
    
    {
        // Any minus not in first position is removed, and a leading dot gets a zero before it,
        // before parsing.
        if (Text.IndexOf("-") != 0)
        {
            Text = this.Text.Replace("-", "");
        }
        if (Text.IndexOf(".") == 0)
        {
            Text = "0" + this.Text;
        }

        double _num = 0;
        // When the text does not parse, it is left unchanged and no clamping happens.
        if (double.TryParse(Text, out _num))
        {
            // Example with a maximum of 100, a length of 2 and input "150": "100" has no '.', and
            // "." padded to 3 characters is ".00", giving "100.00".
            if (m_MaxNum < _num)
            {
                _num = m_MaxNum;
                if (m_Decimal)
                {
                    int _idx = m_MaxNum.ToString().IndexOf('.');
                    if (_idx <= 0)
                    {
                        Text = m_MaxNum.ToString() + ".".PadRight((m_DecimalLength + 1), '0');
                    }
                    else
                    {
                        // Counts the maximum's own decimals: for 99.5 with a length of 2, _idx is
                        // 2 and _len is 1, so one "0" is added, giving "99.50"; a maximum with
                        // more decimals than the length is shown as is.
                        int _len = m_MaxNum.ToString().Length - _idx - 1;
                        if (_len > m_DecimalLength)
                        {
                            Text = m_MaxNum.ToString();
                        }
                        else
                        {
                            Text = m_MaxNum.ToString() + "".PadRight(m_DecimalLength - _len, '0');
                        }
                    }
                }
                else
                {
                    Text = m_MaxNum.ToString();
                }
            }
            // Compares against _num after any clamp to the maximum, so when the maximum is below
            // the minimum both branches run and the minimum's text is what remains.
            if (m_MinNum > _num)
            {
                if (m_Decimal)
                {
                    int _idx = m_MinNum.ToString().IndexOf('.');
                    if (_idx <= 0)
                    {
                        Text = m_MinNum.ToString() + ".".PadRight(m_DecimalLength + 1, '0');
                    }
                    else
                    {
                        int _len = m_MinNum.ToString().Length - _idx - 1;
                        // Math.Max keeps the pad width from going negative when the minimum has
                        // more decimals than pDecimalLength.
                        Text = m_MinNum.ToString() + "".PadRight(Math.Max(0, m_DecimalLength - _len), '0');
                    }
                }
                else
                {
                    Text = m_MinNum.ToString();
                }
            }
        }
    }

    /// <summary>
    /// 整形
    /// </summary>
    public void FormatPrepares() {
        // An empty box is left empty here; OnValidating fills it with the minimum before calling
        // this method.
        if (Text == string.Empty) { return; }
        
        if (Text == "." || Text == "-")
        {
            Text = "0";
        }

        if (!m_Decimal)
        {
            int dot = Text.IndexOf(".");
            if (dot > 0)
            {
                // Cuts at the dot without rounding: "12.7" becomes "12".
                Text = Text.Remove(dot);
            }
        }
        else
        {
            if (Text.IndexOf(".") > 0)
            {
                int idx = (Text.Length - (Text.IndexOf('.') + 1));
                if (idx >= m_DecimalLength)
                {
                    // Cuts or pads the decimals to the exact length: with a length of 2, "1.2345"
                    // has 4 decimals and becomes "1.23", while "1.2" gets one "0" and becomes
                    // "1.20".
                    Text = Text.Substring(0, Text.Length - (idx - m_DecimalLength));
                }
                else
                {
                    for (int i = 0; i < m_DecimalLength - idx; i++)
                    {
                        Text += "0";
                    }
                }
            }
            else
            {
                if (m_Decimal)
                {
                    // With no dot after the first character, a dot and then the zeros are
                    // appended: with a length of 2, "5" becomes "5.00".
                    for (int i = 0; i < m_DecimalLength; i++)
                    {
                        if (i == 0)
                        {
                            Text += ".";
                        }
                        Text += "0";
                    }
                }
            }

        }
    }

}
