/*
 * Holds one CAN frame (frame type, ID type, ID, data length and an 8-byte data buffer) and turns
 * it into the device's byte record: frame type, ID type, a 4-byte ID, length, then the data. With
 * the 8-byte buffer that the constructor and Data setter create, the record is 15 bytes. Set Type
 * before Id, because the Id setter checks its range against the current ID type. Equality compares
 * every field and the data bytes. As a struct, copies share the data array until Data is set
 * again.
 */
using System;
using System.Collections.Generic;

namespace GarriNix.StickAnalyzerForCan.Device.Can {
	/// <summary>デバイスで使用するCANフレーム実装構造体</summary>
	public struct Frame {
		/// <summary>空</summary>
		public static readonly Frame Empty = new Frame(FrameType.Data, IdType.Standard);
		/// <summary>フレーム種別</summary>
		private FrameType frame;
		/// <summary>ID種別</summary>
		private IdType idType;
		/// <summary>送信ID</summary>
		private UInt32 sendId;
		/// <summary>長さ</summary>
		private byte length;
		/// <summary>データ</summary>
		private byte[] data;
		/// <summary>指定値で初期化を行います。</summary>
		/// <param name="frame">フレーム種別</param>
		/// <param name="type">ID種別</param>
		public Frame(FrameType frame, IdType type) {
			this.frame = frame;
			this.idType = type;
			this.sendId = 0;
			this.length = 0;
			this.data = new byte[8];
		}
		/// <summary>プロパティ内容をバイト配列化します。</summary>
		/// <returns>バイト配列化された値</returns>
		/// <remarks>
		/// 初期設定からそのままパケット化を行った場合は、バイト配列の要素数は、15byteです。
		/// </remarks>
		public byte[] ToByteArray() {
			return ToByteArray(true);
		}
		/// <summary>プロパティ内容をバイト配列化します。</summary>
		/// <param name="littleEndian">
		/// リトルエンディアン処理を行う場合は、true。
		/// 行わない場合は、false
		/// </param>
		/// <returns>バイト配列化された値</returns>
		/// <remarks>
		/// 初期設定からそのままパケット化を行った場合は、バイト配列の要素数は、15byteです。
		/// </remarks>
		public byte[] ToByteArray(bool littleEndian) {
			List<byte> buffer = new List<byte>();
			byte[] idBuffer = null;
			// フレーム種別(1byte)
			buffer.Add((byte)this.frame);
			// ID種別(1byte)
			buffer.Add((byte)this.idType);
			// ID(4byte)
			if(this.idType == IdType.Standard) {
				// Standard IDs are cut to 11 bits. For example, if Type is switched to Standard
				// after Id was set to 0x12345 under Extend, the record carries 0x345.
				idBuffer = BitConverter.GetBytes(this.sendId & 0x7FF);
			} else {
				idBuffer = BitConverter.GetBytes(this.sendId);
			}
			// BitConverter follows host byte order. On a little-endian host, ID 0x123 gives 23 01
			// 00 00, and reversing yields 00 00 01 23.
			if(!littleEndian) {
				Array.Reverse(idBuffer);
			}
			buffer.AddRange(idBuffer);
			idBuffer = null;
			// 長さ(1byte)
			buffer.Add(this.length);
			// データ(8byte)
			buffer.AddRange(this.data);
			return buffer.ToArray();
		}
		/// <summary>指定されたオブジェクトが、現在のオブジェクトと等しいかどうかを判断します。</summary>
		/// <param name="obj">現在のオブジェクトと比較するオブジェクト</param>
		/// <returns>
		/// 指定されたオブジェクトと現在のオブジェクトのメンバが等しい場合は true
		/// </returns>
		public override bool Equals(object obj) {
			bool result = true;
			// Only a boxed Frame can be equal; any other type or null gives false.
			if(obj == null || this.GetType() != obj.GetType()) {
				result = false;
			} else {
				Frame temp = (Frame)obj;
				result = Frame.equals(this, temp);
			}
			return result;
		}
		/// <summary>既定のハッシュ関数として機能します。</summary>
		/// <returns>
		/// 現在の Object のハッシュ コード。
		/// </returns>
		public override int GetHashCode() {
			// XORs the two enum codes and the length into the ValueType hash of the struct.
			return
				(byte)this.frame ^
				(byte)this.idType ^
				this.length ^
				base.GetHashCode();
		}
		/// <summary>等価演算子(左辺・右辺の等値が等しいか比較を行います。)</summary>
		/// <param name="target">比較対象(左辺)</param>
		/// <param name="value">比較値　(右辺)</param>
		/// <returns>等しい場合はtrue、それ以外はfalse</returns>
		public static bool operator ==(Frame target, Frame value) {
			return Frame.equals(target, value);
		}
		/// <summary>不等演算子(左辺・右辺の等値が異なるか比較を行います)</summary>
		/// <param name="target">比較対象(左辺)</param>
		/// <param name="value">比較値　(右辺)</param>
		/// <returns>異なる場合はtrue、それ以外はfalse</returns>
		public static bool operator !=(Frame target, Frame value) {
			return !Frame.equals(target, value);
		}
		/// <summary>対象と指定された値とを比較し、等値か比較を行います。</summary>
		/// <param name="target">比較対象</param>
		/// <param name="value">比較値</param>
		/// <returns>等しい場合はtrue、それ以外はfalse</returns>
		private static bool equals(Frame target, Frame value) {
			bool result = true;
			// 単純プロパティ
			if(!(target.frame == value.frame &&
				target.idType == value.idType &&
				target.sendId == value.sendId &&
				target.length == value.length)) {
				result = false;
				// 配列プロパティ
			} else if(!Frame.arrayComparison(target.data, value.data)) {
				result = false;
			}
			return result;
		}
		/// <summary>配列の内容が等しいかどうか確認を行います。</summary>
		/// <param name="target">比較対象</param>
		/// <param name="value">比較値</param>
		/// <returns>等しい場合はtrue、それ以外はfalse</returns>
		private static bool arrayComparison(byte[] target, byte[] value) {
			bool result = true;
			// Frames whose data is null compare unequal, even to each other.
			if(target != null && value != null) {
				if(target.Length == value.Length) {
					for(int index = 0; index < target.Length; index++) {
						if(target[index] != value[index]) {
							result = false;
							break;
						}
					}
				} else {
					result = false;
				}
			} else {
				result = false;
			}
			return result;
		}
		/// <summary>フレーム情報を取得または設定を行います。</summary>
		public FrameType FrameType {
			get { return this.frame; }
			set { this.frame = value; }
		}
		/// <summary>ID種別を取得または設定を行います。</summary>
		public IdType Type {
			get { return this.idType; }
			set { this.idType = value; }
		}
		/// <summary>IDを取得または設定を行います。</summary>
		/// <remarks>
		/// 範囲外の値が設定された場合は、値が更新されません。
		/// ID種別がStandardの場合は0～2047(0x7FF)まで、Extendの場合(0～536870911(0x1FFFFFFF)まで)を設定可能です。
		/// </remarks>
		public UInt32 Id {
			get { return this.sendId; }
			set {
				// Out-of-range values are ignored without error. With Type Standard, 0x800 leaves
				// the old ID in place; with Extend, values up to 0x1FFFFFFF are kept.
				if((this.Type == IdType.Standard && value <= 0x7FF) ||
					this.Type == IdType.Extend && value <= 0x1FFFFFFF) {
					this.sendId = value;
				}
			}
		}
		/// <summary>データ長を取得または設定を行います。</summary>
		public int Length {
			get { return this.length; }
			// The cast keeps the low 8 bits in an unchecked context, so 264 becomes 8. Nothing
			// ties Length to the bytes in Data.
			set { this.length = (byte)value; }
		}
		/// <summary>データを取得または設定を行います。</summary>
		/// <remarks>
		/// データの長さが8byteを超える、もしくは、nullが設定された場合は値が更新されません。
		/// </remarks>
		public byte[] Data {
			get { return this.data; }
			set {
				if(value != null && value.Length <= 8) {
					// A fresh zero-filled buffer is made each time. A 3-byte value leaves bytes 3
					// to 7 at zero, and arrays handed out earlier keep their old contents.
					this.data = new byte[8];
					Buffer.BlockCopy(value, 0, this.data, 0, value.Length);
				}
			}
		}
	}
}
