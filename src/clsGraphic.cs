/*
 * Maps logical chart coordinates onto a GDI+ Graphics surface and draws axes, markers, lines and
 * text on it. The constructor moves the origin to the bottom-left corner of the plot area and
 * flips y so that values grow upward. It then derives pixels-per-unit factors from the plot size
 * and the logical ranges. Most drawing methods multiply x by kx and y minus m_ymin by ky, while
 * the Pixcel methods skip that scaling and work in raw pixels of the flipped space. The pen,
 * brush, scale factors and last pen position are shared state, so settings left by one call carry
 * into the next.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

public class clsGraphic
{
    /// <summary>
    /// The surface every method draws on; the constructor and MoveOrign change its transform, and
    /// the text methods change it for the length of one call.
    /// </summary>
    Graphics _g;
    /// <summary>
    /// Last logical point reached, in unscaled units; PutAPoint, LineTo and the Line overloads set
    /// it, and LineTo draws from it.
    /// </summary>
    float xOld, yOld;
    int m_width;//画面のｘ方向の幅
    int m_height;//画面のｙ方向の高さ
    float m_xmin;//論理単位のｘ最小値
    float m_xmax;//論理単位のｘ最大値
    float m_ymin;//論理単位のｙ最小値
    float m_ymax;//論理単位のｙ最大値
    float m_dx1;//image左上端から論理ｘ座標０までのｘ方向距離
    float m_dy1;//image左上端から論理ｙ座標０までのｙ方向距離
    float m_dx2;//image左上端から論理ｘ座標最大値までのｘ方向距離
    float m_dy2;//image左上端から論理ｙ座標最大値までのｙ方向距離
    /// <summary>
    /// Active factors used by drawing; they change only in the constructor or when ScaleSelect is
    /// set, not when SetScale1 or SetScale2 runs.
    /// </summary>
    float kx;   //X軸の縮尺
    double ky;   //Y軸の縮尺
    float kx1; //基本座標設定座標
    double ky1; //基本座標設定座標
    /// <summary>
    /// These stay zero until SetScale2 runs, so choosing scale 2 earlier collapses every scaled
    /// coordinate to 0.
    /// </summary>
    float kx2; //拡大座標設定座標
    double ky2; //拡大座標設定座標
    int m_drawheight; //Visibleプロパティを用いたPicturebox1の可視部分の高さを表す変数
    int m_drawwidth;  //Visibleプロパティを用いたPicturebox1の可視部分の幅を表す変数
    /// <summary>
    /// Write-only selector: 2 switches to the zoom factors, and 1 or any other value switches to
    /// the base factors.
    /// </summary>
    public int ScaleSelect
    {
        set
        {
            if (value == 1)
            {
                kx = kx1;
                ky = ky1;
            }
            else if (value == 2)
            {
                kx = kx2;
                ky = ky2;
            }
            else
            {
                kx = kx1;
                ky = ky1;
            }
        }
    }

    //画面に表示されている図の描画先の可視部分の高さ
    public int DrawHeight
    {
        get { return m_drawheight; }
        set { m_drawheight = value; }
    }
    //画面に表示されている図の描画先の可視部分の幅
    public int DrawWidth
    {
        get { return m_drawwidth; }
        set { m_drawwidth = value; }
    }
    /// <summary>
    /// Shared pen and brush: each method sets the color it needs, but the width, dash style and
    /// caps that Line, LineTo, Axis case 5 or AxisPixcel set stay on the pen for later calls.
    /// </summary>
    Pen MyPen = new Pen(Color.Black, 1);
    SolidBrush MyBrush = new SolidBrush(Color.Black);
    Font myFont = new System.Drawing.Font("ＭＳ Ｐゴシック", 20);

    //コンストラクタ
    public clsGraphic(Graphics g, int width, int height, float xmin, float xmax, float ymin, float ymax, float dx1, float dy1, int dx2, int dy2)
    {
        _g = g;
        m_width = width;
        m_height = height;
        // The plot area is the surface minus the margins dx1/dx2 on the left and right and dy1/dy2
        // on the top and bottom; for example, width 600 with dx1 50 and dx2 30 gives 520 pixels.
        m_drawwidth = Convert.ToInt32(width - dx1 - dx2);
        m_drawheight = Convert.ToInt32(height - dy1 - dy2);
        m_dx1 = dx1;
        m_dy1 = dy1;
        m_dx2 = dx2;
        m_dy2 = dy2;
        m_xmin = xmin;
        m_xmax = xmax;
        m_ymin = ymin;
        m_ymax = ymax;
        // A zero range yields a factor of 0 here, whereas SetScale1 uses 1 for y; for example, 520
        // pixels over an x range of 0..100 gives kx1 5.2.
        if (xmax - xmin != 0)
        {
            kx1 = Convert.ToSingle(m_drawwidth) / (xmax - xmin);
        }
        else
        {
            kx1 = 0;
        }
        if (ymax - ymin != 0)
        {
            ky1 = Convert.ToDouble(m_drawheight) / (ymax - ymin);
        }
        else
        {
            ky1 = 0;
        }
        kx = kx1;
        ky = ky1;
        // The origin goes to the bottom-left of the plot area and y is mirrored, so positive y
        // points up; for example, height 400 with dy2 30 puts logical y 0 at pixel row 370.
        _g.TranslateTransform(dx1, height - dy2);
        _g.ScaleTransform(1, -1);
    }
    public Font TextFont
    {
        set
        {
            myFont = value;
        }
    }
    /// <summary>
    /// Recomputes the base factors from new ranges and updates m_ymin at once, but the factors
    /// reach drawing only after ScaleSelect is set. A zero y range gives ky1 1, and drawheight 350
    /// over 0..70 gives 5.
    /// </summary>
    public void SetScale1(float xmin, float xmax, float ymin, float ymax)
    {

        kx1 = Convert.ToSingle(m_drawwidth) / (xmax - xmin);
        if (ymax-ymin != 0)
        {
            ky1 = Convert.ToDouble(m_drawheight) / (ymax - ymin);
        }
        else
        {
            ky1 = 1;
        }
        m_xmin = xmin;
        m_xmax = xmax;
        m_ymin = ymin;
        m_ymax = ymax;
    }
    /// <summary>
    /// Works like SetScale1 for the zoom factors; it also overwrites the shared ranges, so m_ymin
    /// follows the zoom range even while scale 1 is active.
    /// </summary>
    public void SetScale2(float xmin, float xmax, float ymin, float ymax)
    {

        kx2 = Convert.ToSingle(m_drawwidth) / (xmax - xmin);
        if (ymax- ymin != 0)
        {
            ky2 = Convert.ToDouble(m_drawheight) / (ymax - ymin);
        }
        else
        {
            ky2 = 1;
        }    
        m_xmin = xmin;
        m_xmax = xmax;
        m_ymin = ymin;
        m_ymax = ymax;
    }
    /// <summary>
    /// The translation is applied in the already flipped space, so a positive dy moves the origin
    /// up; successive calls add up.
    /// </summary>
    public void MoveOrign(float dx, float dy)
    {
        _g.TranslateTransform(dx, dy);
    }
    //軸を描く
    public void Axis(double x1, double x2, double y1, double y2, Color cl, int index)
    {
        // index picks the layout, and unknown values draw nothing; cases 1 to 4 scale both
        // coordinates but do not subtract m_ymin.
        switch (index)
        {
            case 1:
                MyPen.Color = cl;
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * 0), Convert.ToInt32(kx * x2), Convert.ToInt32(ky * 0));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y1), Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y2));
                break;
            // Cases 2 and 3 put the horizontal line at y1 or y2 instead of 0, and case 4 places
            // the vertical line at x 0 instead of x1.
            case 2:
                MyPen.Color = cl;
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y1), Convert.ToInt32(kx * x2), Convert.ToInt32(ky * y1));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y2), Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y1));
                break;
            case 3:
                MyPen.Color = cl;
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y2), Convert.ToInt32(kx * x2), Convert.ToInt32(ky * y2));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y2), Convert.ToInt32(kx * x1), Convert.ToInt32(ky * y1));
                break;
            case 4:
                MyPen.Color = cl;
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(ky * 0), Convert.ToInt32(kx * x2), Convert.ToInt32(ky * 0));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * 0), Convert.ToInt32(ky * y1), Convert.ToInt32(kx * 0), Convert.ToInt32(ky * y2));
                break;
            // Case 5 ignores ky and draws a box in pixels, from 0 up to the plot height, between
            // kx*x1 and kx*x2; the width 2 it sets stays on the shared pen.
            case 5:
                MyPen.Color = cl;
                MyPen.Width = 2;
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(m_height - m_dy1 - m_dy2), Convert.ToInt32(kx * x2), Convert.ToInt32(m_height - m_dy1 - m_dy2));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(0), Convert.ToInt32(kx * x2), Convert.ToInt32(0));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x1), Convert.ToInt32(0), Convert.ToInt32(kx * x1), Convert.ToInt32(m_height - m_dy1 - m_dy2));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x2), Convert.ToInt32(0), Convert.ToInt32(kx * x2), Convert.ToInt32(m_height - m_dy1 - m_dy2));
                break;
            default:
                break;
        }
    }
    //軸を描く
    public void AxisPixcel(double x1, double x2, Color cl)
    {
        // Draws a closed frame over the full plot height, inset one pixel at bottom and top and
        // widened half a pixel on each side; Convert.ToInt32 rounds halves to even, so kx*x1 = 0
        // gives -0.5 and then 0.
        MyPen.Color = cl;
        MyPen.Width = 2;
        _g.DrawLine(MyPen, Convert.ToInt32(kx * x1 - 0.5), Convert.ToInt32(m_drawheight - 1), Convert.ToInt32(kx * x2 + 0.5), Convert.ToInt32(m_drawheight - 1));//x軸
        _g.DrawLine(MyPen, Convert.ToInt32(kx * x1 - 0.5), Convert.ToInt32(1), Convert.ToInt32(kx * x2 + 0.5), Convert.ToInt32(1));//最大値を表す線（平行線）
        _g.DrawLine(MyPen, Convert.ToInt32(kx * x1 - 0.5), Convert.ToInt32(1), Convert.ToInt32(kx * x1 - 0.5), Convert.ToInt32(m_drawheight - 1));//ｙ軸
        _g.DrawLine(MyPen, Convert.ToInt32(kx * x2 + 0.5), Convert.ToInt32(1), Convert.ToInt32(kx * x2 + 0.5), Convert.ToInt32(m_drawheight - 1));//最大値を表す線(垂直線)
    }
    //プロットする
    public void Plot(int index, PointF[] p, Color cl, int size)
    {
        // Plots every point with the same marker; an empty array draws nothing.
        for (int i = 0; i < p.Length; i++)
        {
            Plot(index, p[i].X, p[i].Y, cl, size);
        }
    }

    public void Plot(int index, double x, double y, Color cl, int size)
    {
        MyBrush.Color = cl;
        MyPen.Color = cl;
        // Marker shape by index: 1 and unknown values give a plus, 2 an X, 3 and 4 an outlined or
        // filled square, and 5 and 6 an outlined or filled circle. size is the half width in
        // pixels, and only y is offset by m_ymin; kx 5.2, x 10 and size 3 give a square from pixel
        // 49 to 55.
        switch (index)
        {
            case 1:
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)), Convert.ToInt32(kx * x) + size, Convert.ToInt32(ky * (y - m_ymin)));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x), Convert.ToInt32(ky * (y - m_ymin)) + size, Convert.ToInt32(kx * x), Convert.ToInt32(ky * (y - m_ymin)) - size);
                break;
            case 2:
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)) - size, Convert.ToInt32(kx * x) + size, Convert.ToInt32(ky * (y - m_ymin)) + size);
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)) + size, Convert.ToInt32(kx * x) + size, Convert.ToInt32(ky * (y - m_ymin)) - size);
                break;
            case 3:
                _g.DrawRectangle(MyPen, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
                break;
            case 4:
                _g.FillRectangle(MyBrush, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
                break;
            case 5:
                _g.DrawEllipse(MyPen, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
                break;
            case 6:
                _g.FillEllipse(MyBrush, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
                break;
            default:
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x) - size, Convert.ToInt32(ky * (y - m_ymin)), Convert.ToInt32(kx * x) + size, Convert.ToInt32(ky * (y - m_ymin)));
                _g.DrawLine(MyPen, Convert.ToInt32(kx * x), Convert.ToInt32(ky * (y - m_ymin)) + size, Convert.ToInt32(kx * x), Convert.ToInt32(ky * (y - m_ymin)) - size);
                break;
        }
    }
    /// <summary>
    /// Fills one pixel at the scaled point without the m_ymin offset and makes that point the start
    /// of the next LineTo.
    /// </summary>
    public void PutAPoint(float x, float y, Color cl)
    {
        MyBrush.Color = cl;
        _g.FillRectangle(MyBrush, Convert.ToInt32(kx * x), Convert.ToInt32(ky * y), 1, 1);
        xOld = x;
        yOld = y;
    }

    public void LineTo(float x, float y, Color cl)
    {
        // Builds a fresh pen of the given color and hands it to the full overload.
        float LineWidth_sk = 10.1f;
        DashStyle ds_sk = DashStyle.Solid;
        LineCap LineCap_sk = LineCap.Flat;
        Pen myPen_sk = new Pen(cl);
        LineTo(x, y, cl, LineWidth_sk, ds_sk, LineCap_sk, myPen_sk);
    }
      

    /// <summary>
    /// When no pen is given, the shared pen is reconfigured and keeps those settings; coordinates
    /// are scaled without subtracting m_ymin, as in PutAPoint but unlike Line.
    /// </summary>
    public void LineTo(float x, float y, Color cl,float _LineWidth, DashStyle _ds, LineCap _LineCap, Pen _myPen)
    {
        if (_myPen == null)
        {
            _myPen = MyPen;
            _myPen.Color = cl;
            _myPen.DashStyle = _ds;
            _myPen.StartCap = _LineCap;
            _myPen.Width = _LineWidth;
        }
        // Draws from the previous end point and then moves that point to (x, y), so repeated calls
        // trace a polyline.
        _g.DrawLine(_myPen, Convert.ToInt32(kx * xOld), Convert.ToInt32(ky * yOld), Convert.ToInt32(kx * x), Convert.ToInt32(ky * y));
        xOld = x;
        yOld = y;
    }

    public void Line(float _x1, float _y1, float _x2, float _y2,Color _cl)
    {
        // Creates a pen of the color with width 0.1 and passes it through, so the drawing uses
        // that pen as it is.
        float _LineWidth_sk = 0.1f;
        DashStyle _ds_sk = DashStyle.Solid;
        LineCap _LineCap_sk = LineCap.Flat;
        float _LinePattern_sk = 0.1f;
        Pen _myPen_sk = new Pen(_cl, _LinePattern_sk);
        Line(_x1, _y1, _x2, _y2, _cl, _LineWidth_sk, _ds_sk, _LineCap_sk, _LinePattern_sk, _myPen_sk);
    }
    public void Line(float _x1, float _y1, float _x2, float _y2, Color _cl, float _LineWidth, DashStyle _ds, LineCap _LineCap, float _LinePattern)
    {
     
        // A null pen makes the full overload configure the shared pen and draw with it.
        Pen _myPen = null;
        Line(_x1, _y1, _x2, _y2, _cl, _LineWidth, _ds, _LineCap, _LinePattern, _myPen);
    }

    public void Line(float _x1, float _y1, float _x2, float _y2, Color _cl, float _LineWidth, DashStyle _ds, LineCap _LineCap, float _LinePattern, Pen _myPen)
    {
        if (_myPen == null)
        {
            _myPen = MyPen;
            _myPen.Color = _cl;
            _myPen.DashStyle = _ds;
            _myPen.StartCap = _LineCap;
            _myPen.EndCap = _LineCap;
            _myPen.Width = _LineWidth;
            // Dash and gap both get _LinePattern, and GDI+ treats these values as multiples of the
            // pen width.
            if (_myPen.DashStyle != DashStyle.Solid)
                _myPen.DashPattern = new float[] { _LinePattern, _LinePattern };

        }
        // y is offset by m_ymin before scaling; the end point then becomes the LineTo start point,
        // in logical units.
        _g.DrawLine(_myPen, (float)(kx * _x1), (float)(ky * (_y1 - m_ymin)), (float)(kx * _x2), (float)(ky * (_y2 - m_ymin)));
        xOld = _x2;
        yOld = _y2;
    }
    //線を引く
    public void Line(float _x1, float _y1, float _x2, float _y2, Pen _myPen)
    {
        // Uses the same mapping as the previous overload with a pen built by the caller, leaving
        // the shared pen untouched.
        _g.DrawLine(_myPen, (float)(kx * _x1), (float)(ky * (_y1 - m_ymin)), (float)(kx * _x2), (float)(ky * (_y2 - m_ymin)));
        xOld = _x2;
        yOld = _y2;
    }

    /// <summary>
    /// Pixel counterpart of the short Line overload, with the same default pen setup.
    /// </summary>
    public void LinePixcel(float _x1, float _y1, float _x2, float _y2, Color _cl)
    {
        float _LineWidth_sk = 0.1f;
        DashStyle _ds_sk = DashStyle.Solid;
        LineCap _LineCap_sk = LineCap.Flat;
        float _LinePattern_sk = 0.1f;
        Pen _myPen_sk = new Pen(_cl, _LinePattern_sk);
        LinePixcel(_x1, _y1, _x2, _y2, _cl, _LineWidth_sk, _ds_sk, _LineCap_sk, _LinePattern_sk, _myPen_sk);
    }
    public void LinePixcel(float _x1, float _y1, float _x2, float _y2, Color _cl, float _LineWidth, DashStyle _ds, LineCap _LineCap, float _LinePattern)
    {
        Pen _myPen = null;
        LinePixcel(_x1, _y1, _x2, _y2, _cl, _LineWidth, _ds, _LineCap, _LinePattern, _myPen);
    }
    /// <summary>
    /// Coordinates go to the surface unscaled, in pixels from the plot origin with y up; a null pen
    /// gets a new pen rather than the shared one, and the LineTo start point is not moved.
    /// </summary>
    public void LinePixcel(float _x1, float _y1, float _x2, float _y2, Color _cl, float _LineWidth, DashStyle _ds, LineCap _LineCap, float _LinePattern, Pen _myPen)
    {
        Pen _mypen_sk = _myPen;
        if (_mypen_sk == null)
        {
            _mypen_sk = new Pen(_cl);
            _mypen_sk.DashStyle = _ds;
            _mypen_sk.StartCap = _LineCap;
            _mypen_sk.EndCap = _LineCap;
            _mypen_sk.Width = _LineWidth;
            if (_mypen_sk.DashStyle != DashStyle.Solid)
                _mypen_sk.DashPattern = new float[] { _LinePattern, _LinePattern };
        }
        _g.DrawLine(_mypen_sk, _x1, _y1, _x2, _y2);
    }
    public void Lines(PointF[] points, Pen _myPen)
    {
        float stx, sty, enx, eny;
        // Draws each consecutive pair of points as a segment, using the same mapping as Line;
        // fewer than two points draw nothing, and xOld/yOld stay unchanged.
        for (int n = 0; n < points.Length - 1; n++)
        {
            stx = (float)(points[n].X * kx);
            sty = (float)((points[n].Y - m_ymin) * ky);
            enx = (float)(points[n + 1].X * kx);
            eny = (float)((points[n + 1].Y - m_ymin) * ky);

            _g.DrawLine(_myPen, stx, sty, enx, eny);
        }
    }
    public void Lines(Point[] points, Pen _myPen)
    {
        // Scales into the passed array itself, so the caller's points hold pixel values
        // afterwards; the cast truncates toward zero, and m_ymin is not subtracted.
        for (int n = 0; n < points.Length; n++)
        {
            points[n].X = (int)((points[n].X * kx));
            points[n].Y = (int)((points[n].Y * ky));
        }
        _g.DrawLines(_myPen, points);
    }
    /// <summary>
    /// The font argument hides the field of the same name, so TextFont has no effect on this
    /// method.
    /// </summary>
    public void Drawtext(string s, float x, float y, Color cl, Font myFont, StringFormat _sf, bool blnrevers)
    {
        MyBrush.Color = cl;
        if (blnrevers==false)
        {
            // Unflips y for this call so the glyphs stand upright; the y coordinate is negated so
            // the text lands at the same point, and the second flip restores the chart transform.
            _g.ScaleTransform(1, -1);
            _g.DrawString(s, myFont, MyBrush, (float)(kx * x), (float)(-ky * (y - m_ymin)), _sf);
            _g.ScaleTransform(1, -1);
        }else
        {
            SizeF sz = new SizeF();
            sz = _g.MeasureString(s, myFont, 1000);
            // Mirroring x on top of the constructor's y flip turns the text 180 degrees; x is
            // negated so the anchor stays at kx*x, and the string width, measured with a 1000-unit
            // layout limit, shifts the text along y.
            _g.ScaleTransform(-1, 1);
            _g.DrawString(s, myFont, MyBrush, (float)(-kx * x), (float)ky * (y - m_ymin) - sz.Width, _sf);
            _g.ScaleTransform(-1, 1);
        }
    }
    public void DrawtextPixcel(string s, float x, float y, Color cl, Font myFont, StringFormat _sf, int Align)
    {
        clsDrawGraphic clsDrawGraphic1 = new clsDrawGraphic();
        clsDrawGraphic.WidthAlign WidthAlign1;
        
        // Align 1, 2 and 3 choose left, center and right; any other value falls back to left.
        switch (Align)
        {
            case 1:
                WidthAlign1 = clsDrawGraphic.WidthAlign.Left;
                break;
            case 2:
                WidthAlign1 = clsDrawGraphic.WidthAlign.Center;
                break;
            case 3:
                WidthAlign1 = clsDrawGraphic.WidthAlign.Right;
                break;
            default:
                WidthAlign1 = clsDrawGraphic.WidthAlign.Left;
                break;
        }
        // Uses the same y unflip as Drawtext, with x and y taken as pixels; the brush is always
        // black.
        _g.ScaleTransform(1, -1);
        clsDrawGraphic1.DrawAlignString(_g, s, x, -y, 30, 5, myFont, Brushes.Black, WidthAlign1, clsDrawGraphic.HeightAlign.Center, false);
        _g.ScaleTransform(1, -1);
    }
}
