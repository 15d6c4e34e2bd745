/*
 * Base form for child screens. Each instance creates its own message, GlobalData, debug log,
 * database-operations and ComMD helpers. Callers can read or replace these through the public
 * properties, so several screens can share one set. The form also holds a frmMenu reference, a
 * scrollable client area and the same p_IsClose class-style switch as BaseForm.
 */
namespace AnalysisMD.ctl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class ChildForm : Form
    {
        /// <summary>
        /// Each helper is created per instance at construction. Assigning through p_data, p_MDBopr
        /// or p_Com swaps in the object that later calls on this form use.
        /// </summary>
        protected AnalysisMD.Message m_msg = new AnalysisMD.Message();
        protected GlobalData m_data = new GlobalData();
        protected clsDebugLog m_debug = new clsDebugLog();
        protected DataBaseOperations m_mdbopr = new DataBaseOperations();
        private bool m_isClose = true;
        /// <summary>
        /// Nothing here assigns it, so it stays null until a caller sets p_MenuForm.
        /// </summary>
        private frmMenu m_MenuForm;
        protected ComMD m_com = new ComMD();
        private IContainer components;

        public ChildForm()
        {
            this.InitializeComponent();
        }

        private void ChildForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the same field as p_data, so an object assigned through p_data is what this
        /// returns.
        /// </summary>
        public GlobalData GetData()
        {
            return this.m_data;
        }

        [DefaultValue(true), Category("オリジナル"), Description("フォームを閉じることが可能"), Browsable(true)]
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

        [Browsable(false)]
        public frmMenu p_MenuForm
        {
            get
            {
                return this.m_MenuForm;
            }
            set
            {
                this.m_MenuForm = value;
            }
        }

        [Browsable(false)]
        public DataBaseOperations p_MDBopr
        {
            get
            {
                return this.m_mdbopr;
            }
            set
            {
                this.m_mdbopr = value;
            }
        }

        [Browsable(false)]
        public ComMD p_Com
        {
            get
            {
                return this.m_com;
            }
            set
            {
                this.m_com = value;
            }
        }

        [Browsable(false)]
        public GlobalData p_data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }
        /// <summary>
        /// Same rule as BaseForm: it is read at handle creation, and when p_IsClose is false bit
        /// 0x200 is added to the class style.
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

        /// <summary>
        /// AutoScroll with a 500x300 minimum scroll size makes scrollbars appear once the client
        /// area shrinks below that size. Load is wired to an empty handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChildForm));
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(500, 300);
            base.ClientSize = new Size(0x3f8, 734);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "ChildForm";
            this.Text = "ChildForm";
            base.Load += new EventHandler(this.ChildForm_Load);
            base.ResumeLayout(false);
        }
    }
}
