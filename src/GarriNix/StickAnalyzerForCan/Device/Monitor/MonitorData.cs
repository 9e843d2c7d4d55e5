/*
 * Decodes one monitor record from the device into a read-only CAN capture: a packed 16-bit header
 * word, a timestamp built from two counters, the ID and the data bytes. The public constructor
 * parses the record; the private one builds the fixed OverFlow instance, which carries only an ID
 * and empty data. The record layout is bytes 0-1 header, bytes 2-3 and 4-7 timer counts, bytes
 * 8-11 ID, and data from byte 12.
 */
using System;
using System.Text;
using GarriNix.StickAnalyzerForCan.Device.Can;

namespace GarriNix.StickAnalyzerForCan.Device.Monitor {
	/// <summary>送受信結果格納構造体</summary>
	public struct MonitorData {
		/// <summary>オーバーフロー情報</summary>
		public static readonly MonitorData OverFlow = new MonitorData(0x80000000);
		/// <summary>データ種別</summary>
		private MonitorDataType dataType;
		/// <summary>フレーム種別</summary>
		private FrameType frameType;
		/// <summary>ID種別</summary>
		private IdType idType;
		/// <summary>エラー種別</summary>
		private ErrorType errorType;
		/// <summary>ID</summary>
		private UInt32 id;
		/// <summary>データ長</summary>
		private byte length;
		/// <summary>データ</summary>
		private byte[] data;
		/// <summary>データ取得時刻(単位:microsecond)</summary>
		private Int64 microSecound;
		/// <summary>指定値でインスタンス初期化とプロパティ値の設定を行います。</summary>
		/// <param name="value">設定情報</param>
		/// <exception cref="Exception">
		/// 解込み対象の値を解析する際にエラーが発生した。		
		/// </exception>
		public MonitorData(byte[] value) {
			// The layout needs at least 12 bytes, or the reads below throw.
			Byte temp = 0;
			// The header is little-endian: bit 0 is the data type, bits 1-2 the frame type, bit 3
			// the ID type, bits 4-7 the length and bits 8-10 the error type. For example, bytes 85
			// 00 give 0x0085, so data type 1, frame type 2, ID type 0, length 8 and error type 0.
			UInt16 dataType = (UInt16)(value[1] << 8);
			dataType += value[0];
			temp = (Byte)(dataType & 0x01);
			this.dataType = (MonitorDataType)temp;
			dataType >>= 1;

			temp = (byte)(dataType & 0x03);
			this.frameType = (FrameType)temp;
			dataType >>= 2;

			temp = (byte)(dataType & 0x01);
			this.idType = (IdType)temp;
			dataType >>= 1;

			temp = (byte)(dataType & 0x0F);
			// Four bits allow lengths up to 15; the copy from offset 12 takes no more bytes than
			// the record holds.
			this.length = temp;
			dataType >>= 4;

			temp = (byte)(dataType & 0x07);
			this.errorType = (ErrorType)temp;

			// Microseconds are floor(fine count × 0.667) plus coarse count × 43712. Fine 3 and
			// coarse 2 give 2 + 87424 = 87426. The long multiplier keeps the product from
			// overflowing 32 bits.
			this.microSecound = (long)Math.Floor(BitConverter.ToUInt16(value, 2) * 0.667f);
			this.microSecound += BitConverter.ToUInt32(value, 4) * 43712L;

			this.id = BitConverter.ToUInt32(value, 8);

			// For example, a length of 8 with only 4 bytes after offset 12 yields a 4-byte array.
			this.data = new byte[Math.Min(this.length, value.Length - 12)];
			Buffer.BlockCopy(value, 12, this.data, 0, this.data.Length);
		}
		/// <summary>パケット受信IDの単独利用インスタンスを生成します。</summary>
		/// <param name="id">ID</param>
		private MonitorData(UInt32 id) {
			this.dataType = MonitorDataType.Receive;
			this.frameType = FrameType.Remote;
			this.idType = IdType.Standard;
			this.length = 0;
			this.errorType = ErrorType.Staff;
			this.microSecound = 0;
			this.id = id;
			this.data = new byte[0];
		}
		#region プロパティ定義
		/// <summary>データ種別を取得します。</summary>
		public MonitorDataType DataType {
			get { return this.dataType; }
		}
		/// <summary>フレーム種別を取得します。</summary>
		public FrameType FrameType {
			get { return this.frameType; }
		}
		/// <summary>ID種別を取得します。</summary>
		public IdType IdType {
			get { return this.idType; }
		}
		/// <summary>エラー種別を取得します。</summary>
		public ErrorType ErrorType {
			get { return this.errorType; }
		}
		/// <summary>受信時刻を取得します。</summary>
		public Int64 MicroSecond {
			get { return this.microSecound; }
		}
		/// <summary>IDを取得します。</summary>
		public UInt32 Id {
			get { return this.id; }
		}
		/// <summary>データを取得します。</summary>
		public byte[] Data {
			get {
				// A default-constructed value has no array, so an empty one is returned and
				// DataString and callers never get null.
				if(this.data == null) {
					this.data = new byte[0];
				}
				return this.data;
			}
		}
		/// <summary>データを16進数文字列化したものを取得します。</summary>
		public String DataString {
			get {
				StringBuilder buffer = new StringBuilder();
				// Data配列数繰り返す。
				foreach(Byte value in this.Data) {
					// Writes two uppercase hex digits per byte with no separators, so bytes 0A FF
					// become "0AFF".
					buffer.AppendFormat("{0:X2}", value);
				}
				return buffer.ToString();
			}
		}
		#endregion
	}
}
