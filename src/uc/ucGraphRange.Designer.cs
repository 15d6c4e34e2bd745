using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucGraphRange : System.Windows.Forms.UserControl {
    #region Windows フォーム デザイナで生成されたコード
    //UserControl は Dispose をオーバーライドしてコンポーネント一覧を消去します。
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (!(components == null)) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    //Windows フォーム デザイナで必要です。
    private System.ComponentModel.IContainer components;

    public System.Windows.Forms.CheckBox chkAuto;
    public NumTextBox txtUp;
    public System.Windows.Forms.Label lblUp;
    public System.Windows.Forms.Label label4;
    public System.Windows.Forms.Label label5;
    public NumTextBox txtLower;
    public System.Windows.Forms.Label lblLow;
    public System.Windows.Forms.GroupBox gpRange;
    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使って変更できます。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
	{
		this.gpRange = new System.Windows.Forms.GroupBox();
		this.chkAuto = new System.Windows.Forms.CheckBox();
		this.txtUp = new NumTextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.txtLower = new NumTextBox();
		this.lblUp = new System.Windows.Forms.Label();
		this.lblLow = new System.Windows.Forms.Label();
		this.gpRange.SuspendLayout();
		this.SuspendLayout();
		//
		//gpRange
		//
		this.gpRange.Controls.Add(this.chkAuto);
		this.gpRange.Controls.Add(this.txtUp);
		this.gpRange.Controls.Add(this.label4);
		this.gpRange.Controls.Add(this.label5);
		this.gpRange.Controls.Add(this.txtLower);
		this.gpRange.Controls.Add(this.lblUp);
		this.gpRange.Controls.Add(this.lblLow);
		this.gpRange.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.gpRange.Location = new System.Drawing.Point(3, 2);
		this.gpRange.Name = "gpRange";
		this.gpRange.Size = new System.Drawing.Size(199, 84);
		this.gpRange.TabIndex = 186;
		this.gpRange.TabStop = false;
		this.gpRange.Text = "範囲";
		//
		//chkAuto
		//
		this.chkAuto.BackColor = System.Drawing.SystemColors.Control;
		this.chkAuto.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.chkAuto.Location = new System.Drawing.Point(110, 0);
		this.chkAuto.Name = "chkAuto";
		this.chkAuto.Size = new System.Drawing.Size(66, 20);
		this.chkAuto.TabIndex = 194;
		this.chkAuto.Text = "自動";
		this.chkAuto.UseVisualStyleBackColor = false;
		this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
		//
		//txtUp
		//
		this.txtUp.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.txtUp.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtUp.Location = new System.Drawing.Point(61, 26);
		this.txtUp.MaxLength = 10;
		this.txtUp.Name = "txtUp";
		this.txtUp.pDecimal = true;
		this.txtUp.pMaxNum = 100000.0;
		this.txtUp.pMinNum = -30000.0;
		this.txtUp.pMinus = true;
		this.txtUp.Size = new System.Drawing.Size(83, 23);
		this.txtUp.TabIndex = 180;
		this.txtUp.Text = "0";
		this.txtUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtUp.Validated += new System.EventHandler(this.txtUp_Validated);
		//
		//label4
		//
		this.label4.AutoSize = true;
		this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.label4.Location = new System.Drawing.Point(4, 29);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(56, 16);
		this.label4.TabIndex = 183;
		this.label4.Text = "上限値";
		//
		//label5
		//
		this.label5.AutoSize = true;
		this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.label5.Location = new System.Drawing.Point(4, 58);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(56, 16);
		this.label5.TabIndex = 184;
		this.label5.Text = "下限値";
		//
		//txtLower
		//
		this.txtLower.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.txtLower.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtLower.Location = new System.Drawing.Point(61, 55);
		this.txtLower.MaxLength = 10;
		this.txtLower.Name = "txtLower";
		this.txtLower.pDecimal = true;
		this.txtLower.pMaxNum = 100000.0;
		this.txtLower.pMinNum = -30000.0;
		this.txtLower.pMinus = true;
		this.txtLower.Size = new System.Drawing.Size(83, 23);
		this.txtLower.TabIndex = 185;
		this.txtLower.Text = "0";
		this.txtLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtLower.Validated += new System.EventHandler(this.txtLower_Validated);
		//
		//lblUp
		//
		this.lblUp.AutoSize = true;
		this.lblUp.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.lblUp.Location = new System.Drawing.Point(144, 33);
		this.lblUp.Name = "lblUp";
		this.lblUp.Size = new System.Drawing.Size(34, 16);
		this.lblUp.TabIndex = 181;
		this.lblUp.Text = "[℃]";
		this.lblUp.UseMnemonic = false;
		//
		//lblLow
		//
		this.lblLow.AutoSize = true;
		this.lblLow.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.lblLow.Location = new System.Drawing.Point(144, 59);
		this.lblLow.Name = "lblLow";
		this.lblLow.Size = new System.Drawing.Size(34, 16);
		this.lblLow.TabIndex = 186;
		this.lblLow.Text = "[℃]";
		this.lblLow.UseMnemonic = false;
		//
		//ucGraphRange
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.gpRange);
		this.Name = "ucGraphRange";
		this.Size = new System.Drawing.Size(202, 90);
		this.Load += new System.EventHandler(this.ucGraphRange_Load);
		this.gpRange.ResumeLayout(false);
		this.gpRange.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
}
}
