namespace AnalysisMD
{
    partial class frmMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // InitializeComponent (frmMenu.InitializeComponent.cs) で生成するコントロール
        // (他のフォームからも参照するため internal)
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem 操作ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 一覧ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 収録データ収集DToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripMenuItem CSV出力ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem トレンドグラフToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem 収録データファイルの分割ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 収録データファイルの結合ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem データ転送ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem システムバックアップToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 警報出力ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 警報監視ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 受信器接点警報クリアToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 履歴ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 操作履歴ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 警報履歴ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 管理ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ログインアウトToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem パスワード変更PToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 取扱い説明書の表示ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem スペースToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem デバッグToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem Modbus出力ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 送信器手動登録ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 受信器モニタリングログToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 受信器時計読み書きToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 警報データToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 収録データテキストToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 通信トリガ監視ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem 強制タイムアウトToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem リセットToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem テストToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal System.Windows.Forms.ToolStripMenuItem テストメールToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem SQLServerDb手動保存ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem dBを復元してソフトを閉じるToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 履歴一括追加ToolStripMenuItem;
        internal AnalysisMD.ctl.FlushButton btnWarning;
        internal System.Windows.Forms.ToolTip toolTip1;
        internal ExTreeView treeNetwork;
        internal System.Windows.Forms.ImageList imgList;
        internal System.Windows.Forms.MenuStrip menuStrip2;
        internal System.Windows.Forms.ToolStripMenuItem 無線経路ツリーToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 元に戻すToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 送信器登録NToolStripMenuItem;
        internal System.Windows.Forms.ContextMenuStrip cmsPC;
        internal System.Windows.Forms.ToolStripMenuItem PC設定ToolStripMenuItem;
        internal System.Windows.Forms.ContextMenuStrip cmsTransmitterMenu;
        internal System.Windows.Forms.ToolStripMenuItem 送信器設定ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.ToolStripMenuItem 中継器に設定ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem 追加ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 無線テスト通信ToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem 切り取りToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem1;
        internal System.Windows.Forms.ContextMenuStrip cmsReceiverMenu;
        internal System.Windows.Forms.ToolStripMenuItem 受信器設定ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        internal System.Windows.Forms.ToolStripMenuItem 追加toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem 貼り付けPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        internal System.Windows.Forms.ContextMenuStrip cmsList;
        internal System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem2;
        internal System.Windows.Forms.ListView lstRooting;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        internal System.Windows.Forms.ToolStripStatusLabel statuslabel2;
        internal System.Windows.Forms.ToolStripStatusLabel statuslabel3;
        internal System.Windows.Forms.ToolStripStatusLabel statuslabel4;
        internal System.Windows.Forms.Label lblTimeOut;
        internal System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.ToolStripMenuItem 送信メールテキストToolStripMenuItem;
    }
}
