using System;
using System.Drawing;
using System.Windows.Forms;
namespace AnalysisMD.uc {
public partial class ucClockSetup : System.Windows.Forms.UserControl {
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

    public System.Windows.Forms.RadioButton rdoSync;
    public System.Windows.Forms.RadioButton rdoNotSync;
	
    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使って変更できます。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
	{
		this.rdoNotSync = new System.Windows.Forms.RadioButton();
		this.rdoSync = new System.Windows.Forms.RadioButton();
		this.SuspendLayout();
		//
		//rdoNotSync
		//
		this.rdoNotSync.AutoSize = true;
		this.rdoNotSync.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.rdoNotSync.Location = new System.Drawing.Point(14, 41);
		this.rdoNotSync.Name = "rdoNotSync";
		this.rdoNotSync.Size = new System.Drawing.Size(97, 20);
		this.rdoNotSync.TabIndex = 56;
		this.rdoNotSync.Text = "同期しない";
		this.rdoNotSync.UseVisualStyleBackColor = true;
		this.rdoNotSync.CheckedChanged += new System.EventHandler(this.rdoNotSynchro_CheckedChanged);
		//
		//rdoSync
		//
		this.rdoSync.AutoSize = true;
		this.rdoSync.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.rdoSync.Location = new System.Drawing.Point(14, 3);
		this.rdoSync.Name = "rdoSync";
		this.rdoSync.Size = new System.Drawing.Size(134, 20);
		this.rdoSync.TabIndex = 54;
		this.rdoSync.Text = "PCの時刻と同期";
		this.rdoSync.UseVisualStyleBackColor = true;
		this.rdoSync.CheckedChanged += new System.EventHandler(this.rdoSync_CheckedChanged);
		//
		//ucClockSetup
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.rdoNotSync);
		this.Controls.Add(this.rdoSync);
		this.Name = "ucClockSetup";
		this.Size = new System.Drawing.Size(164, 69);
		this.Load += new System.EventHandler(this.ucWatchSetting_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
}
