using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    partial class ucSendAddress : UserControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkGroup6 = new System.Windows.Forms.CheckBox();
            this.chkGroup5 = new System.Windows.Forms.CheckBox();
            this.chkGroup4 = new System.Windows.Forms.CheckBox();
            this.chkGroup3 = new System.Windows.Forms.CheckBox();
            this.chkGroup2 = new System.Windows.Forms.CheckBox();
            this.chkGroup1 = new System.Windows.Forms.CheckBox();
            this.chkLossLogData = new System.Windows.Forms.CheckBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.txtaddress = new AnalysisMD.ExTextBox();
            this.SuspendLayout();
            // 
            // chkGroup6
            // 
            this.chkGroup6.AutoSize = true;
            this.chkGroup6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup6.Location = new System.Drawing.Point(390, 63);
            this.chkGroup6.Name = "chkGroup6";
            this.chkGroup6.Size = new System.Drawing.Size(75, 17);
            this.chkGroup6.TabIndex = 40;
            this.chkGroup6.Text = "グループ6";
            this.chkGroup6.UseVisualStyleBackColor = true;
            // 
            // chkGroup5
            // 
            this.chkGroup5.AutoSize = true;
            this.chkGroup5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup5.Location = new System.Drawing.Point(206, 63);
            this.chkGroup5.Name = "chkGroup5";
            this.chkGroup5.Size = new System.Drawing.Size(75, 17);
            this.chkGroup5.TabIndex = 39;
            this.chkGroup5.Text = "グループ5";
            this.chkGroup5.UseVisualStyleBackColor = true;
            // 
            // chkGroup4
            // 
            this.chkGroup4.AutoSize = true;
            this.chkGroup4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup4.Location = new System.Drawing.Point(22, 63);
            this.chkGroup4.Name = "chkGroup4";
            this.chkGroup4.Size = new System.Drawing.Size(75, 17);
            this.chkGroup4.TabIndex = 38;
            this.chkGroup4.Text = "グループ4";
            this.chkGroup4.UseVisualStyleBackColor = true;
            // 
            // chkGroup3
            // 
            this.chkGroup3.AutoSize = true;
            this.chkGroup3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup3.Location = new System.Drawing.Point(390, 35);
            this.chkGroup3.Name = "chkGroup3";
            this.chkGroup3.Size = new System.Drawing.Size(75, 17);
            this.chkGroup3.TabIndex = 37;
            this.chkGroup3.Text = "グループ3";
            this.chkGroup3.UseVisualStyleBackColor = true;
            // 
            // chkGroup2
            // 
            this.chkGroup2.AutoSize = true;
            this.chkGroup2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup2.Location = new System.Drawing.Point(206, 35);
            this.chkGroup2.Name = "chkGroup2";
            this.chkGroup2.Size = new System.Drawing.Size(75, 17);
            this.chkGroup2.TabIndex = 36;
            this.chkGroup2.Text = "グループ2";
            this.chkGroup2.UseVisualStyleBackColor = true;
            // 
            // chkGroup1
            // 
            this.chkGroup1.AutoSize = true;
            this.chkGroup1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup1.Location = new System.Drawing.Point(22, 35);
            this.chkGroup1.Name = "chkGroup1";
            this.chkGroup1.Size = new System.Drawing.Size(75, 17);
            this.chkGroup1.TabIndex = 35;
            this.chkGroup1.Text = "グループ1";
            this.chkGroup1.UseVisualStyleBackColor = true;
            // 
            // chkLossLogData
            // 
            this.chkLossLogData.AutoSize = true;
            this.chkLossLogData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLossLogData.Location = new System.Drawing.Point(575, 35);
            this.chkLossLogData.Name = "chkLossLogData";
            this.chkLossLogData.Size = new System.Drawing.Size(122, 17);
            this.chkLossLogData.TabIndex = 41;
            this.chkLossLogData.Text = "収録データ欠損時";
            this.chkLossLogData.UseVisualStyleBackColor = true;
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable.Location = new System.Drawing.Point(15, 9);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 42;
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // txtaddress
            // 
            this.txtaddress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtaddress.Location = new System.Drawing.Point(40, 4);
            this.txtaddress.MaxLength = 256;
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.pIsPaste = true;
            this.txtaddress.pMaxByteLength = 256;
            this.txtaddress.Size = new System.Drawing.Size(541, 23);
            this.txtaddress.TabIndex = 34;
            // 
            // ucSendAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.chkLossLogData);
            this.Controls.Add(this.chkGroup6);
            this.Controls.Add(this.chkGroup5);
            this.Controls.Add(this.chkGroup4);
            this.Controls.Add(this.chkGroup3);
            this.Controls.Add(this.chkGroup2);
            this.Controls.Add(this.chkGroup1);
            this.Controls.Add(this.txtaddress);
            this.Name = "ucSendAddress";
            this.Size = new System.Drawing.Size(720, 84);
            this.Load += new System.EventHandler(this.ucSendAddress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox chkGroup6;
        public System.Windows.Forms.CheckBox chkGroup5;
        public System.Windows.Forms.CheckBox chkGroup4;
        public System.Windows.Forms.CheckBox chkGroup3;
        public System.Windows.Forms.CheckBox chkGroup2;
        public System.Windows.Forms.CheckBox chkGroup1;
        public ExTextBox txtaddress;
        public System.Windows.Forms.CheckBox chkLossLogData;
        public System.Windows.Forms.CheckBox chkEnable;
    }
}
