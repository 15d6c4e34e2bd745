namespace AnalysisMD
{
    partial class frmManualRegTrn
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
            this.lvNoReg = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new NumTextBox16();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvNoReg
            // 
            this.lvNoReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colName});
            this.lvNoReg.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lvNoReg.FullRowSelect = true;
            this.lvNoReg.GridLines = true;
            this.lvNoReg.HideSelection = false;
            this.lvNoReg.Location = new System.Drawing.Point(12, 12);
            this.lvNoReg.MultiSelect = false;
            this.lvNoReg.Size = new System.Drawing.Size(360, 220);
            this.lvNoReg.View = System.Windows.Forms.View.Details;
            this.lvNoReg.Name = "lvNoReg";
            this.lvNoReg.TabIndex = 0;
            // 
            // colID
            // 
            this.colID.Text = "送信器ID";
            this.colID.Width = 110;
            this.colID.Name = "colID";
            // 
            // colName
            // 
            this.colName.Text = "送信器名称";
            this.colName.Width = 230;
            this.colName.Name = "colName";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(12, 247);
            this.lblID.Text = "送信器ID(16進)";
            this.lblID.Name = "lblID";
            this.lblID.TabIndex = 1;
            // 
            // txtID
            // 
            this.txtID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtID.Location = new System.Drawing.Point(150, 243);
            this.txtID.MaxLength = 8;
            this.txtID.Size = new System.Drawing.Size(120, 23);
            this.txtID.Name = "txtID";
            this.txtID.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 280);
            this.lblStatus.Size = new System.Drawing.Size(360, 28);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 3;
            // 
            // btnReg
            // 
            this.btnReg.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReg.Location = new System.Drawing.Point(132, 320);
            this.btnReg.Size = new System.Drawing.Size(119, 33);
            this.btnReg.Text = "登録";
            this.btnReg.Name = "btnReg";
            this.btnReg.TabIndex = 4;
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(253, 320);
            this.btnClose.Size = new System.Drawing.Size(119, 33);
            this.btnClose.Text = "閉じる";
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 5;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmManualRegTrn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(384, 365);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lvNoReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmManualRegTrn";
            this.Text = "送信器手動登録";
            this.Load += new System.EventHandler(this.frmManualRegTrn_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvNoReg;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Label lblID;
        private NumTextBox16 txtID;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Button btnClose;
    }
}
