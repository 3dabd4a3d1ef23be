/*
 * Draws a string at a stored point in a fixed font: TextBase right-aligns and vertically centres
 * the text on that point, while FreeText draws it with its top-left corner there.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 继承了绘制接口,新加了画笔及字体属性
    /// 特点: 显示文字
    /// 用于横纵坐标文字
    /// </summary>
    public class TextBase : IDraw
    {
        PointF _location;
        string _text;
        Color _color;
        SolidBrush _brush;
        Font _font;

        protected PointF Location
        {
            get { return _location; }
            set { _location = value; }
        }

        protected string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        protected Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        protected SolidBrush Brush
        {
            get { return _brush; }
            set { _brush = value; }
        }

        protected Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public TextBase(string str, PointF p1, Color clr)
        {
            Color = clr;
            // The brush is built once here, so setting Color later leaves Brush unchanged.
            Brush = new SolidBrush(Color);
            Font = new Font("宋体", 10.2F);
            Text = str;
            Location = p1;
        }

        public virtual void Draw(Graphics g)
        {
            PointF p = new PointF();
            // Subtracting the measured width makes the text end at Location.X; a label 30 wide at
            // X=100 starts at 70.
            p.X = Location.X - g.MeasureString(Text, Font).Width;
            // Raising by half the height centres the text on Location.Y.
            p.Y = Location.Y - g.MeasureString(Text, Font).Height / 2;
            g.DrawString(Text, Font, Brush, p);
        }
    }

    public class FreeText : TextBase
    {
        public FreeText(string str, PointF p1, Color clr)
            : base(str, p1, clr)
        { }

        public override void Draw(Graphics g)
        {
            // No measuring here: Location is the text's top-left corner.
            g.DrawString(Text, Font, Brush, Location);
        }
    }

}
