/*
 * A plain record for one indicator. MainDialog builds eight of these with Bit 0 to 7, and Negate
 * stays false unless it is set.
 */
namespace WELNORA.Models
{
    /// <summary>
    /// 状态指示灯信息：名称、对应位及是否取反。
    /// </summary>
    public class StateInfo
    {
        private string _name;
        private int _bit;
        private bool _negate;

        public string Name { get => _name; set => _name = value; }
        public int Bit { get => _bit; set => _bit = value; }
        public bool Negate { get => _negate; set => _negate = value; }
    }
}
