using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// マスター選択フォーム。このアプリケーションでは画面を持たず、無線経路ツリーの画像番号(Define)を保持する
    /// </summary>
    public partial class frmMasterSelect : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMasterSelect()
        {
            InitializeComponent();
        }
    }
}
