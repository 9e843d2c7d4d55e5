/*
 * Builds a command frame for the device from one object ID byte, one method ID byte, a two-byte
 * data length, the data bytes, and a two-byte CRC16 computed over all bytes before it. The
 * constructors and the Data setter copy the caller's bytes and keep the length field in step with
 * them. The frame itself is only assembled on demand, by ToByteArray or Size. Length and CRC are
 * written with BitConverter, so they follow the machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GarriNix.StickAnalyzerForCan.Utility;

namespace GarriNix.StickAnalyzerForCan.Device.Command
{
    /// <summary>
    /// コマンドパケット
    /// </summary>
    internal struct CommandPacket
    {
        /// <summary>
        /// オブジェクトID
        /// </summary>
        private byte objectId;

        /// <summary>
        /// メソッドID
        /// </summary>
        private byte methodId;

        /// <summary>
        /// データ長
        /// </summary>
        private UInt16 length;

        /// <summary>
        /// データ領域
        /// </summary>
        private byte[] data;

        /// <summary>
        /// CRC
        /// </summary>
        private UInt16 crc;

        /// <summary>
        /// パケット生成
        /// </summary>
        /// <returns>パケット</returns>
        private byte[] createPacket()
        {
            // バイト配列を作って
            List<byte> createPacketByteList = new List<byte>();

            // ObjectId
            createPacketByteList.Add(this.objectId);

            // MethodId
            createPacketByteList.Add(this.methodId);

            // Lenght
            createPacketByteList.AddRange(BitConverter.GetBytes(this.length));

            // Data
            if (this.data != null) createPacketByteList.AddRange(this.data);

            // crc計算
            crc = GarriNix.StickAnalyzerForCan.Utility.CrcCaluculate.Crc16(createPacketByteList.ToArray());

            // Crc
            createPacketByteList.AddRange(BitConverter.GetBytes(this.crc));

            // The frame is always six bytes longer than the data: three data bytes give 1 + 1 + 2
            // + 3 + 2 = 9 bytes.
            return createPacketByteList.ToArray();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objectId">オブジェクトID</param>
        /// <param name="methodId">メソッドID</param>
        public CommandPacket(byte objectId, byte methodId)
        {
            this.objectId = objectId;
            this.methodId = methodId;
            this.length = 0;
            this.data = new byte[0];
            // The CRC stays zero until createPacket computes and stores it.
            this.crc = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objectId">オブジェクトID</param>
        /// <param name="methodId">メソッドID</param>
        /// <param name="data">データ列</param>
        public CommandPacket(byte objectId, byte methodId, byte[] data)
        {
            this.objectId = objectId;
            this.methodId = methodId;
            // Null input, or an array of 0xffff bytes or more, yields an empty payload instead of
            // an exception.
            if (data != null && data.Length < 0xffff)
            {
                // The bytes are copied, so later changes to the caller's array do not alter the
                // packet.
                this.data = new byte[data.Length];
                Buffer.BlockCopy(data, 0, this.data, 0, data.Length);
            }
            else
            {
                this.data = new byte[0];
            }
            // The cast cannot lose bits because the payload here is shorter than 0xffff bytes.
            this.length = (ushort)this.data.Length;
            this.crc = 0;
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public byte ObjectId { get => objectId; set => objectId = value; }
        /// <summary>
        /// プロパティ
        /// </summary>
        public byte MethodId { get => methodId; set => methodId = value; }
        /// <summary>
        /// プロパティ
        /// </summary>
        public byte[] Data
        {
            // Returns the stored array itself, not a copy.
            get => data;
            set
            {
                // Null or longer values are ignored and the previous data and length stay in
                // place; unlike the constructor, exactly 0xffff bytes are accepted.
                if (value != null && value.Length <= 0xffff)
                {
                    this.data = new byte[value.Length];
                    Buffer.BlockCopy(value, 0, this.data, 0, value.Length);
                    this.length = (UInt16)this.data.Length;
                }
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public ushort Crc { get => crc; }

        /// <summary>
        /// パケットサイズ
        /// </summary>
        public uint Size { get => (uint)this.createPacket().Length; }

        /// <summary>
        /// 送信可能なパケットへと変換
        /// </summary>
        /// <returns>パケットの配列</returns>
        public byte[] ToByteArray()
        {
            // Each call rebuilds the frame and recomputes the CRC, storing it so that Crc reports
            // the last frame built on this instance.
            return this.createPacket();
        }

        /// <summary>
        /// 空のコマンドパケット
        /// </summary>
        public static readonly CommandPacket Empty = new CommandPacket(0x00, 0x00);
    }
}
