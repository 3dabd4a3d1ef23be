using System;

namespace WELNORA.Charts
{
    /// <summary>
    /// 图表事件类型
    /// </summary>
    public enum ArgsType
    {
        /// <summary>
        /// 光标坐标 "x|y"
        /// </summary>
        COOR,
        /// <summary>
        /// x轴范围 "起始点|数据量"
        /// </summary>
        SCALE_X,
        /// <summary>
        /// y轴范围 "最小值|最大值"
        /// </summary>
        SCALE_Y
    }

    /// <summary>
    /// 图表事件参数
    /// </summary>
    public class ChartArgs : EventArgs
    {
        private ArgsType argsType;
        /// <summary>
        /// 事件类型
        /// </summary>
        public ArgsType ArgsType
        {
            get { return argsType; }
        }

        private string message;
        /// <summary>
        /// 事件内容，以'|'分隔
        /// </summary>
        public string Message
        {
            get { return message; }
        }

        public ChartArgs(ArgsType type, string message)
        {
            argsType = type;
            this.message = message;
        }
    }
}
