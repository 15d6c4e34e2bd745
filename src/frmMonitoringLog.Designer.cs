namespace AnalysisMD
{
    partial class frmMonitoringLog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AnalysisMD.ExTextBox txtTerminal1;
        private AnalysisMD.ExTextBox txtTerminal2;
        private System.Windows.Forms.Label lblTerminal1;
        private System.Windows.Forms.Label lblTerminal2;
        private System.Windows.Forms.Label lblTerminal3;
        private System.Windows.Forms.Label lblTerminal4;
        private System.Windows.Forms.Label lblTerminal5;
        private AnalysisMD.ExTextBox txtTerminal5;
        private AnalysisMD.ExTextBox txtTerminal4;
        private AnalysisMD.ExTextBox txtTerminal3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkTerminal1;
        private System.Windows.Forms.CheckBox chkTerminal2;
        private System.Windows.Forms.CheckBox chkTerminal3;
        private System.Windows.Forms.CheckBox chkTerminal4;
        private System.Windows.Forms.CheckBox chkTerminal5;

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
            this.components = new System.ComponentModel.Container();
            this.txtTerminal1 = new AnalysisMD.ExTextBox();
            this.txtTerminal2 = new AnalysisMD.ExTextBox();
            this.txtTerminal3 = new AnalysisMD.ExTextBox();
            this.txtTerminal4 = new AnalysisMD.ExTextBox();
            this.txtTerminal5 = new AnalysisMD.ExTextBox();
            this.lblTerminal1 = new System.Windows.Forms.Label();
            this.lblTerminal2 = new System.Windows.Forms.Label();
            this.lblTerminal3 = new System.Windows.Forms.Label();
            this.lblTerminal4 = new System.Windows.Forms.Label();
            this.lblTerminal5 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkTerminal1 = new System.Windows.Forms.CheckBox();
            this.chkTerminal2 = new System.Windows.Forms.CheckBox();
            this.chkTerminal3 = new System.Windows.Forms.CheckBox();
            this.chkTerminal4 = new System.Windows.Forms.CheckBox();
            this.chkTerminal5 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtTerminal1
            // 
            this.txtTerminal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerminal1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerminal1.Location = new System.Drawing.Point(12, 62);
            this.txtTerminal1.Multiline = true;
            this.txtTerminal1.Name = "txtTerminal1";
            this.txtTerminal1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminal1.Size = new System.Drawing.Size(202, 496);
            this.txtTerminal1.TabIndex = 0;
            // 
            // txtTerminal2
            // 
            this.txtTerminal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerminal2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerminal2.Location = new System.Drawing.Point(222, 62);
            this.txtTerminal2.Multiline = true;
            this.txtTerminal2.Name = "txtTerminal2";
            this.txtTerminal2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminal2.Size = new System.Drawing.Size(202, 496);
            this.txtTerminal2.TabIndex = 1;
            // 
            // txtTerminal3
            // 
            this.txtTerminal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerminal3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerminal3.Location = new System.Drawing.Point(432, 62);
            this.txtTerminal3.Multiline = true;
            this.txtTerminal3.Name = "txtTerminal3";
            this.txtTerminal3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminal3.Size = new System.Drawing.Size(202, 496);
            this.txtTerminal3.TabIndex = 2;
            // 
            // txtTerminal4
            // 
            this.txtTerminal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerminal4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerminal4.Location = new System.Drawing.Point(642, 62);
            this.txtTerminal4.Multiline = true;
            this.txtTerminal4.Name = "txtTerminal4";
            this.txtTerminal4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminal4.Size = new System.Drawing.Size(202, 496);
            this.txtTerminal4.TabIndex = 3;
            // 
            // txtTerminal5
            // 
            this.txtTerminal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerminal5.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerminal5.Location = new System.Drawing.Point(854, 62);
            this.txtTerminal5.Multiline = true;
            this.txtTerminal5.Name = "txtTerminal5";
            this.txtTerminal5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminal5.Size = new System.Drawing.Size(202, 496);
            this.txtTerminal5.TabIndex = 4;
            // 
            // lblTerminal1
            // 
            this.lblTerminal1.BackColor = System.Drawing.Color.White;
            this.lblTerminal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerminal1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerminal1.Location = new System.Drawing.Point(12, 33);
            this.lblTerminal1.Name = "lblTerminal1";
            this.lblTerminal1.Size = new System.Drawing.Size(188, 23);
            this.lblTerminal1.TabIndex = 5;
            this.lblTerminal1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerminal2
            // 
            this.lblTerminal2.BackColor = System.Drawing.Color.White;
            this.lblTerminal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerminal2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerminal2.Location = new System.Drawing.Point(222, 33);
            this.lblTerminal2.Name = "lblTerminal2";
            this.lblTerminal2.Size = new System.Drawing.Size(188, 23);
            this.lblTerminal2.TabIndex = 6;
            this.lblTerminal2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerminal3
            // 
            this.lblTerminal3.BackColor = System.Drawing.Color.White;
            this.lblTerminal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerminal3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerminal3.Location = new System.Drawing.Point(432, 33);
            this.lblTerminal3.Name = "lblTerminal3";
            this.lblTerminal3.Size = new System.Drawing.Size(188, 23);
            this.lblTerminal3.TabIndex = 7;
            this.lblTerminal3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerminal4
            // 
            this.lblTerminal4.BackColor = System.Drawing.Color.White;
            this.lblTerminal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerminal4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerminal4.Location = new System.Drawing.Point(642, 33);
            this.lblTerminal4.Name = "lblTerminal4";
            this.lblTerminal4.Size = new System.Drawing.Size(188, 23);
            this.lblTerminal4.TabIndex = 8;
            this.lblTerminal4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerminal5
            // 
            this.lblTerminal5.BackColor = System.Drawing.Color.White;
            this.lblTerminal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerminal5.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerminal5.Location = new System.Drawing.Point(854, 33);
            this.lblTerminal5.Name = "lblTerminal5";
            this.lblTerminal5.Size = new System.Drawing.Size(188, 23);
            this.lblTerminal5.TabIndex = 9;
            this.lblTerminal5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.Location = new System.Drawing.Point(713, 578);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 35);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(857, 578);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(124, 35);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkTerminal1
            // 
            this.chkTerminal1.AutoSize = true;
            this.chkTerminal1.Location = new System.Drawing.Point(12, 12);
            this.chkTerminal1.Name = "chkTerminal1";
            this.chkTerminal1.Size = new System.Drawing.Size(91, 16);
            this.chkTerminal1.TabIndex = 12;
            this.chkTerminal1.Text = "ファイルに保存";
            this.chkTerminal1.UseVisualStyleBackColor = true;
            // 
            // chkTerminal2
            // 
            this.chkTerminal2.AutoSize = true;
            this.chkTerminal2.Location = new System.Drawing.Point(222, 12);
            this.chkTerminal2.Name = "chkTerminal2";
            this.chkTerminal2.Size = new System.Drawing.Size(91, 16);
            this.chkTerminal2.TabIndex = 13;
            this.chkTerminal2.Text = "ファイルに保存";
            this.chkTerminal2.UseVisualStyleBackColor = true;
            // 
            // chkTerminal3
            // 
            this.chkTerminal3.AutoSize = true;
            this.chkTerminal3.Location = new System.Drawing.Point(418, 12);
            this.chkTerminal3.Name = "chkTerminal3";
            this.chkTerminal3.Size = new System.Drawing.Size(91, 16);
            this.chkTerminal3.TabIndex = 14;
            this.chkTerminal3.Text = "ファイルに保存";
            this.chkTerminal3.UseVisualStyleBackColor = true;
            // 
            // chkTerminal4
            // 
            this.chkTerminal4.AutoSize = true;
            this.chkTerminal4.Location = new System.Drawing.Point(613, 12);
            this.chkTerminal4.Name = "chkTerminal4";
            this.chkTerminal4.Size = new System.Drawing.Size(91, 16);
            this.chkTerminal4.TabIndex = 15;
            this.chkTerminal4.Text = "ファイルに保存";
            this.chkTerminal4.UseVisualStyleBackColor = true;
            // 
            // chkTerminal5
            // 
            this.chkTerminal5.AutoSize = true;
            this.chkTerminal5.Location = new System.Drawing.Point(807, 12);
            this.chkTerminal5.Name = "chkTerminal5";
            this.chkTerminal5.Size = new System.Drawing.Size(91, 16);
            this.chkTerminal5.TabIndex = 16;
            this.chkTerminal5.Text = "ファイルに保存";
            this.chkTerminal5.UseVisualStyleBackColor = true;
            // 
            // frmMonitoringLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 624);
            this.Controls.Add(this.chkTerminal5);
            this.Controls.Add(this.chkTerminal4);
            this.Controls.Add(this.chkTerminal3);
            this.Controls.Add(this.chkTerminal2);
            this.Controls.Add(this.chkTerminal1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblTerminal5);
            this.Controls.Add(this.lblTerminal4);
            this.Controls.Add(this.lblTerminal3);
            this.Controls.Add(this.lblTerminal2);
            this.Controls.Add(this.lblTerminal1);
            this.Controls.Add(this.txtTerminal5);
            this.Controls.Add(this.txtTerminal4);
            this.Controls.Add(this.txtTerminal3);
            this.Controls.Add(this.txtTerminal2);
            this.Controls.Add(this.txtTerminal1);
            this.Name = "frmMonitoringLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "モニタリングログ";
            this.Load += new System.EventHandler(this.frmMonitorLog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
