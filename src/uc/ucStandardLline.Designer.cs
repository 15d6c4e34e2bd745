using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucStandardLline : System.Windows.Forms.UserControl {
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

    public System.Windows.Forms.CheckBox chkLine;
    public NumTextBox txtLine1;
    public System.Windows.Forms.Label lblLine1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    public NumTextBox txtLine2;
    public System.Windows.Forms.Label lblLine2;
    private System.Windows.Forms.GroupBox gpLine;
    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使って変更できます。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
	{
		this.gpLine = new System.Windows.Forms.GroupBox();
		this.chkLine = new System.Windows.Forms.CheckBox();
		this.txtLine1 = new NumTextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.txtLine2 = new NumTextBox();
		this.lblLine1 = new System.Windows.Forms.Label();
		this.lblLine2 = new System.Windows.Forms.Label();
		this.gpLine.SuspendLayout();
		this.SuspendLayout();
		//
		//gpLine
		//
		this.gpLine.Controls.Add(this.chkLine);
		this.gpLine.Controls.Add(this.txtLine1);
		this.gpLine.Controls.Add(this.label4);
		this.gpLine.Controls.Add(this.label5);
		this.gpLine.Controls.Add(this.txtLine2);
		this.gpLine.Controls.Add(this.lblLine1);
		this.gpLine.Controls.Add(this.lblLine2);
		this.gpLine.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.gpLine.Location = new System.Drawing.Point(3, 2);
		this.gpLine.Name = "gpLine";
		this.gpLine.Size = new System.Drawing.Size(199, 84);
		this.gpLine.TabIndex = 186;
		this.gpLine.TabStop = false;
		this.gpLine.Text = "基準線";
		//
		//chkLine
		//
		this.chkLine.BackColor = System.Drawing.SystemColors.Control;
		this.chkLine.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.chkLine.Location = new System.Drawing.Point(110, 0);
		this.chkLine.Name = "chkLine";
		this.chkLine.Size = new System.Drawing.Size(66, 20);
		this.chkLine.TabIndex = 194;
		this.chkLine.Text = "表示";
		this.chkLine.UseVisualStyleBackColor = false;
		this.chkLine.CheckedChanged += new System.EventHandler(this.chkLine_CheckedChanged);
		//
		//txtLine1
		//
		this.txtLine1.Enabled = false;
		this.txtLine1.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.txtLine1.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtLine1.Location = new System.Drawing.Point(61, 26);
		this.txtLine1.MaxLength = 10;
		this.txtLine1.Name = "txtLine1";
		this.txtLine1.pDecimal = true;
		this.txtLine1.pMaxNum = 31000.0;
		this.txtLine1.pMinNum = -31000.0;
		this.txtLine1.pMinus = true;
		this.txtLine1.Size = new System.Drawing.Size(83, 23);
		this.txtLine1.TabIndex = 180;
		this.txtLine1.Text = "0";
		this.txtLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//label4
		//
		this.label4.AutoSize = true;
		this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.label4.Location = new System.Drawing.Point(4, 29);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(56, 16);
		this.label4.TabIndex = 183;
		this.label4.Text = "基準線1";
		//
		//label5
		//
		this.label5.AutoSize = true;
		this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.label5.Location = new System.Drawing.Point(4, 58);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(56, 16);
		this.label5.TabIndex = 184;
		this.label5.Text = "基準線2";
		//
		//txtLine2
		//
		this.txtLine2.Enabled = false;
		this.txtLine2.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.txtLine2.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtLine2.Location = new System.Drawing.Point(61, 55);
		this.txtLine2.MaxLength = 10;
		this.txtLine2.Name = "txtLine2";
		this.txtLine2.pDecimal = true;
		this.txtLine2.pMaxNum = 31000.0;
		this.txtLine2.pMinNum = -31000.0;
		this.txtLine2.pMinus = true;
		this.txtLine2.Size = new System.Drawing.Size(83, 23);
		this.txtLine2.TabIndex = 185;
		this.txtLine2.Text = "0";
		this.txtLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//lblLine1
		//
		this.lblLine1.AutoSize = true;
		this.lblLine1.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.lblLine1.Location = new System.Drawing.Point(144, 29);
		this.lblLine1.Name = "lblLine1";
		this.lblLine1.Size = new System.Drawing.Size(34, 16);
		this.lblLine1.TabIndex = 181;
		this.lblLine1.Text = "[℃]";
		this.lblLine1.UseMnemonic = false;
		//
		//lblLine2
		//
		this.lblLine2.AutoSize = true;
		this.lblLine2.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.lblLine2.Location = new System.Drawing.Point(144, 58);
		this.lblLine2.Name = "lblLine2";
		this.lblLine2.Size = new System.Drawing.Size(34, 16);
		this.lblLine2.TabIndex = 186;
		this.lblLine2.Text = "[℃]";
		this.lblLine2.UseMnemonic = false;
		//
		//ucStandardLline
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.gpLine);
		this.Name = "ucStandardLline";
		this.Size = new System.Drawing.Size(202, 90);
		this.gpLine.ResumeLayout(false);
		this.gpLine.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
}
}
