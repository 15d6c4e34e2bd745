/*
 * Base window for dialogs. It is a fixed-size, centred dialog with no maximize or minimize box,
 * and p_IsClose can alter its window class style. It also has a helper that hides this form while
 * another form runs modally.
 */
namespace AnalysisMD.ctl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// フォームの基底クラス
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// デバッグ
        /// </summary>
        protected clsDebugLog m_debug = new clsDebugLog();

        private IContainer components;
        private bool m_isClose = true;

        public BaseForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 他のフォームを表示中に、このフォームは無効にします。
        /// </summary>
        /// <param name="_Form">表示するフォーム</param>
        protected void FormShowDialog(System.Windows.Forms.Form _Form)
        {
            // Hides this form while the dialog runs. ShowDialog blocks until the dialog closes,
            // and only then is this form shown again and given focus.
            this.Visible = false;
            _Form.ShowDialog();
            this.Visible = true;
            this.Focus();
        }

        [Category("オリジナル"), Browsable(true), Description("フォームを閉じることが可能"), DefaultValue(true)]
        public bool p_IsClose
        {
            get
            {
                return this.m_isClose;
            }
            set
            {
                this.m_isClose = value;
            }
        }

        /// <summary>
        /// CreateParams is read when the window handle is created, so p_IsClose must be set before
        /// the handle exists to take effect. When p_IsClose is false, bit 0x200 is ORed into the
        /// class style; otherwise the base parameters are returned unchanged.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                if (this.m_isClose)
                {
                    return base.CreateParams;

                }
                else
                {
                    CreateParams param = base.CreateParams;
                    param.ClassStyle |= 0x200;
                    return param;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseForm));
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1018, 708);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "BaseForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Title";
            base.ResumeLayout(false);
        }
    }
}
