/*
 * Wraps the file and print dialogs behind stored options. Callers set the p_ properties first.
 * Each fnc_strOpenFile or fnc_strSaveFile call builds a new dialog, copies the stored options onto
 * it, shows it modally and returns the chosen path; it returns an empty string on cancel, or after
 * showing any exception in a message box. clsPrintExe.PrintStart either shows a preview window for
 * the caller's PrintDocument or, with preview off, prints it on a new thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace AnalysisMD {

/// <summary>
/// ファイルダイアログ
/// </summary>
public class clsFileDialog
{
    private string m_Title = "";
    public string p_Title
    {
        get { return m_Title; }
        set { m_Title = value; }
    }

    private string m_InitialDirectory = "";
    public string p_InitialDirectory
    {
        get { return m_InitialDirectory; }
        set { m_InitialDirectory = value; }
    }

    private string m_FileName = "";
    public string p_FileName
    {
        get { return m_FileName; }
        set { m_FileName = value; }
    }

    private string m_Filter = "";
    public string p_Filter
    {
        get { return m_Filter; }
        set { m_Filter = value; }
    }

    /// <summary>
    /// FilterIndex is one-based, so 1 selects the first filter pair.
    /// </summary>
    private int m_FilterIndex = 1;
    public int p_FilterIndex
    {
        get { return m_FilterIndex; }
        set { m_FilterIndex = value; }
    }

    private bool m_RestoreDirectory;
    public bool p_RestoreDirectory
    {
        get { return m_RestoreDirectory; }
        set { m_RestoreDirectory = value; }
    }

    private bool m_Multiselect;
    public bool p_Multiselect
    {
        get { return m_Multiselect; }
        set { m_Multiselect = false; }
    }

    private bool m_ShowHelp;
    public bool p_ShowHelp
    {
        get { return m_ShowHelp; }
        set { m_ShowHelp = false; }
    }

    private bool m_ShowReadOnly;
    public bool p_ShowReadOnly
    {
        get { return m_ShowReadOnly; }
        set { m_ShowReadOnly = value; }
    }

    /// <summary>
    /// Has effect only in the open dialog, and only when ShowReadOnly is true.
    /// </summary>
    private bool m_ReadOnlyChecked = true;
    public bool p_ReadOnlyChecked
    {
        get { return m_ReadOnlyChecked; }
        set { m_ReadOnlyChecked = value; }
    }

    /// <summary>
    /// Shared by both dialogs; see fnc_strSaveFile for its effect there.
    /// </summary>
    private bool m_CheckFileExists = true;
    public bool p_CheckFileExists
    {
        get { return m_CheckFileExists; }
        set { m_CheckFileExists = value; }
    }

    private bool m_CheckPathExists = true;
    public bool p_CheckPathExists
    {
        get { return m_CheckPathExists; }
        set { m_CheckPathExists = value; }
    }

    private bool m_AddExtension = true;
    public bool p_AddExtension
    {
        get { return m_AddExtension; }
        set { m_AddExtension = value; }
    }

    private bool m_ValidateNames = true;
    public bool p_ValidateNames
    {
        get { return m_ValidateNames; }
        set { m_ValidateNames = value; }
    }

    /// <summary>
    /// [ファイルを開く]ダイアログの表示
    /// </summary>
    /// <returns>取得ファイル名</returns>
    public string fnc_strOpenFile()
    {
        // Passes a null owner, so the dialog gets no explicit owner form.
        return this.fnc_strOpenFile(null);
    }

    /// <summary>
    /// [ファイルを開く]ダイアログの表示
    /// </summary>
    /// <param name="owner"></param>
    /// <returns>取得ファイル名</returns>
    public string fnc_strOpenFile(Form owner)
    {
        // The try covers option assignment as well as showing. A malformed Filter, for example,
        // throws ArgumentException on assignment, which leads to the error box and an empty
        // result.
        try
        {
            OpenFileDialog objOpenFileDialog;
            objOpenFileDialog = new OpenFileDialog();

            //プロパティの値を設定
            objOpenFileDialog.Title = m_Title;
            objOpenFileDialog.InitialDirectory = m_InitialDirectory;
            // Pre-fills the file name box.
            objOpenFileDialog.FileName = m_FileName;
            // Filter needs description|pattern pairs such as "Text|*.txt|All|*.*".
            objOpenFileDialog.Filter = m_Filter;
            objOpenFileDialog.FilterIndex = m_FilterIndex;
            objOpenFileDialog.RestoreDirectory = m_RestoreDirectory;
            // Multiselect is copied, but this method returns only FileName, the first selected
            // file.
            objOpenFileDialog.Multiselect = m_Multiselect;
            objOpenFileDialog.ShowHelp = m_ShowHelp;
            objOpenFileDialog.ShowReadOnly = m_ShowReadOnly;
            objOpenFileDialog.ReadOnlyChecked = m_ReadOnlyChecked;
            objOpenFileDialog.CheckFileExists = m_CheckFileExists;
            objOpenFileDialog.CheckPathExists = m_CheckPathExists;
            objOpenFileDialog.AddExtension = m_AddExtension;
            objOpenFileDialog.ValidateNames = m_ValidateNames;
            objOpenFileDialog.RestoreDirectory = m_RestoreDirectory;

            //ダイアログボックスを表示
            if (objOpenFileDialog.ShowDialog(owner) == DialogResult.OK)
            {
                //OKボタンがクリックされた場合、
                //取得したファイルパスを返却する
                return objOpenFileDialog.FileName;
            }
            else
            {
                //閉じる
                objOpenFileDialog.Dispose();

                //空白を返却する
                return "";
            }

        }
        catch (Exception ex)
        {
            //エラーメッセージを返す
            MessageBox.Show(ex.Message, "エラー",
             MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Cancel and failure both return "", so callers cannot tell them apart.
            return "";
        }
    }

    /// <summary>
    /// [名前を付けて保存]ダイアログの表示
    /// </summary>
    /// <returns>取得ファイル名</returns>
    public string fnc_strSaveFile()
    {
        // Same as the open variant: a null owner.
        return this.fnc_strSaveFile(null);
    }

    /// <summary>
    /// [名前を付けて保存]ダイアログの表示
    /// </summary>
    /// <param name="owner"></param>
    /// <returns>取得ファイル名</returns>
    public string fnc_strSaveFile(Form owner)
    {
        try
        {
            SaveFileDialog objSaveFileDialog;
            // SaveFileDialog has no Multiselect or read-only options, so those stored values are
            // not copied here.
            objSaveFileDialog = new SaveFileDialog();

            //プロパティの値を設定
            objSaveFileDialog.Title = m_Title;
            objSaveFileDialog.InitialDirectory = m_InitialDirectory;
            objSaveFileDialog.FileName = m_FileName;
            objSaveFileDialog.Filter = m_Filter;
            objSaveFileDialog.FilterIndex = m_FilterIndex;
            objSaveFileDialog.RestoreDirectory = m_RestoreDirectory;
            objSaveFileDialog.ShowHelp = m_ShowHelp;
            // m_CheckFileExists defaults to true, so the save dialog accepts only a file that
            // already exists unless p_CheckFileExists is set to false first.
            objSaveFileDialog.CheckFileExists = m_CheckFileExists;
            objSaveFileDialog.CheckPathExists = m_CheckPathExists;
            objSaveFileDialog.AddExtension = m_AddExtension;
            objSaveFileDialog.ValidateNames = m_ValidateNames;
            objSaveFileDialog.RestoreDirectory = m_RestoreDirectory;

            //ダイアログボックスを表示
            if (objSaveFileDialog.ShowDialog(owner) == DialogResult.OK)
            {
                //OKボタンがクリックされた場合、
                //取得したファイルパスを返却する
                return objSaveFileDialog.FileName;
            }
            else
            {
                //閉じる
                objSaveFileDialog.Dispose();

                //空白を返却する
                return "";
            }

        }
        catch (Exception ex)
        {
            //エラーメッセージを返す
            MessageBox.Show(ex.Message, "エラー",
             MessageBoxButtons.OK, MessageBoxIcon.Error);

            // As with opening, "" covers both cancel and error.
            return "";
        }
    }

}

/// <summary>
/// 印刷実行
/// </summary>
class clsPrintExe
{
    /// <summary>
    /// Hands the document from PrintStart to the worker thread.
    /// </summary>
    private System.Drawing.Printing.PrintDocument m_Print; //印刷用
    /// <summary>
    /// True by default, so PrintStart previews unless this is turned off.
    /// </summary>
    private bool m_PreviewOn = true;
    public bool p_PreviewOn
    {
        get { return m_PreviewOn; }
        set { m_PreviewOn = value; }
    }
    private string m_Title = "";
    public string p_Title
    {
        get { return m_Title; }
        set { m_Title = value; }
    }
    private bool m_MinimizeBox = true;
    public bool p_MinimizeBox
    {
        get { return m_MinimizeBox; }
        set { m_MinimizeBox = value; }
    }
    private bool m_MaximizeBox;
    public bool p_MaximizeBox
    {
        get { return m_MaximizeBox; }
        set { m_MaximizeBox = value; }
    }
    /// <summary>
    /// Defaults to FormWindowState.Normal, the enum's zero value.
    /// </summary>
    private FormWindowState m_FormWindowState;
    public FormWindowState p_FormWindowState
    {
        get { return m_FormWindowState; }
        set { m_FormWindowState = value; }
    }
    private bool m_Landscape;
    public bool p_Landscape
    {
        get { return m_Landscape; }
        set { m_Landscape = value; }
    }
    /// <summary>
    /// [印刷]ダイアログの表示
    /// </summary>
    public void PrintStart(System.Drawing.Printing.PrintDocument Print)
    {
        try
        {
            PrintPreviewDialog objPrintDialog = new PrintPreviewDialog();

            //プレビューを有効にする
            if (m_PreviewOn == true)
            {
                PrintPreviewDialog objPrintPreviewDialog;
                objPrintPreviewDialog = new PrintPreviewDialog();

                //印刷環境を印刷プレビューにする
                Print.DefaultPageSettings.Landscape = m_Landscape;
                // Orientation is set on DefaultPageSettings before the document is attached, so
                // the preview renders with it.
                objPrintPreviewDialog.Document = Print;
                //プレビュー画面のアイコン非表示
                objPrintPreviewDialog.ShowIcon = false;
                //フォームのタイトル変更
                objPrintPreviewDialog.Text = m_Title;
                objPrintPreviewDialog.StartPosition = FormStartPosition.CenterScreen;
                // A fixed 1024 by 768 window centered on screen.
                objPrintPreviewDialog.Size = new Size(1024, 768);
                //最小化ボタン変更
                objPrintPreviewDialog.MinimizeBox = m_MinimizeBox;
                //最大化ボタン変更
                objPrintPreviewDialog.MaximizeBox = m_MaximizeBox;
                objPrintPreviewDialog.WindowState = m_FormWindowState;
                // Blocks until the user closes the preview.
                objPrintPreviewDialog.ShowDialog();

                objPrintPreviewDialog.Dispose();
            }
            else
            {
                // Stored in the field because the thread method takes no arguments.
                m_Print = Print;
                Print.DefaultPageSettings.Landscape = m_Landscape;
                // Returns at once; printing errors are caught on the worker thread, not by this
                // try.
                this.ThreadPrint();
            }
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }
    //印刷プレビュー機能なし
    private void ThreadPrint()
    {
        // New threads are foreground by default, so the process stays alive until printing ends.
        System.Threading.Thread thread = new System.Threading.Thread(PrintInBackground);
        thread.Start();
    }

    //原稿を印刷
    private void PrintInBackground()
    {
        try
        {
            // PrintPage and the document's other events run on this worker thread, not on the UI
            // thread.
            m_Print.Print();
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }
}
}
