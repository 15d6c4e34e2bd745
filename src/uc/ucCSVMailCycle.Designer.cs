using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using AnalysisMD.ctl;
namespace AnalysisMD.uc {
public partial class ucCSVMailCycle : System.Windows.Forms.UserControl {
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

    public ExComboBox cmbTime;
    public System.Windows.Forms.Label lblMin;
    public ExComboBox cmbMin;
    public System.Windows.Forms.Label lblHour;
    public ExComboBox cmbHour;
    public System.Windows.Forms.RadioButton rdoTime;
    public System.Windows.Forms.RadioButton rdoNone;
    public System.Windows.Forms.RadioButton rdoDay;
    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使って変更できます。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
	{
		this.lblMin = new System.Windows.Forms.Label();
		this.lblHour = new System.Windows.Forms.Label();
		this.rdoTime = new System.Windows.Forms.RadioButton();
		this.rdoNone = new System.Windows.Forms.RadioButton();
		this.rdoDay = new System.Windows.Forms.RadioButton();
		this.cmbTime = new AnalysisMD.ctl.ExComboBox();
		this.cmbMin = new AnalysisMD.ctl.ExComboBox();
		this.cmbHour = new AnalysisMD.ctl.ExComboBox();
		this.SuspendLayout();
		//
		//lblMin
		//
		this.lblMin.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.lblMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.lblMin.Location = new System.Drawing.Point(224, 83);
		this.lblMin.Name = "lblMin";
		this.lblMin.Size = new System.Drawing.Size(21, 19);
		this.lblMin.TabIndex = 90;
		this.lblMin.Text = "分";
		this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//lblHour
		//
		this.lblHour.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.lblHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.lblHour.Location = new System.Drawing.Point(154, 83);
		this.lblHour.Name = "lblHour";
		this.lblHour.Size = new System.Drawing.Size(23, 19);
		this.lblHour.TabIndex = 88;
		this.lblHour.Text = "時";
		this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//rdoTime
		//
		this.rdoTime.AutoSize = true;
		this.rdoTime.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.rdoTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.rdoTime.Location = new System.Drawing.Point(14, 44);
		this.rdoTime.Name = "rdoTime";
		this.rdoTime.Size = new System.Drawing.Size(90, 20);
		this.rdoTime.TabIndex = 84;
		this.rdoTime.Text = "送信周期";
		this.rdoTime.UseVisualStyleBackColor = true;
		this.rdoTime.CheckedChanged += new System.EventHandler(this.rdoTime_CheckedChanged);
		//
		//rdoNone
		//
		this.rdoNone.AutoSize = true;
		this.rdoNone.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.rdoNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.rdoNone.Location = new System.Drawing.Point(13, 9);
		this.rdoNone.Name = "rdoNone";
		this.rdoNone.Size = new System.Drawing.Size(97, 20);
		this.rdoNone.TabIndex = 83;
		this.rdoNone.Text = "送信しない";
		this.rdoNone.UseVisualStyleBackColor = true;
		this.rdoNone.CheckedChanged += new System.EventHandler(this.rdoNone_CheckedChanged);
		//
		//rdoDay
		//
		this.rdoDay.AutoSize = true;
		this.rdoDay.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.rdoDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.rdoDay.Location = new System.Drawing.Point(14, 81);
		this.rdoDay.Name = "rdoDay";
		this.rdoDay.Size = new System.Drawing.Size(50, 20);
		this.rdoDay.TabIndex = 82;
		this.rdoDay.Text = "1日";
		this.rdoDay.UseVisualStyleBackColor = true;
		this.rdoDay.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
		//
		//cmbTime
		//
		this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbTime.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.cmbTime.FormattingEnabled = true;
		this.cmbTime.Items.AddRange(new object[] {
		"1時間",
		"3時間",
		"6時間"});
		this.cmbTime.Location = new System.Drawing.Point(110, 43);
		this.cmbTime.Name = "cmbTime";
		this.cmbTime.pCangingBackColor = System.Drawing.Color.Yellow;
		this.cmbTime.pCangingForeColor = System.Drawing.Color.Black;
		this.cmbTime.pCheckValue = null;
		this.cmbTime.pDefaultBackColor = System.Drawing.Color.Empty;
		this.cmbTime.pDefaultForeColor = System.Drawing.Color.Empty;
		this.cmbTime.Size = new System.Drawing.Size(87, 24);
		this.cmbTime.TabIndex = 91;
		//
		//cmbMin
		//
		this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbMin.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.cmbMin.FormattingEnabled = true;
		this.cmbMin.Location = new System.Drawing.Point(177, 80);
		this.cmbMin.Name = "cmbMin";
		this.cmbMin.pCangingBackColor = System.Drawing.Color.Yellow;
		this.cmbMin.pCangingForeColor = System.Drawing.Color.Black;
		this.cmbMin.pCheckValue = null;
		this.cmbMin.pDefaultBackColor = System.Drawing.Color.Empty;
		this.cmbMin.pDefaultForeColor = System.Drawing.Color.Empty;
		this.cmbMin.Size = new System.Drawing.Size(42, 24);
		this.cmbMin.TabIndex = 89;
		//
		//cmbHour
		//
		this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbHour.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.cmbHour.FormattingEnabled = true;
		this.cmbHour.Location = new System.Drawing.Point(109, 80);
		this.cmbHour.Name = "cmbHour";
		this.cmbHour.pCangingBackColor = System.Drawing.Color.Yellow;
		this.cmbHour.pCangingForeColor = System.Drawing.Color.Black;
		this.cmbHour.pCheckValue = null;
		this.cmbHour.pDefaultBackColor = System.Drawing.Color.Empty;
		this.cmbHour.pDefaultForeColor = System.Drawing.Color.Empty;
		this.cmbHour.Size = new System.Drawing.Size(42, 24);
		this.cmbHour.TabIndex = 87;
		//
		//ucCSVMailCycle
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.cmbTime);
		this.Controls.Add(this.lblMin);
		this.Controls.Add(this.cmbMin);
		this.Controls.Add(this.lblHour);
		this.Controls.Add(this.cmbHour);
		this.Controls.Add(this.rdoTime);
		this.Controls.Add(this.rdoNone);
		this.Controls.Add(this.rdoDay);
		this.Name = "ucCSVMailCycle";
		this.Size = new System.Drawing.Size(330, 117);
		this.Load += new System.EventHandler(this.ucCSVMailCycle_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
}
