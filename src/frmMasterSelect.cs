namespace AnalysisMD
{
    /// <summary>
    /// 無線経路ツリーの画像番号(Define)を保持する
    /// </summary>
    public static class frmMasterSelect
    {
        /// <summary>
        /// 無線経路ツリーのアイコン番号(imgList の icon_PC / icon_親 / icon_子)。
        /// TreeNode.ImageIndex と比較・代入するので const int。
        /// </summary>
        public static class Define
        {
            public const int IMAGE_PC = 0;
            public const int IMAGE_RECEIVER = 1;
            public const int IMAGE_TRANSMITTER = 2;
        }
    }
}
