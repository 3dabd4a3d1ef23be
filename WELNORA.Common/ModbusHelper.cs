namespace WELNORA.Common
{
    /// <summary>
    /// Modbus通信类；PublicInfo.m_modbusMaster 的类型，目前没有成员被调用。
    /// </summary>
    public class ModbusHelper
    {
    }
}
