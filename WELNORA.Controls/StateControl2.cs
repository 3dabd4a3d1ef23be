/*
 * A titled lamp that shows one bit of a word, optionally inverted. Value accepts decimal text,
 * takes bit Bit, applies Negate and sets State, and State paints the lamp.
 */
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Controls
{
    /// <summary>
    /// 带标题的状态指示灯，亮灭取整字的第 Bit 位
    /// </summary>
    public class StateControl2 : ControlBase
    {
        private readonly Label lamp = new Label { Name = "lamp", Width = 20, Height = 16 };
        private string value = "0";
        private int state;
        private LayoutType layout;

        public StateControl2()
        {
            Controls.Add(lamp);
            // Layout is set first so the lamp is docked, and State 0 gives the lamp its off color
            // from the start.
            Layout = LayoutType.Horizontal;
            State = 0;
        }

        public int Bit { get; set; }

        /// <summary>
        /// 取反：位为 0 时亮
        /// </summary>
        public bool Negate { get; set; }

        /// <summary>
        /// 整字的十进制文本，设置后 State 取其第 Bit 位；不是数字时什么都不改
        /// </summary>
        public string Value
        {
            get { return value; }
            set
            {
                // Text that is not an integer leaves both Value and State as they were.
                if (!int.TryParse(value, out int number)) return;
                this.value = value;
                // The XOR flips the bit when Negate is true. Example: 10 (binary 1010) with Bit 2
                // gives bit 0, which Negate turns into 1, so the lamp is lit.
                State = (number >> Bit & 1) ^ (Negate ? 1 : 0);
            }
        }

        /// <summary>
        /// 0 灭，1 亮
        /// </summary>
        public int State
        {
            get { return state; }
            set
            {
                state = value;
                // Any value other than 1 shows dim gray.
                lamp.BackColor = value == 1 ? Color.Lime : Color.DimGray;
            }
        }

        /// <summary>
        /// 标题在灯旁（Horizontal）或灯下（Vertical）
        /// </summary>
        public new LayoutType Layout
        {
            get { return layout; }
            set
            {
                layout = value;
                lamp.Dock = value == LayoutType.Horizontal ? DockStyle.Left : DockStyle.Top;
            }
        }
    }
}
