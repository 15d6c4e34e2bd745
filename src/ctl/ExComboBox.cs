/*
 * Combo box that limits typed and pasted text by its Shift_JIS byte count, can restrict typing to
 * digits, and turns Enter into a Tab to move focus. Key presses go through OnKeyPress. Ctrl+V and
 * Shift+Insert are caught in ProcessCmdKey and sent to OnPaste, which trims clipboard text to the
 * bytes left. A comparison routine checks Text against pCheckValue, switches between the default
 * and changing colour pairs, and raises pValueUpdateReq when they differ.
 */
namespace AnalysisMD.ctl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;

    public class ExComboBox : ComboBox
    {
        /// <summary>
        /// データ変更中のBackColor
        /// </summary>
        private Color mCangingBackColor = Color.Yellow;

        /// <summary>
        /// データ変更中のForeColor
        /// </summary>
        private Color mCangingForeColor = Color.Black;

        /// <summary>
        /// Enterキー押下時に次のコントロールへフォーカスを移すか
        /// </summary>
        private bool mAutoNextFocus = true;

        /// <summary>
        /// エディット コントロールに入力できる最大文字バイト数を指定します。
        /// </summary>
        private int mMaxByteLength = 65535;

        private IContainer components;
        /// <summary>
        /// Raised by the comparison routine whenever Text differs from pCheckValue. It is not
        /// raised when they match or when pCheckValue is null.
        /// </summary>
        public event pValueUpdateReqEventHandler pValueUpdateReq;

        /// <summary>
        /// コントロールの背景色を取得または設定します。
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // In the designer, the chosen colour also becomes the default colour that the
                // comparison routine reverts to. At run time only the shown colour changes.
                if (this.DesignMode)
                {
                    mDefaultBackColor = base.BackColor;
                }
            }
        }

        /// <summary>
        /// コントロールの前景色を取得または設定します。
        /// </summary>
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // As with BackColor, a designer change is also recorded as the default foreground
                // colour.
                if (this.DesignMode)
                {
                    mDefaultForeColor = base.ForeColor;
                }
            }
        }

        private bool mNumMode = false;
        [Category("オリジナル")]
        [DefaultValue(false)]
        [Description("数値入力モード")]
        public bool pNumMode
        {
            get
            {
                return this.mNumMode;
            }
            set
            {
                this.mNumMode = value;
            }
        }

        [Category("オリジナル")]
        [DefaultValue("Nothing")]
        [Description("データ変更中のBackColor")]
        public Color pCangingBackColor
        {
            get
            {
                return this.mCangingBackColor;
            }
            set
            {
                this.mCangingBackColor = value;
            }
        }

        [Category("オリジナル")]
        [DefaultValue("Nothing")]
        [Description("データ変更中のForeColor")]
        public Color pCangingForeColor
        {
            get
            {
                return this.mCangingForeColor;
            }
            set
            {
                this.mCangingForeColor = value;
            }
        }

        private Color mDefaultBackColor;
        [Category("オリジナル")]
        [DefaultValue("Nothing")]
        [Description("デフォルトのBackColor")]
        public Color pDefaultBackColor
        {
            get
            {
                return this.mDefaultBackColor;
            }
            set
            {
                this.mDefaultBackColor = value;
                // In the designer the new default is shown at once. At run time it appears only
                // the next time the colours are reset to the defaults.
                if (this.DesignMode)
                {
                    base.BackColor = this.mDefaultBackColor;
                }
            }
        }

        private Color mDefaultForeColor;
        [Category("オリジナル")]
        [DefaultValue("Nothing")]
        [Description("デフォルトのForeColor")]
        public Color pDefaultForeColor
        {
            get
            {
                return this.mDefaultForeColor;
            }
            set
            {
                this.mDefaultForeColor = value;
                if (this.DesignMode)
                {
                    base.ForeColor = this.mDefaultForeColor;
                }
            }
        }

        private Object mCheckValue;
        [Category("オリジナル")]
        [DefaultValue("Nothing")]
        [Description("デフォルト値を入力します（Textとの比較用として利用できます）")]
        public Object pCheckValue
        {
            get
            {
                return this.mCheckValue;
            }
            set
            {
                this.mCheckValue = value;
                // DBNull is stored as an empty string, so a database null compares equal to an
                // empty Text.
                if (this.mCheckValue == DBNull.Value)
                {
                    this.mCheckValue = "";
                }

                // Any non-null reference value resets only the background to the default colour;
                // the foreground is left as it is.
                if (this.pCheckValue != null)
                {
                    this.BackColor = this.mDefaultBackColor;
                }
            }
        }

        /// <summary>
        /// Enterキー押下時に次のコントロールへフォーカスを移すか
        /// </summary>
        [Category("オリジナル")]
        [DefaultValue(true)]
        [Description("Enterキー押下時に次のコントロールへフォーカスを移すか")]
        public virtual bool pAutoNextFocus
        {
            get {
                return this.mAutoNextFocus; 
            }
            set {
                this.mAutoNextFocus = value; 
            }
        }

        /// <summary>
        /// エディット コントロールに入力できる最大文字バイト数を取得または設定します。
        /// </summary>
        [Category("オリジナル")]
        [DefaultValue(65535)]
        [Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
        public virtual int pMaxByteLength
        {
            get 
            {
                return this.mMaxByteLength; 
            }
            set 
            {
                if (this.mMaxByteLength != value) this.mMaxByteLength = value; 
            }
        }

        /// <summary>
        /// 数値入力モードと自動フォーカス移動に加え最大文字バイトをチェックします
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Base handlers run first; the checks below can still cancel the key by setting
            // Handled.
            base.OnKeyPress(e);
            if (mNumMode)
            {
                // In numeric mode, any character outside '0'–'9' is dropped except backspace (code
                // 8). Only single keystrokes are checked this way, so pasted text is not filtered
                // for digits.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }

            // 自動フォーカス移動
            if (this.mAutoNextFocus && e.KeyChar == '\r')
            {
                // Enter is swallowed and replaced by a Tab keystroke, so focus moves to the next
                // control in tab order.
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }

            // Control characters such as backspace and Enter return here, so they never count
            // against the byte limit.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // The resulting length is current bytes plus the key's bytes minus the selected bytes
            // the key will replace. Example with pMaxByteLength 10: Text "abcdあいう" is 4+6=10
            // bytes. Typing "x" over a selected "あ" gives 10+1-2=9, which is accepted; typing "x"
            // with nothing selected gives 11, which is rejected.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int celen = enc.GetByteCount(this.Text);
            int fvlen = enc.GetByteCount(e.KeyChar.ToString());
            int cilen = enc.GetByteCount(this.SelectedText);

            if (celen + fvlen - cilen > this.pMaxByteLength)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// クリップボードからの最大文字バイトをチェックしてペーストします
        /// （WindowsDefaultではOnKeyPress外の処理になるので）
        /// </summary>
        protected virtual void OnPaste(EventArgs e)
        {
            Object cliptext;
            String pasttext;
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int celen;
            int pslen;
            int cilen;
            int plen;

            // Reads plain text from the clipboard; when there is none, the paste does nothing.
            cliptext = Clipboard.GetDataObject().GetData(DataFormats.Text);
            if (cliptext == null)
            {
                return;
            }
            pasttext = cliptext.ToString();

            celen = enc.GetByteCount(this.Text);
            pslen = enc.GetByteCount(pasttext);
            cilen = enc.GetByteCount(this.SelectedText);

            // plen is the byte budget left once the selection is removed. Zero or less means
            // nothing can be inserted.
            plen = this.pMaxByteLength - (celen - cilen);
            if (plen <= 0)
            {
                return;
            }

            // Text that fits replaces the selection whole.
            if (plen >= pslen)
            {
                this.SelectedText = pasttext;
                return;
            }
            // 切り捨て
            int len = Math.Min(plen, pasttext.Length);
            // Otherwise the text is shortened one character at a time until its Shift_JIS bytes
            // fit, so a two-byte character is never split. Example: plen 5 and clipboard "あいう" (6
            // bytes). len starts at 3; 6>5, so len becomes 2; 4 fits, and "あい" is inserted.
            while (len > 0 && enc.GetByteCount(pasttext.Substring(0, len)) > plen)
            {
                len--;
            }
            this.SelectedText = pasttext.Substring(0, len);
        }

        /// <summary>
        /// Ctrl+V と Shift+Insert の貼り付けを OnPaste で行います
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Both paste shortcuts are consumed here and never reach the default paste, so
            // keyboard pastes always go through the byte check.
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                OnPaste(EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ComboBoxEx_SelectedValueChanged(object sender, EventArgs e)
        {
            // Passes null sender and arguments, so pValueUpdateReq handlers receive nulls when
            // raised from a selection change.
            ComboBoxEx_Validated(null, null);
        }

        private void ComboBoxEx_TextChanged(object sender, EventArgs e)
        {
            ComboBoxEx_Validated(sender, e);
        }

        private void ComboBoxEx_Validated(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // With no reference value there is nothing to compare, so the default colours are
                // restored.
                if (this.mCheckValue == null)
                {
                    this.BackColor = this.pDefaultBackColor;
                    this.ForeColor = this.pDefaultForeColor;
                    return;
                }

                // When Text is null, the control counts as changed unless the reference value is
                // an empty string.
                if (this.Text == null)
                {
                    if (!this.mCheckValue.Equals(String.Empty) & this.Text == null)
                    {
                        if (this.pValueUpdateReq != null) // デリゲートに関連つけられているメソッドがあるか
                        {
                            this.pValueUpdateReq(sender, e); // イベントを発生させる
                        }
                        this.BackColor = this.pCangingBackColor;
                        this.ForeColor = this.pCangingForeColor;
                    }
                    else
                    {
                        this.BackColor = this.pDefaultBackColor;
                        this.ForeColor = this.pDefaultForeColor;
                    }
                }
                else if (this.mCheckValue.ToString() != this.Text.ToString())
                {
                    // Values are compared by string form. A reference value of 5 matches Text "5",
                    // but Text "05" counts as changed.
                    if (this.pValueUpdateReq != null) // デリゲートに関連つけられているメソッドがあるか
                    {
                        this.pValueUpdateReq(sender, e); // イベントを発生させる
                    }
                    this.BackColor = this.pCangingBackColor;
                    this.ForeColor = this.pCangingForeColor;
                }
                else
                {
                    this.BackColor = this.pDefaultBackColor;
                    this.ForeColor = this.pDefaultForeColor;
                }
            }
            catch (Exception ex)
            {
                // An exception from a handler or a colour change is shown in a message box instead
                // of propagating; the finally block always restores the cursor.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public ExComboBox()
        {
            this.InitializeComponent();

            this.pMaxByteLength = 65535;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// データの変更を知らせるための関数を宣言します。
        /// </summary>
        /// <param name="sender">object型のsender</param>
        /// <param name="e">EventArgs型のe</param>
        public delegate void pValueUpdateReqEventHandler(object sender, EventArgs e);
    }
}
