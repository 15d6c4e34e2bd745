using System;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD.uc {
public partial class ucTime : System.Windows.Forms.UserControl {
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

    public ExComboBox cmbHour;
    public ExComboBox cmbMin;
    private System.Windows.Forms.Label lblHour;
    private System.Windows.Forms.Label lblMin;
    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使って変更できます。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
	{
		this.cmbHour = new AnalysisMD.ctl.ExComboBox();
		this.lblHour = new System.Windows.Forms.Label();
		this.cmbMin = new AnalysisMD.ctl.ExComboBox();
		this.lblMin = new System.Windows.Forms.Label();
		this.SuspendLayout();
		//
		//cmbHour
		//
		this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbHour.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.cmbHour.FormattingEnabled = true;
		this.cmbHour.Location = new System.Drawing.Point(3, 3);
		this.cmbHour.Name = "cmbHour";
		this.cmbHour.pCangingBackColor = System.Drawing.Color.Yellow;
		this.cmbHour.pCangingForeColor = System.Drawing.Color.Black;
		this.cmbHour.pCheckValue = null;
		this.cmbHour.pDefaultBackColor = System.Drawing.Color.Empty;
		this.cmbHour.pDefaultForeColor = System.Drawing.Color.Empty;
		this.cmbHour.Size = new System.Drawing.Size(50, 24);
		this.cmbHour.TabIndex = 1;
		this.cmbHour.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
		//
		//lblHour
		//
		this.lblHour.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.lblHour.Location = new System.Drawing.Point(56, 6);
		this.lblHour.Name = "lblHour";
		this.lblHour.Size = new System.Drawing.Size(21, 19);
		this.lblHour.TabIndex = 2;
		this.lblHour.Text = "時";
		this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//cmbMin
		//
		this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbMin.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.cmbMin.FormattingEnabled = true;
		this.cmbMin.Location = new System.Drawing.Point(83, 3);
		this.cmbMin.Name = "cmbMin";
		this.cmbMin.pCangingBackColor = System.Drawing.Color.Yellow;
		this.cmbMin.pCangingForeColor = System.Drawing.Color.Black;
		this.cmbMin.pCheckValue = null;
		this.cmbMin.pDefaultBackColor = System.Drawing.Color.Empty;
		this.cmbMin.pDefaultForeColor = System.Drawing.Color.Empty;
		this.cmbMin.Size = new System.Drawing.Size(50, 24);
		this.cmbMin.TabIndex = 3;
		this.cmbMin.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
		//
		//lblMin
		//
		this.lblMin.Font = new System.Drawing.Font("MS UI Gothic", 12.0f);
		this.lblMin.Location = new System.Drawing.Point(136, 6);
		this.lblMin.Name = "lblMin";
		this.lblMin.Size = new System.Drawing.Size(21, 19);
		this.lblMin.TabIndex = 4;
		this.lblMin.Text = "分";
		this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//ucTime
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.cmbHour);
		this.Controls.Add(this.lblHour);
		this.Controls.Add(this.cmbMin);
		this.Controls.Add(this.lblMin);
		this.Name = "ucTime";
		this.Size = new System.Drawing.Size(188, 31);
		this.ResumeLayout(false);
	}
	#endregion
}
}
