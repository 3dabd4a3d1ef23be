using System.Collections.Generic;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 波形图基类
    /// </summary>
    public class ChartBase : UserControl
    {
        /// <summary>
        /// 可见的采样点数
        /// </summary>
        protected int SHOW_COUNT;

        /// <summary>
        /// 曲线条数
        /// </summary>
        protected int LINE_COUNT;

        /// <summary>
        /// 加在采样计数上的 X 偏移
        /// </summary>
        protected int OVERFLOW;

        protected List<double[]> ShowPoints = new List<double[]>();
    }
}
