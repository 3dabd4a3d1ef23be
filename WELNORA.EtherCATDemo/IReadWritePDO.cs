using WELNORA.EtherCAT;

namespace WELNORA.EtherCATDemo
{
    /// <summary>
    /// 读写驱动器对象的页面，由 MainDialog 交给它驱动器。
    /// </summary>
    public interface IReadWritePDO
    {
        void SetReadWritePDOSlave(EthCATDevice slave);
    }
}
