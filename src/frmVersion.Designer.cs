namespace AnalysisMD
{
    partial class frmVersion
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAppCap = new System.Windows.Forms.Label();
            this.lblAppVersion = new System.Windows.Forms.Label();
            this.lblReceiverCap = new System.Windows.Forms.Label();
            this.lblReceiverVersion = new System.Windows.Forms.Label();
            this.grpSound = new System.Windows.Forms.GroupBox();
            this.rdoSound0 = new System.Windows.Forms.RadioButton();
            this.rdoSound1 = new System.Windows.Forms.RadioButton();
            this.rdoSound2 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSound.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Text = "ワイヤレスウォッチャ アプリケーションソフト";
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // lblAppCap
            // 
            this.lblAppCap.AutoSize = true;
            this.lblAppCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAppCap.Location = new System.Drawing.Point(20, 60);
            this.lblAppCap.Text = "アプリケーション";
            this.lblAppCap.Name = "lblAppCap";
            this.lblAppCap.TabIndex = 1;
            // 
            // lblAppVersion
            // 
            this.lblAppVersion.BackColor = System.Drawing.Color.White;
            this.lblAppVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAppVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAppVersion.Location = new System.Drawing.Point(160, 56);
            this.lblAppVersion.Size = new System.Drawing.Size(270, 24);
            this.lblAppVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAppVersion.Name = "lblAppVersion";
            this.lblAppVersion.TabIndex = 2;
            // 
            // lblReceiverCap
            // 
            this.lblReceiverCap.AutoSize = true;
            this.lblReceiverCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiverCap.Location = new System.Drawing.Point(20, 95);
            this.lblReceiverCap.Text = "受信器";
            this.lblReceiverCap.Name = "lblReceiverCap";
            this.lblReceiverCap.TabIndex = 3;
            // 
            // lblReceiverVersion
            // 
            this.lblReceiverVersion.BackColor = System.Drawing.Color.White;
            this.lblReceiverVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReceiverVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiverVersion.Location = new System.Drawing.Point(160, 91);
            this.lblReceiverVersion.Size = new System.Drawing.Size(270, 24);
            this.lblReceiverVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReceiverVersion.Name = "lblReceiverVersion";
            this.lblReceiverVersion.TabIndex = 4;
            // 
            // grpSound
            // 
            this.grpSound.Controls.Add(this.rdoSound0);
            this.grpSound.Controls.Add(this.rdoSound1);
            this.grpSound.Controls.Add(this.rdoSound2);
            this.grpSound.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpSound.Location = new System.Drawing.Point(20, 130);
            this.grpSound.Size = new System.Drawing.Size(410, 95);
            this.grpSound.Text = "警報サウンド";
            this.grpSound.Name = "grpSound";
            this.grpSound.TabIndex = 5;
            // 
            // rdoSound0
            // 
            this.rdoSound0.AutoSize = true;
            this.rdoSound0.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoSound0.Location = new System.Drawing.Point(15, 28);
            this.rdoSound0.Text = "ビープ音";
            this.rdoSound0.Name = "rdoSound0";
            this.rdoSound0.TabIndex = 6;
            this.rdoSound0.UseVisualStyleBackColor = true;
            // 
            // rdoSound1
            // 
            this.rdoSound1.AutoSize = true;
            this.rdoSound1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoSound1.Location = new System.Drawing.Point(140, 28);
            this.rdoSound1.Text = "一般警告音";
            this.rdoSound1.Name = "rdoSound1";
            this.rdoSound1.TabIndex = 7;
            this.rdoSound1.UseVisualStyleBackColor = true;
            // 
            // rdoSound2
            // 
            this.rdoSound2.AutoSize = true;
            this.rdoSound2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoSound2.Location = new System.Drawing.Point(15, 60);
            this.rdoSound2.Text = "システムエラー音";
            this.rdoSound2.Name = "rdoSound2";
            this.rdoSound2.TabIndex = 8;
            this.rdoSound2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(190, 240);
            this.btnOk.Size = new System.Drawing.Size(119, 33);
            this.btnOk.Text = "OK";
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 10;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(311, 240);
            this.btnCancel.Size = new System.Drawing.Size(119, 33);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 11;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(450, 285);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpSound);
            this.Controls.Add(this.lblReceiverVersion);
            this.Controls.Add(this.lblReceiverCap);
            this.Controls.Add(this.lblAppVersion);
            this.Controls.Add(this.lblAppCap);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmVersion";
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.frmVersion_Load);
            this.Shown += new System.EventHandler(this.frmVersion_Shown);
            this.grpSound.ResumeLayout(false);
            this.grpSound.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAppCap;
        private System.Windows.Forms.Label lblAppVersion;
        private System.Windows.Forms.Label lblReceiverCap;
        private System.Windows.Forms.Label lblReceiverVersion;
        private System.Windows.Forms.GroupBox grpSound;
        private System.Windows.Forms.RadioButton rdoSound0;
        private System.Windows.Forms.RadioButton rdoSound1;
        private System.Windows.Forms.RadioButton rdoSound2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
