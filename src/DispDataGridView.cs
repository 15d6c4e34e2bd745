/*
 * Hides selection and focus highlighting in a grid: each selection change copies the normal fore
 * and back colors into the selection colors of the default style and the current cell, and each
 * row prepaint drops the focus rectangle. The row header cell type paints what its base would,
 * minus the content background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace AnalysisMD {

class dgvRowHeaderCell : DataGridViewRowHeaderCell
{
    protected override void Paint(
        Graphics graphics,
        Rectangle clipBounds,
        Rectangle cellBounds,
        int rowIndex,
        DataGridViewElementStates cellState,
        object value,
        object formattedValue,
        string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
    {
        // Clearing this flag means the base paints everything for the header cell except its
        // content background.
        paintParts &= ~DataGridViewPaintParts.ContentBackground;
        // Call the base class method to paint the default cell appearance.
        base.Paint(graphics, clipBounds, cellBounds, rowIndex,
            cellState, value, formattedValue, errorText, cellStyle,
            advancedBorderStyle, paintParts);
    }
}

public class DispDataGridView : DataGridView
{
    public DispDataGridView() : base() { }

    protected override void OnSelectionChanged(EventArgs e)
    {
        // ヘッダーを背景カラー無しに
        this.DefaultCellStyle.SelectionForeColor = this.DefaultCellStyle.ForeColor;
        this.DefaultCellStyle.SelectionBackColor = this.DefaultCellStyle.BackColor; // ヘッダーの背景カラーも変更される
        // セルを背景カラー無しに
        if (this.CurrentCell != null)
        {
            this.CurrentCell.Style.SelectionForeColor = this.CurrentCell.Style.ForeColor;
            this.CurrentCell.Style.SelectionBackColor = this.CurrentCell.Style.BackColor;
        }
        // The base runs last, so SelectionChanged handlers already see the updated colors.
        base.OnSelectionChanged(e);
    }

    protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
    {
        // Without the Focus part, the row holding the current cell gets no dotted focus rectangle.
        e.PaintParts &= ~DataGridViewPaintParts.Focus;
        base.OnRowPrePaint(e);
    }
}
}
