using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucInterface : System.Windows.Forms.UserControl {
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

    public System.Windows.Forms.GroupBox groupBox18;
    public System.Windows.Forms.RadioButton rdoUsb;
    private System.Windows.Forms.RadioButton rdoLan;
    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使って変更できます。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
	{
		this.groupBox18 = new System.Windows.Forms.GroupBox();
		this.rdoLan = new System.Windows.Forms.RadioButton();
		this.rdoUsb = new System.Windows.Forms.RadioButton();
		this.groupBox18.SuspendLayout();
		this.SuspendLayout();
		//
		//groupBox18
		//
		this.groupBox18.Controls.Add(this.rdoLan);
		this.groupBox18.Controls.Add(this.rdoUsb);
		this.groupBox18.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.groupBox18.Location = new System.Drawing.Point(3, 1);
		this.groupBox18.Name = "groupBox18";
		this.groupBox18.Size = new System.Drawing.Size(112, 118);
		this.groupBox18.TabIndex = 97;
		this.groupBox18.TabStop = false;
		this.groupBox18.Text = "通信方法";
		//
		//rdoLan
		//
		this.rdoLan.AutoSize = true;
		this.rdoLan.Enabled = false;
		this.rdoLan.Location = new System.Drawing.Point(23, 76);
		this.rdoLan.Name = "rdoLan";
		this.rdoLan.Size = new System.Drawing.Size(55, 20);
		this.rdoLan.TabIndex = 94;
		this.rdoLan.Text = "LAN";
		this.rdoLan.UseVisualStyleBackColor = true;
		//
		//rdoUsb
		//
		this.rdoUsb.AutoSize = true;
		this.rdoUsb.Checked = true;
		this.rdoUsb.Location = new System.Drawing.Point(22, 30);
		this.rdoUsb.Name = "rdoUsb";
		this.rdoUsb.Size = new System.Drawing.Size(56, 20);
		this.rdoUsb.TabIndex = 93;
		this.rdoUsb.TabStop = true;
		this.rdoUsb.Text = "USB";
		this.rdoUsb.UseVisualStyleBackColor = true;
		//
		//ucInterface
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.groupBox18);
		this.Name = "ucInterface";
		this.Size = new System.Drawing.Size(123, 125);
		this.groupBox18.ResumeLayout(false);
		this.groupBox18.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
}
}
