/*
 * The single drawing contract that Chart.OnPaint and Base.Draw call on every part and item.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 绘制接口：图表的部件及数据项都实现它
    /// </summary>
    public interface IDraw
    {
        void Draw(Graphics g);
    }
}
