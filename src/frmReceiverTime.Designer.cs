namespace AnalysisMD
{
    partial class frmReceiverTime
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
            this.lblVersionTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblReceiverIDTitle = new System.Windows.Forms.Label();
            this.lblReceiverID = new System.Windows.Forms.Label();
            this.lblClockTitle = new System.Windows.Forms.Label();
            this.lblClock = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.rdoPCTime = new System.Windows.Forms.RadioButton();
            this.rdoManual = new System.Windows.Forms.RadioButton();
            this.dtpClock = new System.Windows.Forms.DateTimePicker();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVersionTitle
            // 
            this.lblVersionTitle.AutoSize = true;
            this.lblVersionTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersionTitle.Location = new System.Drawing.Point(20, 24);
            this.lblVersionTitle.Name = "lblVersionTitle";
            this.lblVersionTitle.Size = new System.Drawing.Size(80, 16);
            this.lblVersionTitle.TabIndex = 0;
            this.lblVersionTitle.Text = "バージョン";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.White;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(140, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(260, 24);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReceiverIDTitle
            // 
            this.lblReceiverIDTitle.AutoSize = true;
            this.lblReceiverIDTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiverIDTitle.Location = new System.Drawing.Point(20, 56);
            this.lblReceiverIDTitle.Name = "lblReceiverIDTitle";
            this.lblReceiverIDTitle.Size = new System.Drawing.Size(72, 16);
            this.lblReceiverIDTitle.TabIndex = 2;
            this.lblReceiverIDTitle.Text = "受信器ID";
            // 
            // lblReceiverID
            // 
            this.lblReceiverID.BackColor = System.Drawing.Color.White;
            this.lblReceiverID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReceiverID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiverID.Location = new System.Drawing.Point(140, 52);
            this.lblReceiverID.Name = "lblReceiverID";
            this.lblReceiverID.Size = new System.Drawing.Size(260, 24);
            this.lblReceiverID.TabIndex = 3;
            this.lblReceiverID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClockTitle
            // 
            this.lblClockTitle.AutoSize = true;
            this.lblClockTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClockTitle.Location = new System.Drawing.Point(20, 88);
            this.lblClockTitle.Name = "lblClockTitle";
            this.lblClockTitle.Size = new System.Drawing.Size(80, 16);
            this.lblClockTitle.TabIndex = 4;
            this.lblClockTitle.Text = "受信器時刻";
            // 
            // lblClock
            // 
            this.lblClock.BackColor = System.Drawing.Color.White;
            this.lblClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClock.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClock.Location = new System.Drawing.Point(140, 84);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(260, 24);
            this.lblClock.TabIndex = 5;
            this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRead.Location = new System.Drawing.Point(292, 118);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(108, 28);
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // rdoPCTime
            // 
            this.rdoPCTime.AutoSize = true;
            this.rdoPCTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoPCTime.Checked = true;
            this.rdoPCTime.Location = new System.Drawing.Point(20, 162);
            this.rdoPCTime.Name = "rdoPCTime";
            this.rdoPCTime.Size = new System.Drawing.Size(78, 20);
            this.rdoPCTime.TabIndex = 7;
            this.rdoPCTime.TabStop = true;
            this.rdoPCTime.Text = "PC時刻";
            this.rdoPCTime.UseVisualStyleBackColor = true;
            // 
            // rdoManual
            // 
            this.rdoManual.AutoSize = true;
            this.rdoManual.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoManual.Location = new System.Drawing.Point(20, 192);
            this.rdoManual.Name = "rdoManual";
            this.rdoManual.Size = new System.Drawing.Size(90, 20);
            this.rdoManual.TabIndex = 8;
            this.rdoManual.Text = "指定時刻";
            this.rdoManual.UseVisualStyleBackColor = true;
            this.rdoManual.CheckedChanged += new System.EventHandler(this.rdoManual_CheckedChanged);
            // 
            // dtpClock
            // 
            this.dtpClock.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtpClock.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpClock.Enabled = false;
            this.dtpClock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpClock.Location = new System.Drawing.Point(120, 190);
            this.dtpClock.Name = "dtpClock";
            this.dtpClock.ShowUpDown = true;
            this.dtpClock.Size = new System.Drawing.Size(200, 23);
            this.dtpClock.TabIndex = 9;
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWrite.Location = new System.Drawing.Point(292, 158);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(108, 28);
            this.btnWrite.TabIndex = 10;
            this.btnWrite.Text = "書込";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(292, 224);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 28);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReceiverTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(420, 262);
            this.Controls.Add(this.lblVersionTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblReceiverIDTitle);
            this.Controls.Add(this.lblReceiverID);
            this.Controls.Add(this.lblClockTitle);
            this.Controls.Add(this.lblClock);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.rdoPCTime);
            this.Controls.Add(this.rdoManual);
            this.Controls.Add(this.dtpClock);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnClose);
            this.Name = "frmReceiverTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "受信器バージョン 時計";
            this.Shown += new System.EventHandler(this.frmReceiverTime_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblVersionTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblReceiverIDTitle;
        private System.Windows.Forms.Label lblReceiverID;
        private System.Windows.Forms.Label lblClockTitle;
        private System.Windows.Forms.Label lblClock;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.RadioButton rdoPCTime;
        private System.Windows.Forms.RadioButton rdoManual;
        private System.Windows.Forms.DateTimePicker dtpClock;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
