/*
 * Draws a string inside a rectangle, aligned horizontally and vertically. The shorter
 * DrawAlignString overloads use Center for any alignment not given and pass everything on to the
 * full overload. That overload measures the text with the Graphics object, works out the top-left
 * point from the box and the alignment, and draws the text there.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AnalysisMD
{
    class clsDrawText
    {
        /// <summary>
        /// Values are only compared for equality, never used as numbers.
        /// </summary>
        public enum WidthAlign
        {
            Right = 1,
            Center = 2,
            Left = 3
        }
        public enum HeightAlign
        {

            Top = 1,
            Center = 2,
            Bottom = 3
        }

        /// <summary>
        /// 共通のパーツ文字表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Value"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="font"></param>
        /// <param name="b"></param>
        public void DrawAlignString(Graphics g, string Value, float X, float Y, float Width, float Height, Font font, Brush b)
        {
            clsDrawText.WidthAlign WidthPosition = WidthAlign.Center;
            clsDrawText.HeightAlign HeightPosition = HeightAlign.Center;

            // Centered in both directions.
            DrawAlignString(g, Value, X, Y, Width, Height, font, b, false, WidthPosition, HeightPosition);


        }
        /// <summary>
        /// 共通のパーツ文字表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Value"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="font"></param>
        /// <param name="b"></param>
        public void DrawAlignString(Graphics g, string Value, float X, float Y, float Width, float Height, Font font, Brush b, bool isline)
        {
            clsDrawText.WidthAlign WidthPosition = WidthAlign.Center;
            clsDrawText.HeightAlign HeightPosition = HeightAlign.Center;

            DrawAlignString(g, Value, X, Y, Width, Height, font, b, isline, WidthPosition, HeightPosition);


        }
        public void DrawAlignString(Graphics g, string Value, float X, float Y, float Width, float Height, Font font, Brush b, bool isline, clsDrawText.WidthAlign WidthPosition)
        {
            clsDrawText.HeightAlign HeightPosition = HeightAlign.Center;


            DrawAlignString(g, Value, X, Y, Width, Height, font, b, isline, WidthPosition, HeightPosition);


        }
        public void DrawAlignString(Graphics g, string Value, float X, float Y, float Width, float Height, Font font, Brush b, bool isline, clsDrawText.HeightAlign HeightPosition)
        {
            clsDrawText.WidthAlign WidthPosition = WidthAlign.Center;

            DrawAlignString(g, Value, X, Y, Width, Height, font, b, isline, WidthPosition, HeightPosition);


        }
        public void DrawAlignString(Graphics g, string Value, float X, float Y, float Width, float Height, Font font, Brush b, bool isline, clsDrawText.WidthAlign WidthPosition, clsDrawText.HeightAlign HeightPosition)
        {


            SizeF drawSize;

            float drawX = 0;
            float drawY = 0;

            // Measured with the same Graphics and font as the draw call, so the offsets below
            // match what is drawn; the measured size includes a small margin around the glyphs.
            drawSize = g.MeasureString(Value, font);

            //横
            if (WidthPosition == WidthAlign.Center)
            {
                //中心
                drawX = X + (Width - drawSize.Width) / 2;
            }
            else if (WidthPosition == WidthAlign.Right)
            {
                //右揃え
                drawX = X + (Width - drawSize.Width);

            }
            else
            {
                //左揃え
                drawX = X;
            }



            //縦
            if (HeightPosition == HeightAlign.Center)
            {
                //中心
                drawY = Y + (Height - drawSize.Height) / 2;
            }
            else if (HeightPosition == HeightAlign.Bottom)
            {
                //下
                drawY = Y + (Height - drawSize.Height);
            }
            else
            {
                //上（Top
                drawY = Y;
            }





            // For a box at X 10 and width 100 with text 40 wide, Center draws at 40, Right at 70
            // and Left at 10. Text wider than the box gets a negative offset and runs past the box
            // edges. Any value other than Center or Right falls to the left or top branch.
            g.DrawString(Value, font, b, drawX, drawY);
        }

    }
}
