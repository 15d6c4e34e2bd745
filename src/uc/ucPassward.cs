/*
 * Holds three masked boxes of up to 16 characters for the current password, the new password and
 * its confirmation, and lets the caller empty all three at once.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc

{
	// ********************************************************************
	// クラス   ：ucPassward
	// 継承元　 ：UserControl
	// 概要　　 ：パスワード変更のユーザーコントロールです。
	// ********************************************************************
	public partial class ucPassward : System.Windows.Forms.UserControl
	{


		public ucPassward()
		{

			//この呼び出しはユーザーコントロールデザイナで必要です。
			InitializeComponent();
		}

		private void ucPassward_Load(System.Object eventSender, System.EventArgs eventArgs)
		{

		}

		/// <summary>
		/// Empties the current, new and confirmation boxes in one call.
		/// </summary>
		public void ClearText()
		{
			txtPassward.Clear();
			txtNewPassward.Clear();
			txtChkPassward.Clear();
		}
	}
}
