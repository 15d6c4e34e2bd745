namespace AnalysisMD
{
    partial class frmTransmitterSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIDCap = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblNameCap = new System.Windows.Forms.Label();
            this.txtName = new ExTextBox();
            this.lblGroupCap = new System.Windows.Forms.Label();
            this.cmbGroup = new AnalysisMD.ctl.ExComboBox();
            this.lblSamplingCap = new System.Windows.Forms.Label();
            this.cmbSampling = new AnalysisMD.ctl.ExComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCH1 = new System.Windows.Forms.TabPage();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.txtUnit1 = new ExTextBox();
            this.lblDecimal1 = new System.Windows.Forms.Label();
            this.numDecimal1 = new System.Windows.Forms.NumericUpDown();
            this.ucCH1 = new ucCH();
            this.tabCH2 = new System.Windows.Forms.TabPage();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.txtUnit2 = new ExTextBox();
            this.lblDecimal2 = new System.Windows.Forms.Label();
            this.numDecimal2 = new System.Windows.Forms.NumericUpDown();
            this.ucCH2 = new ucCH();
            this.progSetting = new System.Windows.Forms.ProgressBar();
            this.lblComStatus = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimal1)).BeginInit();
            this.tabCH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimal2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIDCap
            // 
            this.lblIDCap.AutoSize = true;
            this.lblIDCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIDCap.Location = new System.Drawing.Point(20, 20);
            this.lblIDCap.Text = "送信器ID";
            this.lblIDCap.Name = "lblIDCap";
            this.lblIDCap.TabIndex = 0;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.White;
            this.lblID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(130, 16);
            this.lblID.Size = new System.Drawing.Size(150, 24);
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblID.Name = "lblID";
            this.lblID.TabIndex = 1;
            // 
            // lblNameCap
            // 
            this.lblNameCap.AutoSize = true;
            this.lblNameCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNameCap.Location = new System.Drawing.Point(20, 55);
            this.lblNameCap.Text = "送信器名称";
            this.lblNameCap.Name = "lblNameCap";
            this.lblNameCap.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.Location = new System.Drawing.Point(130, 51);
            this.txtName.Size = new System.Drawing.Size(300, 23);
            this.txtName.pMaxByteLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 3;
            // 
            // lblGroupCap
            // 
            this.lblGroupCap.AutoSize = true;
            this.lblGroupCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroupCap.Location = new System.Drawing.Point(20, 90);
            this.lblGroupCap.Text = "グループ";
            this.lblGroupCap.Name = "lblGroupCap";
            this.lblGroupCap.TabIndex = 4;
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(130, 86);
            this.cmbGroup.Size = new System.Drawing.Size(200, 24);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.TabIndex = 5;
            // 
            // lblSamplingCap
            // 
            this.lblSamplingCap.AutoSize = true;
            this.lblSamplingCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSamplingCap.Location = new System.Drawing.Point(20, 125);
            this.lblSamplingCap.Text = "収録間隔";
            this.lblSamplingCap.Name = "lblSamplingCap";
            this.lblSamplingCap.TabIndex = 6;
            // 
            // cmbSampling
            // 
            this.cmbSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampling.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSampling.FormattingEnabled = true;
            this.cmbSampling.Location = new System.Drawing.Point(130, 121);
            this.cmbSampling.Size = new System.Drawing.Size(120, 24);
            this.cmbSampling.Name = "cmbSampling";
            this.cmbSampling.TabIndex = 7;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCH1);
            this.tabControl1.Controls.Add(this.tabCH2);
            this.tabControl1.Location = new System.Drawing.Point(12, 158);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(576, 375);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 8;
            // 
            // tabCH1
            // 
            this.tabCH1.Controls.Add(this.lblUnit1);
            this.tabCH1.Controls.Add(this.txtUnit1);
            this.tabCH1.Controls.Add(this.lblDecimal1);
            this.tabCH1.Controls.Add(this.numDecimal1);
            this.tabCH1.Controls.Add(this.ucCH1);
            this.tabCH1.Location = new System.Drawing.Point(4, 26);
            this.tabCH1.Size = new System.Drawing.Size(568, 345);
            this.tabCH1.Text = "CH1";
            this.tabCH1.Name = "tabCH1";
            this.tabCH1.TabIndex = 9;
            this.tabCH1.UseVisualStyleBackColor = true;
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnit1.Location = new System.Drawing.Point(10, 10);
            this.lblUnit1.Text = "単位";
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.TabIndex = 10;
            // 
            // txtUnit1
            // 
            this.txtUnit1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUnit1.Location = new System.Drawing.Point(60, 6);
            this.txtUnit1.Size = new System.Drawing.Size(80, 23);
            this.txtUnit1.pMaxByteLength = 8;
            this.txtUnit1.Name = "txtUnit1";
            this.txtUnit1.TabIndex = 11;
            // 
            // lblDecimal1
            // 
            this.lblDecimal1.AutoSize = true;
            this.lblDecimal1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDecimal1.Location = new System.Drawing.Point(170, 10);
            this.lblDecimal1.Text = "小数点桁数";
            this.lblDecimal1.Name = "lblDecimal1";
            this.lblDecimal1.TabIndex = 12;
            // 
            // numDecimal1
            // 
            this.numDecimal1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numDecimal1.Location = new System.Drawing.Point(280, 6);
            this.numDecimal1.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.numDecimal1.Size = new System.Drawing.Size(50, 23);
            this.numDecimal1.Name = "numDecimal1";
            this.numDecimal1.TabIndex = 13;
            // 
            // ucCH1
            // 
            this.ucCH1.Location = new System.Drawing.Point(4, 36);
            this.ucCH1.Size = new System.Drawing.Size(551, 282);
            this.ucCH1.Name = "ucCH1";
            this.ucCH1.TabIndex = 14;
            // 
            // tabCH2
            // 
            this.tabCH2.Controls.Add(this.lblUnit2);
            this.tabCH2.Controls.Add(this.txtUnit2);
            this.tabCH2.Controls.Add(this.lblDecimal2);
            this.tabCH2.Controls.Add(this.numDecimal2);
            this.tabCH2.Controls.Add(this.ucCH2);
            this.tabCH2.Location = new System.Drawing.Point(4, 26);
            this.tabCH2.Size = new System.Drawing.Size(568, 345);
            this.tabCH2.Text = "CH2";
            this.tabCH2.Name = "tabCH2";
            this.tabCH2.TabIndex = 15;
            this.tabCH2.UseVisualStyleBackColor = true;
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnit2.Location = new System.Drawing.Point(10, 10);
            this.lblUnit2.Text = "単位";
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.TabIndex = 16;
            // 
            // txtUnit2
            // 
            this.txtUnit2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUnit2.Location = new System.Drawing.Point(60, 6);
            this.txtUnit2.Size = new System.Drawing.Size(80, 23);
            this.txtUnit2.pMaxByteLength = 8;
            this.txtUnit2.Name = "txtUnit2";
            this.txtUnit2.TabIndex = 17;
            // 
            // lblDecimal2
            // 
            this.lblDecimal2.AutoSize = true;
            this.lblDecimal2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDecimal2.Location = new System.Drawing.Point(170, 10);
            this.lblDecimal2.Text = "小数点桁数";
            this.lblDecimal2.Name = "lblDecimal2";
            this.lblDecimal2.TabIndex = 18;
            // 
            // numDecimal2
            // 
            this.numDecimal2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numDecimal2.Location = new System.Drawing.Point(280, 6);
            this.numDecimal2.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.numDecimal2.Size = new System.Drawing.Size(50, 23);
            this.numDecimal2.Name = "numDecimal2";
            this.numDecimal2.TabIndex = 19;
            // 
            // ucCH2
            // 
            this.ucCH2.Location = new System.Drawing.Point(4, 36);
            this.ucCH2.Size = new System.Drawing.Size(551, 282);
            this.ucCH2.Name = "ucCH2";
            this.ucCH2.TabIndex = 20;
            // 
            // progSetting
            // 
            this.progSetting.Location = new System.Drawing.Point(12, 544);
            this.progSetting.Size = new System.Drawing.Size(200, 28);
            this.progSetting.Name = "progSetting";
            this.progSetting.TabIndex = 21;
            // 
            // lblComStatus
            // 
            this.lblComStatus.BackColor = System.Drawing.Color.White;
            this.lblComStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComStatus.Location = new System.Drawing.Point(218, 544);
            this.lblComStatus.Size = new System.Drawing.Size(100, 28);
            this.lblComStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComStatus.Name = "lblComStatus";
            this.lblComStatus.TabIndex = 22;
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRead.Location = new System.Drawing.Point(330, 541);
            this.btnRead.Size = new System.Drawing.Size(80, 33);
            this.btnRead.Text = "読込";
            this.btnRead.Name = "btnRead";
            this.btnRead.TabIndex = 23;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWrite.Location = new System.Drawing.Point(415, 541);
            this.btnWrite.Size = new System.Drawing.Size(80, 33);
            this.btnWrite.Text = "書込";
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.TabIndex = 24;
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(500, 541);
            this.btnClose.Size = new System.Drawing.Size(88, 33);
            this.btnClose.Text = "閉じる";
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 25;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTransmitterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(600, 585);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.lblComStatus);
            this.Controls.Add(this.progSetting);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cmbSampling);
            this.Controls.Add(this.lblSamplingCap);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblGroupCap);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNameCap);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblIDCap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmTransmitterSetting";
            this.Text = "送信器設定";
            this.Load += new System.EventHandler(this.frmTransmitterSetting_Load);
            this.Shown += new System.EventHandler(this.frmTransmitterSetting_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransmitterSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numDecimal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimal2)).EndInit();
            this.tabCH2.ResumeLayout(false);
            this.tabCH2.PerformLayout();
            this.tabCH1.ResumeLayout(false);
            this.tabCH1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblIDCap;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblNameCap;
        private ExTextBox txtName;
        private System.Windows.Forms.Label lblGroupCap;
        private AnalysisMD.ctl.ExComboBox cmbGroup;
        private System.Windows.Forms.Label lblSamplingCap;
        private AnalysisMD.ctl.ExComboBox cmbSampling;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCH1;
        private System.Windows.Forms.Label lblUnit1;
        private ExTextBox txtUnit1;
        private System.Windows.Forms.Label lblDecimal1;
        private System.Windows.Forms.NumericUpDown numDecimal1;
        private ucCH ucCH1;
        private System.Windows.Forms.TabPage tabCH2;
        private System.Windows.Forms.Label lblUnit2;
        private ExTextBox txtUnit2;
        private System.Windows.Forms.Label lblDecimal2;
        private System.Windows.Forms.NumericUpDown numDecimal2;
        private ucCH ucCH2;
        private System.Windows.Forms.ProgressBar progSetting;
        private System.Windows.Forms.Label lblComStatus;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
