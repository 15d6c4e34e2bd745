namespace AnalysisMD
{
    partial class frmGroupSetting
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
            this.lblGroup1 = new System.Windows.Forms.Label();
            this.txtGroupName1 = new ExTextBox();
            this.btnColor1 = new System.Windows.Forms.Button();
            this.lblGroup2 = new System.Windows.Forms.Label();
            this.txtGroupName2 = new ExTextBox();
            this.btnColor2 = new System.Windows.Forms.Button();
            this.lblGroup3 = new System.Windows.Forms.Label();
            this.txtGroupName3 = new ExTextBox();
            this.btnColor3 = new System.Windows.Forms.Button();
            this.lblGroup4 = new System.Windows.Forms.Label();
            this.txtGroupName4 = new ExTextBox();
            this.btnColor4 = new System.Windows.Forms.Button();
            this.lblGroup5 = new System.Windows.Forms.Label();
            this.txtGroupName5 = new ExTextBox();
            this.btnColor5 = new System.Windows.Forms.Button();
            this.lblGroup6 = new System.Windows.Forms.Label();
            this.txtGroupName6 = new ExTextBox();
            this.btnColor6 = new System.Windows.Forms.Button();
            this.dgvGroup = new DispDataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroup1
            // 
            this.lblGroup1.AutoSize = true;
            this.lblGroup1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup1.Location = new System.Drawing.Point(20, 24);
            this.lblGroup1.Text = "グループ1";
            this.lblGroup1.Name = "lblGroup1";
            this.lblGroup1.TabIndex = 0;
            // 
            // txtGroupName1
            // 
            this.txtGroupName1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGroupName1.Location = new System.Drawing.Point(120, 20);
            this.txtGroupName1.Size = new System.Drawing.Size(200, 23);
            this.txtGroupName1.pMaxByteLength = 20;
            this.txtGroupName1.Name = "txtGroupName1";
            this.txtGroupName1.TabIndex = 1;
            this.txtGroupName1.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // btnColor1
            // 
            this.btnColor1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnColor1.Location = new System.Drawing.Point(330, 18);
            this.btnColor1.Size = new System.Drawing.Size(60, 28);
            this.btnColor1.Text = "色";
            this.btnColor1.Name = "btnColor1";
            this.btnColor1.TabIndex = 2;
            this.btnColor1.UseVisualStyleBackColor = true;
            this.btnColor1.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblGroup2
            // 
            this.lblGroup2.AutoSize = true;
            this.lblGroup2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup2.Location = new System.Drawing.Point(20, 62);
            this.lblGroup2.Text = "グループ2";
            this.lblGroup2.Name = "lblGroup2";
            this.lblGroup2.TabIndex = 3;
            // 
            // txtGroupName2
            // 
            this.txtGroupName2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGroupName2.Location = new System.Drawing.Point(120, 58);
            this.txtGroupName2.Size = new System.Drawing.Size(200, 23);
            this.txtGroupName2.pMaxByteLength = 20;
            this.txtGroupName2.Name = "txtGroupName2";
            this.txtGroupName2.TabIndex = 4;
            this.txtGroupName2.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // btnColor2
            // 
            this.btnColor2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnColor2.Location = new System.Drawing.Point(330, 56);
            this.btnColor2.Size = new System.Drawing.Size(60, 28);
            this.btnColor2.Text = "色";
            this.btnColor2.Name = "btnColor2";
            this.btnColor2.TabIndex = 5;
            this.btnColor2.UseVisualStyleBackColor = true;
            this.btnColor2.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblGroup3
            // 
            this.lblGroup3.AutoSize = true;
            this.lblGroup3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup3.Location = new System.Drawing.Point(20, 100);
            this.lblGroup3.Text = "グループ3";
            this.lblGroup3.Name = "lblGroup3";
            this.lblGroup3.TabIndex = 6;
            // 
            // txtGroupName3
            // 
            this.txtGroupName3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGroupName3.Location = new System.Drawing.Point(120, 96);
            this.txtGroupName3.Size = new System.Drawing.Size(200, 23);
            this.txtGroupName3.pMaxByteLength = 20;
            this.txtGroupName3.Name = "txtGroupName3";
            this.txtGroupName3.TabIndex = 7;
            this.txtGroupName3.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // btnColor3
            // 
            this.btnColor3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnColor3.Location = new System.Drawing.Point(330, 94);
            this.btnColor3.Size = new System.Drawing.Size(60, 28);
            this.btnColor3.Text = "色";
            this.btnColor3.Name = "btnColor3";
            this.btnColor3.TabIndex = 8;
            this.btnColor3.UseVisualStyleBackColor = true;
            this.btnColor3.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblGroup4
            // 
            this.lblGroup4.AutoSize = true;
            this.lblGroup4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup4.Location = new System.Drawing.Point(20, 138);
            this.lblGroup4.Text = "グループ4";
            this.lblGroup4.Name = "lblGroup4";
            this.lblGroup4.TabIndex = 9;
            // 
            // txtGroupName4
            // 
            this.txtGroupName4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGroupName4.Location = new System.Drawing.Point(120, 134);
            this.txtGroupName4.Size = new System.Drawing.Size(200, 23);
            this.txtGroupName4.pMaxByteLength = 20;
            this.txtGroupName4.Name = "txtGroupName4";
            this.txtGroupName4.TabIndex = 10;
            this.txtGroupName4.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // btnColor4
            // 
            this.btnColor4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnColor4.Location = new System.Drawing.Point(330, 132);
            this.btnColor4.Size = new System.Drawing.Size(60, 28);
            this.btnColor4.Text = "色";
            this.btnColor4.Name = "btnColor4";
            this.btnColor4.TabIndex = 11;
            this.btnColor4.UseVisualStyleBackColor = true;
            this.btnColor4.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblGroup5
            // 
            this.lblGroup5.AutoSize = true;
            this.lblGroup5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup5.Location = new System.Drawing.Point(20, 176);
            this.lblGroup5.Text = "グループ5";
            this.lblGroup5.Name = "lblGroup5";
            this.lblGroup5.TabIndex = 12;
            // 
            // txtGroupName5
            // 
            this.txtGroupName5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGroupName5.Location = new System.Drawing.Point(120, 172);
            this.txtGroupName5.Size = new System.Drawing.Size(200, 23);
            this.txtGroupName5.pMaxByteLength = 20;
            this.txtGroupName5.Name = "txtGroupName5";
            this.txtGroupName5.TabIndex = 13;
            this.txtGroupName5.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // btnColor5
            // 
            this.btnColor5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnColor5.Location = new System.Drawing.Point(330, 170);
            this.btnColor5.Size = new System.Drawing.Size(60, 28);
            this.btnColor5.Text = "色";
            this.btnColor5.Name = "btnColor5";
            this.btnColor5.TabIndex = 14;
            this.btnColor5.UseVisualStyleBackColor = true;
            this.btnColor5.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblGroup6
            // 
            this.lblGroup6.AutoSize = true;
            this.lblGroup6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup6.Location = new System.Drawing.Point(20, 214);
            this.lblGroup6.Text = "グループ6";
            this.lblGroup6.Name = "lblGroup6";
            this.lblGroup6.TabIndex = 15;
            // 
            // txtGroupName6
            // 
            this.txtGroupName6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGroupName6.Location = new System.Drawing.Point(120, 210);
            this.txtGroupName6.Size = new System.Drawing.Size(200, 23);
            this.txtGroupName6.pMaxByteLength = 20;
            this.txtGroupName6.Name = "txtGroupName6";
            this.txtGroupName6.TabIndex = 16;
            this.txtGroupName6.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // btnColor6
            // 
            this.btnColor6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnColor6.Location = new System.Drawing.Point(330, 208);
            this.btnColor6.Size = new System.Drawing.Size(60, 28);
            this.btnColor6.Text = "色";
            this.btnColor6.Name = "btnColor6";
            this.btnColor6.TabIndex = 17;
            this.btnColor6.UseVisualStyleBackColor = true;
            this.btnColor6.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // dgvGroup
            // 
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colName,
            this.colGroup});
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGroup.Location = new System.Drawing.Point(410, 15);
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowTemplate.Height = 23;
            this.dgvGroup.Size = new System.Drawing.Size(420, 330);
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.TabIndex = 18;
            this.dgvGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellValueChanged);
            this.dgvGroup.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGroup_CurrentCellDirtyStateChanged);
            // 
            // colID
            // 
            this.colID.HeaderText = "送信器ID";
            this.colID.ReadOnly = true;
            this.colID.Width = 90;
            this.colID.Name = "colID";
            // 
            // colName
            // 
            this.colName.HeaderText = "送信器名称";
            this.colName.ReadOnly = true;
            this.colName.Width = 180;
            this.colName.Name = "colName";
            // 
            // colGroup
            // 
            this.colGroup.HeaderText = "グループ";
            this.colGroup.Width = 130;
            this.colGroup.Name = "colGroup";
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.Location = new System.Drawing.Point(590, 358);
            this.btnSave.Size = new System.Drawing.Size(119, 33);
            this.btnSave.Text = "保存";
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 19;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(711, 358);
            this.btnClose.Size = new System.Drawing.Size(119, 33);
            this.btnClose.Text = "閉じる";
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 20;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGroupSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(845, 405);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvGroup);
            this.Controls.Add(this.btnColor6);
            this.Controls.Add(this.txtGroupName6);
            this.Controls.Add(this.lblGroup6);
            this.Controls.Add(this.btnColor5);
            this.Controls.Add(this.txtGroupName5);
            this.Controls.Add(this.lblGroup5);
            this.Controls.Add(this.btnColor4);
            this.Controls.Add(this.txtGroupName4);
            this.Controls.Add(this.lblGroup4);
            this.Controls.Add(this.btnColor3);
            this.Controls.Add(this.txtGroupName3);
            this.Controls.Add(this.lblGroup3);
            this.Controls.Add(this.btnColor2);
            this.Controls.Add(this.txtGroupName2);
            this.Controls.Add(this.lblGroup2);
            this.Controls.Add(this.btnColor1);
            this.Controls.Add(this.txtGroupName1);
            this.Controls.Add(this.lblGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmGroupSetting";
            this.Text = "グループ設定";
            this.Load += new System.EventHandler(this.frmGroupSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGroupSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblGroup1;
        private ExTextBox txtGroupName1;
        private System.Windows.Forms.Button btnColor1;
        private System.Windows.Forms.Label lblGroup2;
        private ExTextBox txtGroupName2;
        private System.Windows.Forms.Button btnColor2;
        private System.Windows.Forms.Label lblGroup3;
        private ExTextBox txtGroupName3;
        private System.Windows.Forms.Button btnColor3;
        private System.Windows.Forms.Label lblGroup4;
        private ExTextBox txtGroupName4;
        private System.Windows.Forms.Button btnColor4;
        private System.Windows.Forms.Label lblGroup5;
        private ExTextBox txtGroupName5;
        private System.Windows.Forms.Button btnColor5;
        private System.Windows.Forms.Label lblGroup6;
        private ExTextBox txtGroupName6;
        private System.Windows.Forms.Button btnColor6;
        private DispDataGridView dgvGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
