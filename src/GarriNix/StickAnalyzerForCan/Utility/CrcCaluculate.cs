namespace GarriNix.StickAnalyzerForCan.Utility
{
    /// <summary>CRC計算</summary>
    public static class CrcCaluculate
    {
        /// <summary>CRC-16/CCITT(多項式0x1021、初期値0xFFFF)を計算します。</summary>
        public static ushort Crc16(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
