using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 带修改标记的下拉框
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// 正在由代码改动（如翻译时重新绑定列表）
        /// </summary>
        public bool Modified { get; set; }
    }
}
