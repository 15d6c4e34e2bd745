/*
 * Draws text aligned within a box, and draws ruled charts. The short DrawAlignString overloads
 * fill in a black brush, left and vertically centered placement and horizontal text, then call the
 * full overload, which measures the string and offsets the start point. PrintChartCreate draws
 * each horizontal rule of a Chart, then each vertical one, counting every position as a gap from
 * the previous line.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

public class clsDrawGraphic
{
    /// <summary>
    /// Only Center and Right are tested, so any other value, Left included, draws from X.
    /// </summary>
    public enum WidthAlign
    {
        //Width
        Right = 1,
        Center = 2,
        Left = 3,
    }

    public enum HeightAlign
    {
        //Height
        Top = 1,
        Center = 2,
        Bottom = 3,
    }

    public void DrawAlignString(Graphics g, string Value,
           float X, float Y, float Width, float Height, Font font)
    {
        DrawAlignString(g, Value, X, Y, Width, Height, font, Brushes.Black, WidthAlign.Left, HeightAlign.Center, false);
    }
    public void DrawAlignString(Graphics g, string Value,
           float X, float Y, float Width, float Height, Font font, Brush b)
    {
        DrawAlignString(g, Value, X, Y, Width, Height, font, b, WidthAlign.Left, HeightAlign.Center, false);
    }
    public void DrawAlignString(Graphics g, string Value,
           float X, float Y, float Width, float Height, Font font, Brush b, WidthAlign WidthPosition)
    {
        DrawAlignString(g, Value, X, Y, Width, Height, font, b, WidthPosition, HeightAlign.Center, false);
    }
    public void DrawAlignString(Graphics g, string Value,
           float X, float Y, float Width, float Height, Font font, Brush b, WidthAlign WidthPosition, HeightAlign HeightPosition)
    {
        DrawAlignString(g, Value, X, Y, Width, Height, font, b, WidthPosition, HeightPosition, false);
    }
    public void DrawAlignString(Graphics g, string Value,
           float X, float Y, float Width, float Height, Font font, Brush b, WidthAlign WidthPosition, HeightAlign HeightPosition, bool Vertical)
    {
        StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
        // The string is measured without a layout box, so alignment uses its natural size.
        SizeF size = g.MeasureString(Value, font);
        float SubWidth = 0;
        float SubHeight = 0;

        //縦書き指定
        if (Vertical == true)
        {
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            // Vertical text runs down the page, so its measured width becomes the vertical extent
            // and its height the horizontal one.
            SubWidth = size.Height;
            SubHeight = size.Width;
        }
        else
        {
            format.FormatFlags = StringFormatFlags.LineLimit;
            SubWidth = size.Width;
            SubHeight = size.Height;
        }

        float PosX = 0;
        float PosY = 0;

        //横位置
        if (WidthPosition == WidthAlign.Center)
        {
            // E.g. X 10, Width 100 and a 40-wide string give PosX 40; text wider than Width starts
            // left of X.
            PosX = X + ((Width - SubWidth) / 2);
        }
        else if (WidthPosition == WidthAlign.Right)
        {
            PosX = X + (Width - SubWidth);
        }
        else
        {
            PosX = X;
        }
        //縦位置
        if (HeightPosition == HeightAlign.Center)
        {
            // The same centering applies vertically; text taller than Height starts above Y.
            PosY = Y + (Height - SubHeight) / 2;
        }
        else if (HeightPosition == HeightAlign.Bottom)
        {
            PosY = Y + (Height - SubHeight);
        }
        else
        {
            PosY = Y;
        }
        g.DrawString(Value, font, b, PosX, PosY, format);
    }

    public void PrintChartCreate(Graphics g, float x, float y, clsDrawGraphic.Chart cha)
    {
        int loop = 0;
        float posx = 0;
        float posy = 0;
        Pen linepen = new Pen(Color.Black);

        posx = x;
        posy = y;

        // A chart missing either array draws nothing.
        if (cha.width == null || cha.height == null)
        {
            return;
        }

        // 横罫線の作成
        for (loop = 0; loop <= cha.width.Length - 1; loop++)
        {
            // Offsets add up: pos values 10 and 20 from y 0 put rules at 10 and 30.
            posy = posy + cha.width[loop].pos;
            linepen.Color = cha.width[loop].c;
            linepen.DashStyle = cha.width[loop].d;
            linepen.Width = cha.width[loop].lineSize;
            // Every horizontal rule spans maxwidth from the left edge x.
            g.DrawLine(linepen, x, posy, x + cha.maxwidth, posy);          //左起点から横位置
        }
        // 縦罫線の作成
        linepen = new Pen(Color.Black);
        for (loop = 0; loop <= cha.height.Length - 1; loop++)
        {
            posx = posx + cha.height[loop].pos;
            linepen.Color = cha.height[loop].c;
            linepen.DashStyle = cha.height[loop].d;
            linepen.Width = cha.height[loop].lineSize;
            // After the first loop, posy holds the last horizontal rule, so each vertical rule
            // runs from the top y down to it.
            g.DrawLine(linepen, posx, y, posx, posy);     //上の起点から縦位置
        }
    }

    /// <summary>
    /// One rule: pos is the gap from the previous rule, lineSize the pen width, c the color and d
    /// the dash style.
    /// </summary>
    public struct LineData
    {
        public float pos;
        public float lineSize;
        public Color c;
        public DashStyle d;
    }
    public struct Chart
    {
        public LineData[] width;
        public float maxwidth;
        public LineData[] height;
    }
}
