/*
 * Common base for chart parts. It keeps the owning Chart, a keyed set of IDraw items, and color,
 * font and name settings. Draw paints every item while holding itemsLock, so code that rebuilds
 * Items under the same lock cannot change the set in the middle of a draw. The six change handlers
 * are empty, so a derived part overrides only the ones it reacts to. CallBack lets one part pass
 * notices on to other parts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 图表部件基类：按顺序绘制数据项，各事件处理默认不做任何事
    /// </summary>
    public abstract class Base : Abstract, IDraw
    {
        /// <summary>
        /// 数据项锁，重建与绘制数据项时持有
        /// </summary>
        protected object itemsLock = new object();

        private Chart chart;
        /// <summary>
        /// 所属图表
        /// </summary>
        public Chart Chart
        {
            get { return chart; }
        }

        private Dictionary<string, IDraw> items = new Dictionary<string, IDraw>();
        /// <summary>
        /// 数据项，按加入顺序绘制
        /// </summary>
        public Dictionary<string, IDraw> Items
        {
            get { return items; }
        }

        private Color color;
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        private Font font;
        /// <summary>
        /// 字体
        /// </summary>
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// CallBack stays null until it is assigned. Chart adds handlers to it with +=, so one part
        /// can notify several listeners.
        /// </summary>
        private EventHandler callBack;
        /// <summary>
        /// 回调，部件以 CallBack(this, args) 通知其他部件
        /// </summary>
        public EventHandler CallBack
        {
            get { return callBack; }
            set { callBack = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chart">所属图表</param>
        public Base(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Virtual so that a derived part can draw its own content. Each item is drawn in the order
        /// the dictionary enumerates it.
        /// </summary>
        public virtual void Draw(Graphics g)
        {
            lock (itemsLock)
            {
                foreach (IDraw idraw in Items.Values)
                {
                    idraw.Draw(g);
                }
            }
        }

        /// <summary>
        /// These overrides of the Abstract handlers do nothing here; Chart calls them on every
        /// part, so each must be safe to call.
        /// </summary>
        public override void OnSizeChanged(object sender, EventArgs e) { }

        public override void OnColorChanged(object sender, EventArgs e) { }

        public override void OnFontChanged(object sender, EventArgs e) { }

        public override void OnScaleChanged(object sender, EventArgs e) { }

        public override void OnCoorChanged(object sender, EventArgs e) { }

        public override void OnAreaChanged(object sender, EventArgs e) { }
    }
}
