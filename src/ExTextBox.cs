/*
 * Extends the WinForms TextBox so input is limited by its Shift_JIS byte count rather than its
 * character count, with switches for Enter-to-Tab, spaces, full-width characters, pasting and a
 * custom right-click menu. OnKeyPress checks each typed character against these switches and the
 * byte limit, and ProcessCmdKey blocks the paste shortcuts. When the menu is enabled,
 * OnCreateControl builds it once and OnMouseDown enables its items by their fixed positions before
 * it opens. The menu's paste item runs the same paste, full-width and byte checks as typing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace AnalysisMD {

/// <summary>
/// 入力バイト数を制限できる、テキストボックスを継承したクラスです
/// </summary>
public class ExTextBox : TextBox {
    /// <summary>
    /// The limit is counted in Shift_JIS bytes, where half-width characters take one byte and
    /// full-width ones take two.
    /// </summary>
    private int mMaxByteLength = 65535;
    private bool mAutoNextFocus = true;
    /// <summary>
    /// Read only in OnCreateControl, so changing it after the handle exists neither builds nor
    /// removes the menu.
    /// </summary>
    private bool m_isContextMenuVisible = false;
    /// <summary>
    /// When false, only characters that take one Shift_JIS byte may be typed or pasted.
    /// </summary>
    bool m_isUpper = true;
    bool m_isPaste = false;
    bool m_isSpace = true;

    /// <summary>
    /// Enterキー押下時に次のコントロールへフォーカスを移すかを設定します
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(true)]
    [Description("Enterキー押下時に次のコントロールへフォーカスを移すか設定します。")]
    public virtual Boolean pAutoNextFocus {
        get { return mAutoNextFocus; }
        set { mAutoNextFocus = value; }
    }

    /// <summary>
    /// エディット コントロールに入力できる最大文字バイト数を設定します
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(65535)]
    [Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
    public virtual int pMaxByteLength {
        get { return mMaxByteLength; }
        // No range check is made; zero or a negative limit rejects every printable key.
        set {
            if (mMaxByteLength != value) {
                mMaxByteLength = value;
            }
        }
    }
    /// <summary>
    /// コンテキストメニューの表示
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(false)]
    [Description("コンテキストメニューの表示を設定します。")]
    public virtual bool pIsContextMenuVisible {
        get { return m_isContextMenuVisible; }
        set { m_isContextMenuVisible = value; }
    }

    /// <summary>
    /// 貼り付け全角可否
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(true)]
    [Description("貼り付け全角の可否を設定します。")]
    public virtual bool pIsUpper {
        get { return m_isUpper; }
        set { m_isUpper = value; }
    }


    /// <summary>
    /// 貼り付け可否
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(false)]
    [Description("貼り付けの可否を設定します。")]
    public virtual bool pIsPaste {
        get { return m_isPaste; }
        set { m_isPaste = value; }
    }

    /// <summary>
    /// スペース可否
    /// </summary>
    [Category("オリジナル")]
    [DefaultValue(true)]
    [Description("スペース可否を設定します。")]
    public virtual bool pIsSpace {
        get { return m_isSpace; }
        set { m_isSpace = value; }
    }

    public ExTextBox() {
        // Repeats the field's own default of 65535.
        this.pMaxByteLength = 65535;
    }

    protected override void OnCreateControl() {
        // Builds the custom strip; otherwise an empty ContextMenu takes the place of the built-in
        // edit menu, so a right-click shows nothing.
        if (m_isContextMenuVisible) {
            CreateConTextMenu();
        } else {
            ContextMenu = new ContextMenu();
        }
        base.OnCreateControl();
    }
    /// <summary>
    /// コントロールごとの特殊キー入力処理
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {
        // Ctrl+V and Shift+Insert are swallowed here when pasting is off; the context menu paste
        // goes through menu4_Click, which checks pIsPaste itself.
        if (!m_isPaste) {
            // The && operators bind tighter than ||, so this reads (Ctrl and V) or (Shift and
            // Insert); Ctrl+Shift+V also matches. Returning true marks the key handled, so the
            // paste never reaches the box.
            if (((keyData & Keys.Control) == Keys.Control) &&
            ((keyData & Keys.KeyCode) == Keys.V) ||
            ((keyData & Keys.Shift) == Keys.Shift) &&
            ((keyData & Keys.KeyCode) == Keys.Insert)) {
                return true;
            } else {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        } else {
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// キー入力イベントに対して
    /// 最大長以外入力できないようにする
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyPress(KeyPressEventArgs e) {
        // Enter is turned into a Tab keystroke; Char.IsControl is true for '\r', so the method
        // then returns before the byte check.
        if (this.mAutoNextFocus && ('\r' == e.KeyChar)) {
            e.Handled = true;
            SendKeys.Send("{TAB}");
        }


        //  制御文字（バックスペースやエンターなど）は無視
        if (Char.IsControl(e.KeyChar)) {
            // Returning here skips base.OnKeyPress, so KeyPress subscribers never see Backspace,
            // Enter or other control characters.
            return;
        }

        if ((!m_isSpace) && (e.KeyChar == ' ')) {
            e.Handled = true;
            return;
        }

        // Full-width check: "A" is one character and one byte and passes, while "あ" is one
        // character and two bytes and is rejected.
        if (!m_isUpper) {
            string str = e.KeyChar.ToString();

            if (!isHankaku(str)) {
                e.Handled = true;
                return;
            }
        }


        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

        // 文字列のバイト数を調べるため、Encodingのインスタンスを取得
        int totalByteLength;                    // テキストボックス内のすべての文字列の合計バイト数
        int addByteLength;                      // これから入力される文字のバイト数
        int selectByteLength;                   // テキストボックス内で現在選択されている文字列のバイト数

        totalByteLength = enc.GetByteCount(this.Text);          // テキストボックスに現在入力されている文字列のバイト数を得る
        addByteLength = enc.GetByteCount(e.KeyChar.ToString()); // 現在入力された文字（列）のバイト数
        selectByteLength = enc.GetByteCount(this.SelectedText); // テキストボックスで現在選択されている文字列のバイト数

        // The selected text is replaced by the keystroke, so its bytes are subtracted. Example
        // with a limit of 10: text of 9 bytes, nothing selected, typing "あ" gives 9 + 2 - 0 = 11
        // and is rejected; with a one-byte character selected it gives 10 and is accepted.
        if (totalByteLength + addByteLength - selectByteLength > this.pMaxByteLength) {
            e.Handled = true;
        }

        // Still called when Handled is already true, so KeyPress subscribers see rejected
        // characters with Handled set.
        base.OnKeyPress(e);
    }

    private bool isHankaku(string str) {
        // True when each character takes exactly one Shift_JIS byte; an empty string gives 0 == 0
        // and so passes.
        return (str.Length == System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(str));
    }


    /// <summary>
    /// テキスト変更イベント
    /// </summary>
    /// <param name="e"></param>
    protected override void OnTextChanged(EventArgs e) {
        base.OnTextChanged(e);
    }

    protected override void OnMouseDown(MouseEventArgs e) {
        // The indexes follow the order built in CreateConTextMenu: 0 undo, 2 cut, 3 copy, 4 paste,
        // 5 delete, with separators at 1 and 6. The check on the visible flag matters because
        // without the custom menu ContextMenuStrip is null.
        if (((e.Button & MouseButtons.Right) == MouseButtons.Right) && m_isContextMenuVisible) {
            if (CanUndo) {
                ContextMenuStrip.Items[0].Enabled = true;

            } else {
                ContextMenuStrip.Items[0].Enabled = false;
            }
            if (SelectionLength > 0) {
                ContextMenuStrip.Items[2].Enabled = true;
                ContextMenuStrip.Items[3].Enabled = true;
                ContextMenuStrip.Items[5].Enabled = true;
            } else {
                ContextMenuStrip.Items[2].Enabled = false;
                ContextMenuStrip.Items[3].Enabled = false;
                ContextMenuStrip.Items[5].Enabled = false;
            }
            // Paste is enabled whenever the clipboard holds text, even when pIsPaste is false; in
            // that case menu4_Click then returns without pasting.
            IDataObject itd = Clipboard.GetDataObject();
            if ((itd != null) && (itd.GetDataPresent(DataFormats.Text))) {
                ContextMenuStrip.Items[4].Enabled = true;
            } else {
                ContextMenuStrip.Items[4].Enabled = false;
            }
        }
        // This forwards the mouse-down event to OnMouseDown.
        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e) {

        // Any move with the right button down releases mouse capture; NumTextBox does the same
        // only when the pointer is outside its client area.
        if ((e.Button & MouseButtons.Right) == MouseButtons.Right) {
            this.Capture = false;
        }
        base.OnMouseMove(e);
    }



    private void CreateConTextMenu() {
        ContextMenuStrip menu = new ContextMenuStrip();
        menu.ShowImageMargin = false;

        ToolStripMenuItem defaultCut    = new ToolStripMenuItem("元に戻す(&U)");
        ToolStripSeparator itemSep1     = new ToolStripSeparator();
        ToolStripMenuItem defaultCopy   = new ToolStripMenuItem("切り取り(&T)");
        ToolStripMenuItem defaultpst    = new ToolStripMenuItem("コピー(&C)");
        ToolStripMenuItem defaultInsert = new ToolStripMenuItem("貼り付け(&P)");
        ToolStripMenuItem defaultDel    = new ToolStripMenuItem("削除(&D)");
        ToolStripSeparator itemSep2     = new ToolStripSeparator();
        ToolStripMenuItem defaultSel    = new ToolStripMenuItem("すべて選択(&A)");
        // Registers Ctrl+A for select-all without showing the shortcut text in the menu.
        defaultSel.ShortcutKeys = Keys.A | Keys.Control;
        defaultSel.ShowShortcutKeys = false;

        defaultCut.Click += new EventHandler(menu1_Click);
        defaultCopy.Click += new EventHandler(menu2_Click);
        defaultpst.Click += new EventHandler(menu3_Click);
        defaultInsert.Click += new EventHandler(menu4_Click);
        defaultDel.Click += new EventHandler(menu5_Click);
        defaultSel.Click += new EventHandler(menu6_Click);

        // Undo starts disabled; OnMouseDown sets it from CanUndo before each right-click.
        defaultCut.Enabled = false;
        ToolStripItem[] items = new ToolStripItem[] {
            defaultCut,     
            itemSep1,       
            defaultCopy,    
            defaultpst,     
            defaultInsert,  
            defaultDel,    
            itemSep2,       
            defaultSel  
        };

        // Separators are skipped; only the menu items get the 9-point font and the fixed 200 by 20
        // size.
        for (int i = 0; i < items.Length; i++) {
            if (items[i] is ToolStripMenuItem) {
                items[i].Font = new Font(items[i].Font.Name, 9);
                items[i].AutoSize = false;
                items[i].Width = 200;
                items[i].Height = 20;

            }

        }

        menu.Items.AddRange(items);

        menu.RenderMode = ToolStripRenderMode.System;

        ContextMenuStrip = menu;
    }

    private void menu1_Click(object sender, EventArgs e) {
        Undo();
    }

    private void menu2_Click(object sender, EventArgs e) {
        Cut();

    }
    private void menu3_Click(object sender, EventArgs e) {
        Copy();
    }
    private void menu4_Click(object sender, EventArgs e) {
        // Applies the keyboard rules to the whole clipboard text: pasting must be on, a full-width
        // character anywhere blocks the paste when only half-width is allowed, and the byte total
        // after replacing the selection must stay within the limit. Each rejection is silent.
        if (!m_isPaste) {
            return;
        }
        string clip = Clipboard.GetText();
        if (!m_isUpper && !isHankaku(clip)) {
            return;
        }
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
        if (enc.GetByteCount(this.Text) + enc.GetByteCount(clip) - enc.GetByteCount(this.SelectedText) > this.pMaxByteLength) {
            return;
        }
        Paste();
    }
    private void menu5_Click(object sender, EventArgs e) {
        // Removes the selection by rebuilding Text, then puts the caret where the removed range
        // began.
        int i = SelectionStart;
        Text = Text.Remove(SelectionStart, SelectionLength);
        Select(i, 0);
    }
    private void menu6_Click(object sender, EventArgs e) {

        Select(0, Text.Length);
    }
}
}
