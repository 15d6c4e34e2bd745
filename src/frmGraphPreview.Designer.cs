namespace AnalysisMD
{
    partial class frmGraphPreview
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphPreview));
            this.pnMain = new System.Windows.Forms.Panel();
            this.pnESignature = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.gpLevel = new System.Windows.Forms.GroupBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnESingnature = new System.Windows.Forms.Button();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.toolbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolbtnDataList = new System.Windows.Forms.ToolStripButton();
            this.toolcmbMagnification = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toollinkESignature = new System.Windows.Forms.ToolStripLabel();
            this.pnMain.SuspendLayout();
            this.pnESignature.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gpLevel.SuspendLayout();
            this.pnPreview.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnMain.BackColor = System.Drawing.Color.White;
            this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMain.Controls.Add(this.pnESignature);
            this.pnMain.Location = new System.Drawing.Point(0, 41);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(984, 612);
            this.pnMain.TabIndex = 4;
            // 
            // pnESignature
            // 
            this.pnESignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnESignature.BackColor = System.Drawing.Color.White;
            this.pnESignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnESignature.Controls.Add(this.groupBox2);
            this.pnESignature.Controls.Add(this.gpLevel);
            this.pnESignature.Location = new System.Drawing.Point(731, 0);
            this.pnESignature.Name = "pnESignature";
            this.pnESignature.Size = new System.Drawing.Size(251, 610);
            this.pnESignature.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblAuthor);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(9, 187);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 102);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "作成者";
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuthor.Location = new System.Drawing.Point(6, 31);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(90, 13);
            this.lblAuthor.TabIndex = 0;
            this.lblAuthor.Text = "作成ユーザー名";
            // 
            // gpLevel
            // 
            this.gpLevel.Controls.Add(this.lblUser);
            this.gpLevel.Controls.Add(this.btnESingnature);
            this.gpLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpLevel.Location = new System.Drawing.Point(9, 30);
            this.gpLevel.Name = "gpLevel";
            this.gpLevel.Size = new System.Drawing.Size(230, 91);
            this.gpLevel.TabIndex = 1;
            this.gpLevel.TabStop = false;
            this.gpLevel.Text = "レベル";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser.Location = new System.Drawing.Point(6, 32);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(90, 13);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "作成ユーザー名";
            // 
            // btnESingnature
            // 
            this.btnESingnature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnESingnature.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnESingnature.Location = new System.Drawing.Point(157, 55);
            this.btnESingnature.Name = "btnESingnature";
            this.btnESingnature.Size = new System.Drawing.Size(57, 25);
            this.btnESingnature.TabIndex = 8;
            this.btnESingnature.Text = "署名";
            this.btnESingnature.UseVisualStyleBackColor = true;
            this.btnESingnature.Click += new System.EventHandler(this.btnESingnature_Click);
            // 
            // pnPreview
            // 
            this.pnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnPreview.BackColor = System.Drawing.Color.White;
            this.pnPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPreview.Controls.Add(this.printPreviewControl1);
            this.pnPreview.Location = new System.Drawing.Point(0, 41);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Size = new System.Drawing.Size(730, 612);
            this.pnPreview.TabIndex = 4;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 0);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(728, 610);
            this.printPreviewControl1.TabIndex = 0;
            // 
            // toolbtnPrint
            // 
            this.toolbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnPrint.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnPrint.Image")));
            this.toolbtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbtnPrint.Name = "toolbtnPrint";
            this.toolbtnPrint.Size = new System.Drawing.Size(36, 35);
            this.toolbtnPrint.Click += new System.EventHandler(this.toolbtnPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtnPrint,
            this.toolStripSeparator1,
            this.toolbtnDataList,
            this.toolcmbMagnification});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(983, 38);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbtnDataList
            // 
            this.toolbtnDataList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnDataList.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnDataList.Image")));
            this.toolbtnDataList.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbtnDataList.Name = "toolbtnDataList";
            this.toolbtnDataList.Size = new System.Drawing.Size(36, 35);
            this.toolbtnDataList.Text = "グラフデータリスト表示";
            this.toolbtnDataList.Click += new System.EventHandler(this.toolbtnDataList_Click);
            // 
            // toolcmbMagnification
            // 
            this.toolcmbMagnification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolcmbMagnification.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolcmbMagnification.Items.AddRange(new object[] {
            "自動調整",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%",
            "125%",
            "150%",
            "175%",
            "200%",
            "300%"});
            this.toolcmbMagnification.Name = "toolcmbMagnification";
            this.toolcmbMagnification.Size = new System.Drawing.Size(121, 38);
            this.toolcmbMagnification.SelectedIndexChanged += new System.EventHandler(this.toolcmbMagnification_SelectedIndexChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toollinkESignature});
            this.toolStrip2.Location = new System.Drawing.Point(732, 1);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(251, 38);
            this.toolStrip2.TabIndex = 10;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // toollinkESignature
            // 
            this.toollinkESignature.ActiveLinkColor = System.Drawing.Color.Black;
            this.toollinkESignature.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toollinkESignature.IsLink = true;
            this.toollinkESignature.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.toollinkESignature.LinkColor = System.Drawing.Color.RoyalBlue;
            this.toollinkESignature.Name = "toollinkESignature";
            this.toollinkESignature.Size = new System.Drawing.Size(71, 35);
            this.toollinkESignature.Text = "電子署名";
            this.toollinkESignature.Click += new System.EventHandler(this.toolbtnESignature_Click);
            // 
            // frmGraphPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 654);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.pnPreview);
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmPreviewGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印刷プレビュー";
            this.Load += new System.EventHandler(this.frmGraphPreview_Load);
            this.Shown += new System.EventHandler(this.frmGraphPreview_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGraphPreview_FormClosed);
            this.pnMain.ResumeLayout(false);
            this.pnESignature.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gpLevel.ResumeLayout(false);
            this.gpLevel.PerformLayout();
            this.pnPreview.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.Panel pnESignature;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.GroupBox gpLevel;
        private System.Windows.Forms.Panel pnPreview;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.Button btnESingnature;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ToolStripButton toolbtnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toollinkESignature;
        private System.Windows.Forms.ToolStripButton toolbtnDataList;
        private System.Windows.Forms.ToolStripComboBox toolcmbMagnification;
    }
}
