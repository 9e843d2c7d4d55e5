/*
 * Holds the settings of one send event (trigger, interval, repeat count, start wait, the frame to
 * send and a trigger frame) and packs them into a 41-byte record. The record holds a trigger byte,
 * a 4-byte interval, a 2-byte count, a 4-byte wait, then two 15-byte frame records. The
 * range-checked setters ignore rejected values, so an interval of 0 and a wait of 0 can only come
 * from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GarriNix.StickAnalyzerForCan.Device.Can;

namespace GarriNix.StickAnalyzerForCan.Event.SendEvent {
	/// <summary>CANフレームパラメータ構造体です。</summary>
	internal struct SendEventParameter {
		/// <summary>空</summary>
		public static readonly SendEventParameter Empty = new SendEventParameter(SendTrigger.ButtonDown, FrameType.Data, IdType.Standard);
		/// <summary>イベントトリガ</summary>
		private SendTrigger trigger;
		/// <summary>送信間隔</summary>
		private UInt32 sendInterval;
		/// <summary>送信回数</summary>
		private UInt16 sendCount;
		/// <summary>スタートウェイト</summary>
		private UInt32 startWait;
		/// <summary>送信データ</summary>
		private Frame sendData;
		/// <summary>送信トリガ用</summary>
		private Frame sendTriggerEvent;
		/// <summary>指定値初期化を行います。</summary>
		/// <param name="trigger">イベントトリガ</param>
		/// <param name="frame">フレーム種別</param>
		/// <param name="type">ID種別</param>
		public SendEventParameter(SendTrigger trigger, FrameType frame, IdType type) {
			this.trigger = trigger;
			this.sendInterval = 0;
			this.sendCount = 1;
			this.startWait = 0;
			this.sendData = new Frame(frame, type);
			// Frame.Empty is copied together with its data array. Setting Data swaps in a new
			// buffer, so this frame never writes into the shared one.
			this.sendTriggerEvent = Frame.Empty;
			this.sendTriggerEvent.Data = new byte[8];
		}
		/// <summary>バイト配列に変換します。</summary>
		/// <returns>変更後の値</returns>
		/// <remarks>
		/// イベントパラメータ構造体をバイト配列化を行った場合は、41byteの配列です。
		/// </remarks>
		public byte[] ToByteArray() {
			List<byte> buffer = new List<byte>();
			buffer.Add((byte)this.trigger);
			// BitConverter uses host byte order here, while the frames are packed with
			// little-endian IDs explicitly.
			buffer.AddRange(BitConverter.GetBytes(this.sendInterval));
			buffer.AddRange(BitConverter.GetBytes(this.sendCount));
			buffer.AddRange(BitConverter.GetBytes(this.startWait));
			buffer.AddRange(this.sendData.ToByteArray(true));
			buffer.AddRange(this.sendTriggerEvent.ToByteArray(true));
			return buffer.ToArray();
		}
		/// <summary>イベントのトリガを取得・設定します。</summary>
		public SendTrigger Trigger {
			get { return this.trigger; }
			set { this.trigger = value; }
		}
		/// <summary>イベントの送信間隔を取得・設定を行います。</summary>
		/// <remarks>
		/// 指定内容は、有効期限 8時間(= 28800000ms)
		/// </remarks>
		public UInt32 Interval {
			get { return this.sendInterval; }
			set {
				// Accepts 1 to 28800000; 0 is rejected.
				if(0 < value && value <= 28800000) {
					this.sendInterval = value;
				}
			}
		}
		/// <summary>イベント送信回数を取得・設定を行います。</summary>
		/// <remarks>
		/// 指定内容は、0-255回による設定、連続送信(= 256)を設定可能です。
		/// </remarks>
		public UInt16 SendCount {
			get { return this.sendCount; }
			set {
				// Accepts 0 to 256; 256 is why the field is 16 bits.
				if(value <= 256) {
					this.sendCount = value;
				}
			}
		}
		/// <summary>イベント送信待ちを取得・設定を行います。</summary>
		/// <remarks>
		/// 指定可能範囲は、1～86400です。
		/// </remarks>
		public UInt32 Wait {
			get { return this.startWait; }
			set {
				// Accepts 1 to 86400; 0 is rejected.
				if(1 <= value && value <= 86400) {
					this.startWait = value;
				}
			}
		}
		/// <summary>送信データを取得・設定を行います。</summary>
		public Frame SendData {
			get { return this.sendData; }
			// Frame is a struct, so to change a field, copy SendData, edit the copy and assign it
			// back.
			set { this.sendData = value; }
		}
		/// <summary>トリガ用送信データを取得・設定を行います。</summary>
		public Frame TriggerEvent {
			get { return this.sendTriggerEvent; }
			set { this.sendTriggerEvent = value; }
		}
	}
}
