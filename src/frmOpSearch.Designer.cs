namespace AnalysisMD
{
    partial class frmOpSearch
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.cmbUserID = new AnalysisMD.ctl.ExComboBox();
            this.chkUserID = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.lblDateSearch = new System.Windows.Forms.Label();
            this.ucPeriod1 = new AnalysisMD.uc.ucPeriod();
            this.gpPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbUserID
            // 
            this.cmbUserID.BackColor = System.Drawing.Color.White;
            this.cmbUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbUserID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbUserID.FormattingEnabled = true;
            this.cmbUserID.Location = new System.Drawing.Point(202, 28);
            this.cmbUserID.Name = "cmbUserID";
            this.cmbUserID.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbUserID.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbUserID.pCheckValue = null;
            this.cmbUserID.pDefaultBackColor = System.Drawing.Color.White;
            this.cmbUserID.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbUserID.Size = new System.Drawing.Size(215, 24);
            this.cmbUserID.TabIndex = 76;
            // 
            // chkUserID
            // 
            this.chkUserID.AutoSize = true;
            this.chkUserID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkUserID.Location = new System.Drawing.Point(58, 30);
            this.chkUserID.Name = "chkUserID";
            this.chkUserID.Size = new System.Drawing.Size(138, 20);
            this.chkUserID.TabIndex = 77;
            this.chkUserID.Text = "ユーザーIDで検索";
            this.chkUserID.UseVisualStyleBackColor = true;
            this.chkUserID.CheckedChanged += new System.EventHandler(this.chkUserID_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(260, 357);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 28);
            this.btnClose.TabIndex = 75;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(87, 357);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(108, 28);
            this.btnSearch.TabIndex = 74;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkPeriod
            // 
            this.chkPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPeriod.AutoSize = true;
            this.chkPeriod.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkPeriod.Location = new System.Drawing.Point(58, 93);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(15, 14);
            this.chkPeriod.TabIndex = 78;
            this.chkPeriod.UseVisualStyleBackColor = true;
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
            // 
            // gpPeriod
            // 
            this.gpPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gpPeriod.Controls.Add(this.lblDateSearch);
            this.gpPeriod.Controls.Add(this.ucPeriod1);
            this.gpPeriod.Location = new System.Drawing.Point(47, 90);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(333, 234);
            this.gpPeriod.TabIndex = 79;
            this.gpPeriod.TabStop = false;
            // 
            // lblDateSearch
            // 
            this.lblDateSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDateSearch.AutoSize = true;
            this.lblDateSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDateSearch.Location = new System.Drawing.Point(25, 1);
            this.lblDateSearch.Name = "lblDateSearch";
            this.lblDateSearch.Size = new System.Drawing.Size(85, 16);
            this.lblDateSearch.TabIndex = 80;
            this.lblDateSearch.Text = "日時で検索";
            // 
            // ucPeriod1
            // 
            this.ucPeriod1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucPeriod1.EndGroupNameSize = 12F;
            this.ucPeriod1.Location = new System.Drawing.Point(41, 23);
            this.ucPeriod1.Name = "ucPeriod1";
            this.ucPeriod1.Size = new System.Drawing.Size(254, 198);
            this.ucPeriod1.StartGroupNameSize = 12F;
            this.ucPeriod1.TabIndex = 67;
            // 
            // frmOpSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(441, 413);
            this.Controls.Add(this.chkPeriod);
            this.Controls.Add(this.gpPeriod);
            this.Controls.Add(this.cmbUserID);
            this.Controls.Add(this.chkUserID);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作履歴検索";
            this.Load += new System.EventHandler(this.frmOpSearch_Load);
            this.gpPeriod.ResumeLayout(false);
            this.gpPeriod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AnalysisMD.ctl.ExComboBox cmbUserID;
        private System.Windows.Forms.CheckBox chkUserID;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox chkPeriod;
        private System.Windows.Forms.GroupBox gpPeriod;
        private AnalysisMD.uc.ucPeriod ucPeriod1;
        private System.Windows.Forms.Label lblDateSearch;
    }
}
