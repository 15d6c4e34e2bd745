namespace AnalysisMD
{
    partial class frmReceiverSetting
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
            this.ucMonitor1 = new AnalysisMD.uc.ucMonitor();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.grpPoint = new System.Windows.Forms.GroupBox();
            this.lblPoint1 = new System.Windows.Forms.Label();
            this.cmbPoint1 = new AnalysisMD.ctl.ExComboBox();
            this.lblPoint2 = new System.Windows.Forms.Label();
            this.cmbPoint2 = new AnalysisMD.ctl.ExComboBox();
            this.lblPointAction = new System.Windows.Forms.Label();
            this.cmbPointAction = new AnalysisMD.ctl.ExComboBox();
            this.lblPolarity = new System.Windows.Forms.Label();
            this.cmbPolarity = new AnalysisMD.ctl.ExComboBox();
            this.chkKeyLock = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIDCap
            // 
            this.lblIDCap.AutoSize = true;
            this.lblIDCap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIDCap.Location = new System.Drawing.Point(20, 20);
            this.lblIDCap.Text = "受信器ID";
            this.lblIDCap.Name = "lblIDCap";
            this.lblIDCap.TabIndex = 0;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.White;
            this.lblID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(140, 16);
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
            this.lblNameCap.Text = "受信器名称";
            this.lblNameCap.Name = "lblNameCap";
            this.lblNameCap.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.Location = new System.Drawing.Point(140, 51);
            this.txtName.Size = new System.Drawing.Size(300, 23);
            this.txtName.pMaxByteLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 3;
            // 
            // ucMonitor1
            // 
            this.ucMonitor1.Location = new System.Drawing.Point(12, 88);
            this.ucMonitor1.Size = new System.Drawing.Size(325, 387);
            this.ucMonitor1.Name = "ucMonitor1";
            this.ucMonitor1.TabIndex = 4;
            // 
            // btnUp
            // 
            this.btnUp.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUp.Location = new System.Drawing.Point(345, 128);
            this.btnUp.Size = new System.Drawing.Size(80, 30);
            this.btnUp.Text = "上へ";
            this.btnUp.Name = "btnUp";
            this.btnUp.TabIndex = 5;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDown.Location = new System.Drawing.Point(345, 164);
            this.btnDown.Size = new System.Drawing.Size(80, 30);
            this.btnDown.Text = "下へ";
            this.btnDown.Name = "btnDown";
            this.btnDown.TabIndex = 6;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // grpPoint
            // 
            this.grpPoint.Controls.Add(this.lblPoint1);
            this.grpPoint.Controls.Add(this.cmbPoint1);
            this.grpPoint.Controls.Add(this.lblPoint2);
            this.grpPoint.Controls.Add(this.cmbPoint2);
            this.grpPoint.Controls.Add(this.lblPointAction);
            this.grpPoint.Controls.Add(this.cmbPointAction);
            this.grpPoint.Controls.Add(this.lblPolarity);
            this.grpPoint.Controls.Add(this.cmbPolarity);
            this.grpPoint.Controls.Add(this.chkKeyLock);
            this.grpPoint.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpPoint.Location = new System.Drawing.Point(345, 205);
            this.grpPoint.Size = new System.Drawing.Size(200, 270);
            this.grpPoint.Text = "接点・入力";
            this.grpPoint.Name = "grpPoint";
            this.grpPoint.TabIndex = 7;
            // 
            // lblPoint1
            // 
            this.lblPoint1.AutoSize = true;
            this.lblPoint1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPoint1.Location = new System.Drawing.Point(10, 26);
            this.lblPoint1.Text = "接点1";
            this.lblPoint1.Name = "lblPoint1";
            this.lblPoint1.TabIndex = 8;
            // 
            // cmbPoint1
            // 
            this.cmbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPoint1.FormattingEnabled = true;
            this.cmbPoint1.Items.AddRange(new object[] {
            "設定無し",
            "計測警報",
            "機器異常",
            "通信異常"});
            this.cmbPoint1.Location = new System.Drawing.Point(10, 46);
            this.cmbPoint1.Size = new System.Drawing.Size(180, 24);
            this.cmbPoint1.Name = "cmbPoint1";
            this.cmbPoint1.TabIndex = 9;
            // 
            // lblPoint2
            // 
            this.lblPoint2.AutoSize = true;
            this.lblPoint2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPoint2.Location = new System.Drawing.Point(10, 76);
            this.lblPoint2.Text = "接点2";
            this.lblPoint2.Name = "lblPoint2";
            this.lblPoint2.TabIndex = 10;
            // 
            // cmbPoint2
            // 
            this.cmbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPoint2.FormattingEnabled = true;
            this.cmbPoint2.Items.AddRange(new object[] {
            "設定無し",
            "計測警報",
            "機器異常",
            "通信異常"});
            this.cmbPoint2.Location = new System.Drawing.Point(10, 96);
            this.cmbPoint2.Size = new System.Drawing.Size(180, 24);
            this.cmbPoint2.Name = "cmbPoint2";
            this.cmbPoint2.TabIndex = 11;
            // 
            // lblPointAction
            // 
            this.lblPointAction.AutoSize = true;
            this.lblPointAction.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPointAction.Location = new System.Drawing.Point(10, 126);
            this.lblPointAction.Text = "接点動作";
            this.lblPointAction.Name = "lblPointAction";
            this.lblPointAction.TabIndex = 12;
            // 
            // cmbPointAction
            // 
            this.cmbPointAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPointAction.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPointAction.FormattingEnabled = true;
            this.cmbPointAction.Items.AddRange(new object[] {
            "1点入力",
            "2点入力"});
            this.cmbPointAction.Location = new System.Drawing.Point(10, 146);
            this.cmbPointAction.Size = new System.Drawing.Size(180, 24);
            this.cmbPointAction.Name = "cmbPointAction";
            this.cmbPointAction.TabIndex = 13;
            // 
            // lblPolarity
            // 
            this.lblPolarity.AutoSize = true;
            this.lblPolarity.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPolarity.Location = new System.Drawing.Point(10, 176);
            this.lblPolarity.Text = "入力論理";
            this.lblPolarity.Name = "lblPolarity";
            this.lblPolarity.TabIndex = 14;
            // 
            // cmbPolarity
            // 
            this.cmbPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolarity.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPolarity.FormattingEnabled = true;
            this.cmbPolarity.Items.AddRange(new object[] {
            "正論理",
            "負論理"});
            this.cmbPolarity.Location = new System.Drawing.Point(10, 196);
            this.cmbPolarity.Size = new System.Drawing.Size(180, 24);
            this.cmbPolarity.Name = "cmbPolarity";
            this.cmbPolarity.TabIndex = 15;
            // 
            // chkKeyLock
            // 
            this.chkKeyLock.AutoSize = true;
            this.chkKeyLock.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLock.Location = new System.Drawing.Point(10, 234);
            this.chkKeyLock.Text = "キーロック";
            this.chkKeyLock.Name = "chkKeyLock";
            this.chkKeyLock.TabIndex = 16;
            this.chkKeyLock.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRead.Location = new System.Drawing.Point(235, 487);
            this.btnRead.Size = new System.Drawing.Size(90, 33);
            this.btnRead.Text = "読込";
            this.btnRead.Name = "btnRead";
            this.btnRead.TabIndex = 17;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(331, 487);
            this.btnOk.Size = new System.Drawing.Size(100, 33);
            this.btnOk.Text = "書込";
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 18;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(437, 487);
            this.btnCancel.Size = new System.Drawing.Size(110, 33);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 19;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmReceiverSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(560, 532);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.grpPoint);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.ucMonitor1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNameCap);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblIDCap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmReceiverSetting";
            this.Text = "受信器設定";
            this.Load += new System.EventHandler(this.frmReceiverSetting_Load);
            this.Shown += new System.EventHandler(this.frmReceiverSetting_Shown);
            this.grpPoint.ResumeLayout(false);
            this.grpPoint.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblIDCap;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblNameCap;
        private ExTextBox txtName;
        private AnalysisMD.uc.ucMonitor ucMonitor1;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.GroupBox grpPoint;
        private System.Windows.Forms.Label lblPoint1;
        private AnalysisMD.ctl.ExComboBox cmbPoint1;
        private System.Windows.Forms.Label lblPoint2;
        private AnalysisMD.ctl.ExComboBox cmbPoint2;
        private System.Windows.Forms.Label lblPointAction;
        private AnalysisMD.ctl.ExComboBox cmbPointAction;
        private System.Windows.Forms.Label lblPolarity;
        private AnalysisMD.ctl.ExComboBox cmbPolarity;
        private System.Windows.Forms.CheckBox chkKeyLock;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
