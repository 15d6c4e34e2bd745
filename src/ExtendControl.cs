/*
 * Independent WinForms control subclasses that each change one behavior. A numeric up-down
 * restores its value text when cleared, and a label appends dots on a timer between StartWatch and
 * StopWatch. A radio button turns Enter into Tab, and another label pads or trims its text to a
 * set number of decimals when FormatPrepares is called. Two text boxes either accept only hex
 * digits or host the system IP address control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// 拡張したNumericUpDownコントロール
/// </summary>
public class ExNumericUpDown : NumericUpDown
{
    public ExNumericUpDown()
        : base()
    {

    }

    protected override void OnTextChanged(EventArgs e)
    {
        if (String.IsNullOrEmpty(this.Text))
        {
            // Setting Text raises TextChanged again, but the text is no longer empty on that pass,
            // so it does not recurse further.
            this.Text = this.Value.ToString();
        }

        base.OnTextChanged(e);
    }
}

/// <summary>
/// 状態監視付きラベルコントロール
/// </summary>
public class ExLabel : Label
{
    private string m_progresstext = string.Empty;
    [
        Category("オリジナル"),
        DefaultValue(true),
        Description("進捗「...」の前に付属する文字列")
    ]
    public string ProgressText
    {
        get { return m_progresstext; }
        set { m_progresstext = value; }
    }
    private int m_prognum = 6;
    [
        Category("オリジナル"),
        DefaultValue(true),
        Description("「.」の数")
    ]
    public int ProgressNum
    {
        get { return m_prognum; }
        set { m_prognum = value; }
    }
    /// <summary>
    /// A Windows Forms timer, so Tick runs on the UI thread and can set Text directly.
    /// </summary>
    Timer timer = new Timer();
    public ExLabel()
        : base()
    {
        timer.Tick += new EventHandler(timer1_Tick);
        timer.Enabled = false;
    }
    /// <summary>
    /// 監視開始
    /// </summary>
    /// <param name="interval">ms</param>
    public void StartWatch(int interval)
    {
        timer.Enabled = true;
        timer.Interval = interval;
        // Starting shows the bare ProgressText; dots appear from the first Tick.
        this.Text = m_progresstext;
    }
    /// <summary>
    /// 監視終了
    /// </summary>
    public void StopWatch()
    {
        timer.Enabled = false;
        // Text keeps whatever dots were last shown; only the counter is cleared.
        m_waitstr = string.Empty;
    }
    string m_waitstr = string.Empty;
    private void timer1_Tick(object sender, EventArgs e)
    {
        // The current Text, not ProgressText, is extended, so dots pile up: with ProgressText
        // "Wait" and ProgressNum 3, ticks show 1, 3 and 6 dots, and the fourth tick goes back to
        // "Wait".
        if (m_waitstr.Length >= m_prognum)
        {
            m_waitstr = string.Empty;
            this.Text = m_progresstext;
        }
        else
        {
            m_waitstr += ".";
        }
        this.Text = this.Text + m_waitstr;
    }
}


class ExRadioButtonx : RadioButton
{
    private bool mAutoNextFocus = true;
    [
        Category("オリジナル"),
        DefaultValue(true),
        Description("Enterキー押下時に次のコントロールへフォーカスを移すか")
    ]
    public virtual bool pAutoNextFocus
    {
        get { return mAutoNextFocus; }
        set { mAutoNextFocus = value; }
    }

    public ExRadioButtonx()
        : base()
    {

    }

    /// <summary>
    /// メッセージの処理
    /// </summary>
    /// <param name="e">メッセージ情報</param>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // Enter is consumed and a Tab keystroke is sent, so focus moves to the next control in tab
        // order; the base handler still runs with Handled set.
        if (mAutoNextFocus == true && e.KeyChar == '\r')
        {
            e.Handled = true;			// メッセージが処理されたことを通知する
            SendKeys.Send("{TAB}");     // Tabが押されたように振る舞う
        }

        base.OnKeyPress(e);
    }

}

/// <summary>
/// 拡張ラベルコントロール
/// </summary>
public class ExNumLabel : Label
{
    private bool m_Decimal = false;
    [
        Category("オリジナル"),
        DefaultValue(false),
        Description("小数点以下の入力"),
    ]
    public bool pDecimal
    {
        get
        {
            return (m_Decimal);
        }
        set
        {
            this.m_Decimal = value;
        }
    }

    private int m_DecimalLength = 1;
    [
        Category("オリジナル"),
        DefaultValue(1),
        Description("小数点以下の桁数"),
    ]
    public int pDecimalLength
    {
        get
        {
            return (m_DecimalLength);
        }
        set
        {
            this.m_DecimalLength = value;
            // A length of 0 also switches decimals off, so FormatPrepares then strips any
            // fraction.
            if (value == 0) m_Decimal = false;
        }
    }
    public void FormatPrepares()
    {
        // Empty text is left as is.
        if (this.Text == string.Empty)
        {
            return;
        }

        // 不正な文字の除去
        if (this.Text == "." || this.Text == "-")
        {
            this.Text = "0";
        }

        // 新規入力値の勝手補正
        if (m_Decimal == false)
        {
            const int zero = 0;
            int xpos = this.Text.IndexOf(".");

            // Only a dot after the first character is cut: "12.34" becomes "12", while ".5" is
            // kept because its dot is at index 0.
            if (xpos > zero) // 小数点以下を削除
            {
                this.Text = this.Text.Remove(xpos);
            }
            return;
        }
        else if (this.Text.IndexOf(".") > 0)
        {
            // Counts the digits after the dot, e.g. "12.345" gives 3.
            int length = this.Text.Length - (this.Text.IndexOf('.') + 1);

            if (length >= m_DecimalLength) // 後方から余分な桁を削除
            {
                // Removes the surplus from the end: "12.345" with 2 decimals loses 1 character to
                // become "12.34"; when the count already matches, nothing is removed.
                this.Text = this.Text.Substring(0, this.Text.Length - (length - m_DecimalLength));
            }
            else
            {
                // 後方から0を追加
                for (int currentpos = 0; currentpos < m_DecimalLength - length; currentpos++)
                {
                    // "12.3" with 2 decimals gets one zero and becomes "12.30".
                    this.Text += "0";
                }
            }
            return;
        }
        else if (m_Decimal == true)
        {
            // 後方から0を追加
            for (int currentpos = 0; currentpos < m_DecimalLength; currentpos++)
            {
                if (currentpos == 0)
                {
                    // The dot goes in before the first zero: "12" with 2 decimals becomes "12.00".
                    this.Text += ".";
                }
                this.Text += "0";
            }
            return;
        }
    }

    public ExNumLabel()
        : base()
    {

    }
}


/// <summary>
/// 16進数のみの入力が可能なテキストボックス。
/// </summary>
public class NumTextBox16 : TextBox
{
    public NumTextBox16()
    {
        this.Text = "";
        // An empty menu replaces the default edit menu, so right-click offers no Paste.
        ContextMenu contextMenu = new ContextMenu();
        this.ContextMenu = contextMenu;
        // Disabling the IME keeps input to direct key presses that pass through OnKeyPress.
        this.ImeMode = ImeMode.Disable;
    }

    // WM_PASTE メッセージを捨てる
    protected override void WndProc(ref Message m)
    {
        // Pasted text would bypass the OnKeyPress filter, so the paste message is dropped and
        // every other message goes to the base.
        if (m.Msg != 0x0302)
        {
            base.WndProc(ref m);
        }
    }

    // キー入力チェック
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // a～f の時は A～F に変換する
        if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
        {
            // Subtracting 0x20 maps ASCII lowercase to uppercase, e.g. 'b' (0x62) to 'B' (0x42).
            e.KeyChar = (char)((int)e.KeyChar - 0x20);
        }

        // Characters below '0' are not rejected, so Backspace and other control keys still work,
        // and so do space and punctuation such as '-'.
        if ((e.KeyChar > '9' && e.KeyChar < 'A')
            || (e.KeyChar > 'F'))
        {
            e.Handled = true;
        }

        base.OnKeyPress(e);
    }
}

/// <summary>
/// IPアドレス入力用テキストボックス
/// </summary>
public class IPTextBox : TextBox
{
    public IPTextBox()
        : base()
    {

    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams param = base.CreateParams;
            // Changing the window class makes the control the system IP address control instead of
            // a plain edit box.
            param.ClassName = "SysIPAddress32";
            return param;
        }
    }

    // 矢印キーを入力キーとして扱う
    protected override bool IsInputKey(Keys keyData)
    {
        // Claiming the arrow keys as input keys keeps the form from using them for focus
        // navigation, so the control receives them.
        switch (keyData)
        {
            case Keys.Left:
            case Keys.Up:
            case Keys.Right:
            case Keys.Down:
                return true;
            default:
                return base.IsInputKey(keyData);
        }
    }
}
