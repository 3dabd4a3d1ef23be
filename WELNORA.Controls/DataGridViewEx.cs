using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 表格
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
    }
}
