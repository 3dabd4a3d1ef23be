namespace WELNORA.EtherCATDemo
{
    public static class Common
    {
        /// <summary>
        /// 前 bytesize 个字节按小端组成的值，例如 {0x34, 0x12} 得 0x1234。
        /// </summary>
        public static int CalculateValue(byte[] bytes, int bytesize)
        {
            int value = 0;
            for (int i = bytesize - 1; i >= 0; i--)
            {
                value = (value << 8) | bytes[i];
            }
            return value;
        }
    }
}
