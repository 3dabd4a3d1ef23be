/*
 * Operation kinds numbered upward from WriteRegister at 0, with ClearFlash at 7.
 */
namespace WELNORA.Models
{
    /// <summary>
    /// 运算类型，勿随意添加！
    /// </summary>
    public enum OperateEnum
    {
        WriteRegister = 0,
        ReadRegister,
        SaveParameter,
        ReadParameter,
        SaveFlash,
        ReadFlash,
        UpdateFlash,
        ClearFlash,

        /// <summary>
        /// RegisterType1 and RegisterType2 take values 8 and 9.
        /// </summary>
        RegisterType1,
        RegisterType2,
    }
}
