namespace WELNORA.Models
{
    /// <summary>
    /// 排版方式。
    /// </summary>
    public enum LayoutType
    {
        /// <summary>
        /// 水平布局。
        /// </summary>
        Horizontal,
        /// <summary>
        /// 垂直布局。
        /// </summary>
        Vertical
    }
}
