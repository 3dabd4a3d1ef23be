/*
 * Base for indicator groups. A derived class's InitGroup fills FlowLayout and Objects, and
 * GroupResize then sizes the control so that the wrapped layout fits. MinimumWidth and
 * MinimumHeight are lower bounds that GroupResize applies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 指示灯组基类：指示灯按添加顺序排在 FlowLayout 里
    /// </summary>
    public abstract class GroupBase : UserControl
    {
        protected GroupBase()
        {
            Controls.Add(FlowLayout);
        }

        public FlowLayoutPanel FlowLayout { get; } = new FlowLayoutPanel { Name = "FlowLayout", Dock = DockStyle.Fill };

        /// <summary>
        /// 指示灯，按名称索引，枚举顺序即添加顺序
        /// </summary>
        public Dictionary<string, Control> Objects { get; } = new Dictionary<string, Control>();

        public int Count { get; set; }
        public int MinimumWidth { get; set; }
        public int MinimumHeight { get; set; }

        public abstract void InitGroup(int count);

        /// <summary>
        /// 按当前宽度换行，加高到放下全部指示灯，不小于 MinimumWidth x MinimumHeight
        /// </summary>
        public void GroupResize()
        {
            int width = Math.Max(Width, MinimumWidth);
            // Asking for the preferred size with height 0 gives the height the flow needs at this
            // width. Example: Width 100 and MinimumWidth 200 give width 200, and the height is
            // then the larger of the wrapped height and MinimumHeight.
            Size = new Size(width, Math.Max(FlowLayout.GetPreferredSize(new Size(width, 0)).Height, MinimumHeight));
        }
    }
}
