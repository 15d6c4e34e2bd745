namespace AnalysisMD
{
    // ==========================================================================
    // 受信器・無線経路ツリーの区分
    // ==========================================================================

    /// <summary>
    /// 経路の通信区分(frmMenu.RootVersionCheck の戻り値)。
    /// VERSION1:旧受信器または旧送信器を経由する経路、OVERVERSION:全てバージョン2以降
    /// (一覧は 2 以上で積算値を表示する)
    /// </summary>
    public enum Receiver_Division
    {
        VERSION1 = 1,
        OVERVERSION = 2
    }

    /// <summary>
    /// 送信器ノードのアイコン番号(TreeNode.ImageIndex と比べるため int)。
    /// 中継する送信器は送信器アイコン(imgList の 2)で表示される。
    /// </summary>
    public static class ShowSendIconKind
    {
        public const int Receive = 2;
    }

    /// <summary>
    /// 受信器の通信バージョン(frmMenu.ReceiverVersion = ComMD.Version)
    /// </summary>
    public static class retVersion
    {
        public const int ReceiverVersion1 = 1;
    }

    /// <summary>
    /// 無線経路ツリーのアイコン番号(imgList:0 PC、1 受信器、2 送信器・中継器)
    /// </summary>
    public enum NodeIcon
    {
        Relay = 2
    }
}
