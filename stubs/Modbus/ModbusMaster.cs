// 替身：代表 NModbus 的 Modbus.Device.ModbusMaster（本机的包源不提供 NModbus）。
// 项目只把它用作 PublicInfo.SerialMaster 的字段类型，没有调用任何成员，所以这里是空类。
namespace Modbus.Device
{
    public class ModbusMaster
    {
    }
}
