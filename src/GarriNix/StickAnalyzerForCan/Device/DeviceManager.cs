/*
 * Drives one USB device opened through the FTDI driver by its description string, sending command
 * packets and reading replies that are checked against the command sent. Callers get the single
 * shared object through Instance and call Open before any command method. Most command methods
 * build a packet with CommandCreator, take the FTDI access lock and call sendCommand, which writes
 * the packet and then calls receiveCommand to read a 4-byte header and its data. Settings for CAN
 * speed, send events and remote-frame reception are turned into byte payloads here before sending.
 * The open flag has its own lock, separate from the FTDI lock, and the firmwareUpdate and
 * firmwareVersion fields, set only inside FirmwareUpdate, change how many reply bytes
 * receiveCommand reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GarriNix.StickAnalyzerForCan.OldSdk.Ftdi;
using GarriNix.StickAnalyzerForCan.Device.Command;
using System.Threading;
using GarriNix.StickAnalyzerForCan.Device.Can;
using GarriNix.StickAnalyzerForCan.Event.SendEvent;
using GarriNix.StickAnalyzerForCan.Setting;

namespace GarriNix.StickAnalyzerForCan.Device
{
    /// <summary>
    /// デバイスマネージャクラス
    /// </summary>
    class DeviceManager : IDisposable
    {
        /// <summary>
        /// 改修が入ったファームウェアバージョンを定義
        /// </summary>
        private static readonly float FIRMWARE_UPDATE_PROCESS_VERSION = 1.0F;

        /// <summary>
        /// オープンフラグに対するロックオブジェクト
        /// </summary>
        private static readonly Object OPEN_FLAG_LOCK_OBJECT = new Object();

        /// <summary>
        /// FTDIアクセスに対するロックオブジェクト
        /// </summary>
        private static readonly Object FTDI_ACCESS_LOCK_OBJECT = new Object();

        /// <summary>
        /// 接続するデバイスのドライバの名称
        /// </summary>
        private static readonly String DEVICE_DRIVER_DESCRIPTION = "Stick Analyzer for CAN";

        /// <summary>
        /// デバイス情報文字列フォーマット
        /// </summary>
        private static readonly String DEVICE_INFORMATION_STRING_FORMAT = "V{0}.{1:X2} (Build {2:X4})";

        /// <summary>
        /// DeviceManagerパターン用：パターンプロパティ
        /// </summary>
        private static DeviceManager instance;

        /// <summary>
        /// FTDIハンドル
        /// </summary>
        private uint handle;

        /// <summary>
        /// デバイスがオープンされているかどうかを示すフラグ
        /// </summary>
        private Boolean isOpend;

        /// <summary>
        /// 解放されているかどうか
        /// </summary>
        private bool disposed;

        /// <summary>
        /// ファームウェアがアップデート中かどうか
        /// </summary>
        private bool firmwareUpdate;

        /// <summary>
        /// デバイスから取得したファームウェアバージョン
        /// </summary>
        private float firmwareVersion;

        /// <summary>
        /// モニタデータ取得コマンドのコマンドパケット
        /// </summary>
        private CommandPacket getMonitorDataPacket;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DeviceManager()
        {
            // The object starts closed with no handle. The monitor-data packet is built once here
            // and reused by every GetMonitorData call, so polling does not rebuild it.
            this.IsOpen = false;
            this.disposed = false;
            this.firmwareUpdate = false;
            this.handle = 0;
            this.getMonitorDataPacket = CommandCreator.CreateCanCommand(CanCommand.GetMonitorData);
        }

        /// <summary>
        /// 解放メソッド
        /// </summary>
        /// <param name="disposing">アンマネージリソースの解放のみの場合false</param>
        private void dispose(bool disposing)
        {
            // disposed is set before the close is tried, so a second call does nothing even if the
            // first close failed. Errors thrown by Close are swallowed, so they do not escape
            // disposal.
            if (!this.disposed)
            {
                //解放済みフラグを設定
                this.disposed = true;

                if (disposing)  //アンマネージリソースのみではない場合
                {
                    //デバイスがオープンされている場合
                    if (this.IsOpen)
                    {
                        try
                        {
                            //デバイスクローズ
                            this.Close();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// ドライバが戻す戻り値の列挙を独自の戻り値の列挙に変換する
        /// </summary>
        /// <param name="value">変換前の値</param>
        /// <returns>変換後の値</returns>
        private ActionResult convertFtdiResultToActionResult(FtdiResult value)
        {
            // The result starts at Ok, so FtdiResult.Ok passes through unchanged. Each listed
            // driver code maps to the ActionResult of the same name, and any code not listed
            // becomes FtdiOtherError.
            ActionResult result = ActionResult.Ok;

            switch (value)
            {
                case FtdiResult.InvalidHandle:
                    result = ActionResult.FtdiInvalidHandle;
                    break;
                case FtdiResult.DeviceNotFound:
                    result = ActionResult.FtdiDeviceNotFound;
                    break;
                case FtdiResult.DeviceNotOpend:
                    result = ActionResult.FtdiDeviceNotOpend;
                    break;
                case FtdiResult.IoError:
                    result = ActionResult.FtdiIoError;
                    break;
                case FtdiResult.InsufficientResources:
                    result = ActionResult.FtdiInsufficientResources;
                    break;
                case FtdiResult.InvalidParameter:
                    result = ActionResult.FtdiInvalidParameter;
                    break;
                case FtdiResult.InvalidBaudRate:
                    result = ActionResult.FtdiInvalidBaudRate;
                    break;
                case FtdiResult.DeviceNotOpenedForErase:
                    result = ActionResult.FtdiDeviceNotOpenedForErase;
                    break;
                case FtdiResult.DeviceNotOpenedForWrite:
                    result = ActionResult.FtdiDeviceNotOpenedForWrite;
                    break;
                case FtdiResult.FailedToWriteFailed:
                    result = ActionResult.FtdiFailedToWriteFailed;
                    break;
                case FtdiResult.EepromReadFailed:
                    result = ActionResult.FtdiEepromReadFailed;
                    break;
                case FtdiResult.EepromWriteFailed:
                    result = ActionResult.FtdiEepromWriteFailed;
                    break;
                case FtdiResult.EepromEraseFailed:
                    result = ActionResult.FtdiEepromEraseFailed;
                    break;
                case FtdiResult.EepromNotPresent:
                    result = ActionResult.FtdiEepromNotPresent;
                    break;
                case FtdiResult.InvalidArgs:
                    result = ActionResult.FtdiInvalidArgs;
                    break;
                case FtdiResult.Ok:
                    break;
                default:
                    result = ActionResult.FtdiOtherError;
                    break;
            }

            return result;
        }

        /// <summary>
        /// コマンドを送信する
        /// </summary>
        /// <param name="packet">コマンドパケット</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        private ActionResult sendCommand(CommandPacket packet, out Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            UInt32 writtenSize = 0;
            // receive starts empty, so a failed write or read gives the caller a zero-length array
            // rather than null. The reply is read only after a successful write.
            receive = new Byte[0];

            try
            {
                //デバイスにパケットを送信する
                result = this.convertFtdiResultToActionResult(FtdiController.FT_Write(this.handle
                    , packet.ToByteArray(), packet.Size, out writtenSize));
                //送信が成功した場合
                if (result == ActionResult.Ok)
                {
                    //デバイスからパケットを受信する
                    result = this.receiveCommand(packet, ref receive);
                }
            }
            catch (System.TimeoutException)
            {
                // A TimeoutException becomes FtdiTimeout and any other exception becomes
                // FtdiOtherError, so callers only ever see ActionResult values from this path.
                result = ActionResult.FtdiTimeout;
            }
            catch
            {
                result = ActionResult.FtdiOtherError;
            }

            return result;
        }

        /// <summary>
        /// 受信する
        /// </summary>
        /// <param name="packet">コマンドパケット</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        private ActionResult receiveCommand(CommandPacket packet, ref Byte[] receive)
        {
            // The reply layout read here is: byte 0 object id, byte 1 method id, bytes 2-3 a
            // UInt16 data length, then that many data bytes plus 2 trailing bytes, which are read
            // but not returned.
            ActionResult result = ActionResult.Ok;
            UInt32 readSize = 0;
            receive = new Byte[0];
            Byte[] header;
            //長さのサイズ分だけ確保する
            header = new Byte[4];
            Byte[] data = null;

            try
            {
                //データの長さを取得するためにデバイスから長さのデータを受信する - 命令は考慮しない
                result = this.convertFtdiResultToActionResult(FtdiController.FT_Read(this.handle
                    , header, (UInt32)header.Length, out readSize));
                // An Ok driver status with fewer bytes than were asked for is reported as
                // FtdiTimeout.
                if (result == ActionResult.Ok && readSize < header.Length)
                {
                    result = ActionResult.FtdiTimeout;
                }
                //受信が成功した場合
                if (result == ActionResult.Ok)
                {
                    //デバイスバージョンが改修前の場合
                    if (this.firmwareUpdate && this.firmwareVersion <= FIRMWARE_UPDATE_PROCESS_VERSION)
                    {
                        // While FirmwareUpdate runs against firmware whose parsed version is 1.0
                        // or lower, the length field is ignored and exactly 3 bytes are read. That
                        // leaves 1 byte of returned data.
                        data = new Byte[3];
                    }
                    else
                    {
                        // Otherwise the length field plus 2 is read. For example, a length of 5
                        // reads 7 bytes, and the first 5 of them become receive.
                        data = new Byte[BitConverter.ToUInt16(header, 2)+2];
                    }
                    //データを受信する
                    result = this.convertFtdiResultToActionResult(FtdiController.FT_Read(this.handle
                    , data, (UInt32)data.Length, out readSize));
                    // The same short-read rule applies to the data part as to the header.
                    if (result == ActionResult.Ok && readSize < data.Length)
                    {
                        result = ActionResult.FtdiTimeout;
                    }

                    //受信が成功した場合
                    if (result == ActionResult.Ok)
                    {
                        //当該命令への応答かどうか調べる
                        if (packet.ObjectId == header[0] && packet.MethodId == header[1])
                        {
                            //デバイスから受け取ったデータが存在する場合
                            if (data.Length > 2)
                            {
                                //受信データにコピーする
                                receive = new Byte[data.Length - 2];
                                // When data holds 2 bytes or fewer, receive stays empty and the
                                // result is still Ok. In both cases the last 2 bytes are left out.
                                Buffer.BlockCopy(data, 0, receive, 0, receive.Length);
                            }
                        }
                        //異なる命令への応答の場合
                        else
                        {
                            // When the ids in the reply do not match the sent packet, receive
                            // stays empty, even though the bytes have already been read from the
                            // driver.
                            result = ActionResult.CommandCrossesError;
                        }
                    }
                }
            }
            catch (System.TimeoutException)
            {
                result = ActionResult.FtdiTimeout;
            }
            catch
            {
                result = ActionResult.FtdiOtherError;
            }

            return result;
        }

        /// <summary>
        /// SendEventStructをSendEventParameterに変換する
        /// </summary>
        /// <param name="value">変換前の値</param>
        /// <returns>変換後の値</returns>
        private SendEventParameter convertToSendEventParameter(SendEventStruct value)
        {
            // The enum fields are cast directly from the stored numbers, so the values kept in
            // SendEventStruct must line up with the enum values.
            SendEventParameter parameter = new SendEventParameter((SendTrigger)value.EventStartTrigger
                                                                  , (FrameType)value.Frame
                                                                  , (IdType)value.Ide);
            // Interval is scaled by its unit: unit 0 is used as given, 1 is multiplied by 1000, 2
            // by 60000 and 3 by 3600000. For example, SendInterval 5 with unit 2 gives 300000. Any
            // other unit leaves Interval as the constructor set it.
            switch (value.SendIntervalUnit)
            {
                case 0: parameter.Interval = (UInt32)value.SendInterval; break;
                case 1: parameter.Interval = (UInt32)value.SendInterval * 1000; break;
                case 2: parameter.Interval = (UInt32)value.SendInterval * 60000; break;
                case 3: parameter.Interval = (UInt32)value.SendInterval * 3600000; break;
            }
            // SendFrequency 0 means continuous sending (the device's 256); 1..255 are send counts.
            parameter.SendCount = (value.SendFrequency == 0) ? (UInt16)256 : value.SendFrequency;
            switch (value.StartTimeUnit)
            {
                // Wait is in seconds (1..86400), with units 0 s, 1 min, 2 h.
                // Any other unit means no wait.
                case 0: parameter.Wait = (UInt32)value.StartTime; break;
                // For example, StartTime 2 with unit 1 gives a Wait of 120.
                case 1: parameter.Wait = (UInt32)value.StartTime * 60; break;
                case 2: parameter.Wait = (UInt32)value.StartTime * 3600; break;
                default: parameter.Wait = (UInt32)0; break;
            }
            Frame frame = parameter.SendData;
            frame.Id = value.Id;
            frame.Length = value.Dlc;
            // Data holds hex bytes separated by single spaces, and the array is sized by Dlc.
            // Extra tokens are dropped and missing ones stay 0, so Dlc 3 with "0A FF 10 20" gives
            // 0A FF 10. A token that is not hex makes Convert.ToByte throw, and nothing here
            // catches it. When Data is null or empty, the frame's data is left as it was.
            if (!String.IsNullOrEmpty(value.Data))
            {
                String[] dataValues = value.Data.Split(' ');
                frame.Data = new Byte[frame.Length];
                for (int j = 0; j < dataValues.Length && j < frame.Data.Length; j++)
                {
                    frame.Data[j] = Convert.ToByte(dataValues[j], 16);
                }
            }
            parameter.SendData = frame;

            if (parameter.Trigger == SendTrigger.DataReceived)
            {
                // Only a DataReceived trigger carries a match frame. Unlike the send frame, its
                // data array takes its length from the token count, not from SelectionDlc.
                Frame receiveEvent = new Frame((FrameType)value.SelectionFrame, (IdType)value.SelectionIde);
                receiveEvent.Id = value.SelectionId;
                receiveEvent.Length = value.SelectionDlc;
                if (!String.IsNullOrEmpty(value.SelectionData))
                {
                    String[] dataValues = value.SelectionData.Split(' ');
                    receiveEvent.Data = new Byte[dataValues.Length];
                    for (int j = 0; j < dataValues.Length; j++)
                    {
                        receiveEvent.Data[j] = Convert.ToByte(dataValues[j], 16);
                    }
                }
                parameter.TriggerEvent = receiveEvent;
            }

            return parameter;
        }

        /// <summary>
        /// Setting.ReceiveId[]からFrame[]に変換する
        /// </summary>
        /// <param name="values">変換前の値</param>
        /// <returns>変換後の値</returns>
        private List<Frame> convertToFrame(ReceiveId[] values)
        {
            // The list always holds exactly 16 entries, so values must have at least 16 items. A
            // RemoteId of -1 marks an unused slot, which becomes Frame.Empty.
            List<Frame> converted = new List<Frame>(16);
            Frame frame = Frame.Empty;
            for (int i = 0; i < 16; i++)
            {
                if (values[i].RemoteId != -1)
                {
                    frame.FrameType = FrameType.Remote;
                    frame.Type = (IdType)values[i].RemoteIde;
                    frame.Id = (uint)values[i].RemoteId;
                    frame.Length = values[i].RemoteDlc;
                }
                else
                {
                    // frame is reset explicitly because the same variable is reused across
                    // iterations; without this, an unused slot would carry the previous used
                    // slot's values.
                    frame = Frame.Empty;
                }
                converted.Add(frame);
            }

            return converted;
        }

        /// <summary>
        /// 実質的なコンストラクタ
        /// </summary>
        public static DeviceManager Instance
        {
            // The object is created on first access and the field is never cleared here, so every
            // caller shares one handle and one set of flags, even after Dispose.
            get
            {
                //DeviceConnecterがnullの場合
                if (DeviceManager.instance == null)
                {
                    //DeviceConnecterをインスタンス化する
                    DeviceManager.instance = new DeviceManager();
                }
                return DeviceManager.instance;
            }
        }

        /// <summary>
        /// オープン状態
        /// </summary>
        public Boolean IsOpen
        {
            get
            {
                Boolean result;
                // The flag is guarded by its own lock, not the FTDI lock, so a check of IsOpen
                // never waits for a command that is in progress.
                lock (OPEN_FLAG_LOCK_OBJECT)
                {
                    result = this.isOpend;
                }
                return result;
            }
            private set
            {
                lock (OPEN_FLAG_LOCK_OBJECT)
                {
                    this.isOpend = value;
                }
            }
        }

        /// <summary>
        /// デバイスをオープンする
        /// </summary>
        /// <returns></returns>
        public ActionResult Open()
        {
            // When the device is already open it is left alone and FtdiOpend is returned.
            ActionResult result = ActionResult.Ok;
            //オープンしていない場合
            if (!this.IsOpen)
            {
                lock (FTDI_ACCESS_LOCK_OBJECT)
                {
                    result = this.convertFtdiResultToActionResult(
                        FtdiController.FT_OpenEx(DEVICE_DRIVER_DESCRIPTION,
                                                 FtdiOpenExFlags.OpenByDescription,
                                                 ref this.handle));
                }

                //オープンに成功した場合
                if (result == ActionResult.Ok)
                {
                    // IsOpen is set before SetTimeout is called, because SetTimeout returns
                    // FtdiClosed without calling the driver while the flag is false. Both the read
                    // and write timeouts are set to 3000.
                    this.IsOpen = true;
                    this.SetTimeout(3000, 3000);
                }
            }
            //オープンしている場合
            else
            {
                result = ActionResult.FtdiOpend;
            }
            return result;
        }

        /// <summary>
        /// デバイスをクローズする
        /// </summary>
        /// <returns></returns>
        public ActionResult Close()
        {
            ActionResult result = ActionResult.Ok;
            //リーダーがオープンされている場合
            if (this.IsOpen)
            {
                // The flag is cleared and the handle zeroed even when FT_Close reports an error,
                // so the object always ends up closed and Open can be called again.
                lock (FTDI_ACCESS_LOCK_OBJECT)
                {
                    //FT_CLOSE関数呼び出し
                    result = this.convertFtdiResultToActionResult(
                        FtdiController.FT_Close(this.handle));
                }
                //クローズフラグを立てる
                this.IsOpen = false;
                //ハンドルを初期化
                this.handle = 0;
            }
            //リーダーがクローズされている場合
            else
            {
                result = ActionResult.FtdiClosed;
            }
            return result;
        }

        /// <summary>
        /// デバイスのタイムアウト値を設定する
        /// </summary>
        /// <param name="readTimeout">読み込みタイムアウト値</param>
        /// <param name="writeTimeout">書き込みタイムアウト値</param>
        /// <returns>戻り値</returns>
        public ActionResult SetTimeout(UInt32 readTimeout, UInt32 writeTimeout)
        {
            // When the device is not open, FtdiClosed is returned without touching the driver.
            // Otherwise both values are passed to FT_SetTimeouts unchanged.
            ActionResult result = ActionResult.Ok;

            //デバイスがオープンしている場合
            if (this.IsOpen)
            {
                lock (FTDI_ACCESS_LOCK_OBJECT)
                {
                    //FT_SetTimeouts関数呼び出し
                    result = this.convertFtdiResultToActionResult(
                        FtdiController.FT_SetTimeouts(this.handle, readTimeout, writeTimeout));
                }
            }
            //デバイスがオープンしていない場合
            else
            {
                result = ActionResult.FtdiClosed;
            }

            return result;
        }

        /// <summary>
        /// 通信設定を行う
        /// </summary>
        /// <param name="canSetting">CAN設定</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult SetCommunicate(CanSetting canSetting, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.SetCommunicate);
            // The payload is five bytes in this order: Speed, Priscara, SynchronizJampWidth, the
            // sum of DataBitTimeCompostion elements 1 and 2, then element 3. Each cast keeps only
            // the low byte.
            packet.Data = new Byte[]
            {
                (byte)canSetting.Speed,
                (byte)canSetting.Baudrate.Priscara,
                canSetting.Baudrate.SynchronizJampWidth,
                (byte)(canSetting.Baudrate.DataBitTimeCompostion[1] + canSetting.Baudrate.DataBitTimeCompostion[2]),
                (byte)canSetting.Baudrate.DataBitTimeCompostion[3]
            };

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// SendEventを設定する
        /// </summary>
        /// <param name="sendEvents">送信イベント</param>
        /// <returns>戻り値</returns>
        public ActionResult SetSendEvent(SendEventStruct[] sendEvents, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            List<SendEventParameter> parameters = new List<SendEventParameter>();
            int enables = 0;
            // A null or empty array still sends all 16 slots, each one empty and with a zero mask.
            if (sendEvents != null && sendEvents.Length > 0)
            {
                foreach (SendEventStruct sendEvent in sendEvents)
                {
                    parameters.Add(this.convertToSendEventParameter(sendEvent));
                    // enables gains one low bit per supplied event; for example, 3 events give
                    // binary 111, which is 7. The same 4-byte mask from BitConverter leads every
                    // packet.
                    enables = (enables << 1) + 1;
                }
            }

            Byte[] converted = BitConverter.GetBytes(enables);
            SendEventParameter parameter = SendEventParameter.Empty;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.SetSendEvent);
            List<Byte> data = new List<Byte>();
            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                // The lock is held across all 16 sends so no other command comes between them. The
                // i-th send carries slot i, which is the supplied parameter or
                // SendEventParameter.Empty past the end of the list. The loop stops at the first
                // non-Ok result, and receive holds the last reply. Events past the 16th are
                // converted but not sent.
                for (int i = 0; i < 16 && result == ActionResult.Ok; i++)
                {
                    if (i < parameters.Count)
                    {
                        parameter = parameters[i];
                    }
                    else
                    {
                        parameter = SendEventParameter.Empty;
                    }
                    data.AddRange(converted);
                    data.AddRange(parameter.ToByteArray());
                    packet.Data = data.ToArray();
                    data.Clear();
                    result = this.sendCommand(packet, out receive);
                }
            }

            return result;
        }

        /// <summary>
        /// SendEvent送信を開始する
        /// </summary>
        /// <param name="number">ビット番号</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult StartSendEvent(UInt32 number, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.StartSendEvent);
            // number is sent as its 4 BitConverter bytes, the same way StopSendEvent sends it.
            packet.Data = BitConverter.GetBytes(number);

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// SendEvent送信を停止する
        /// </summary>
        /// <param name="number">ビット番号</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult StopSendEvent(UInt32 number, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.StopSendEvent);
            packet.Data = BitConverter.GetBytes(number);

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// リモートフレーム受信設定を行う
        /// </summary>
        /// <param name="receveRemoteFrames">リモートフレーム受信設定</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult SetReceiveRemoteFrame(ReceiveId[] receveRemoteFrames, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            List<byte> converted = new List<byte>();
            List<Frame> originals = this.convertToFrame(receveRemoteFrames);
            Int32 selection = 0;
            foreach (var frame in originals)
            {
                if (frame != Frame.Empty)
                {
                    // For each of the 16 slots, bit 16 is set if the slot is used and then the
                    // mask shifts right once. That leaves slot k's bit at bit k: slot 0 shifts 16
                    // times to bit 0, and slot 15 shifts once to bit 15.
                    selection |= 1 << 16;
                    // A used slot adds a type byte, the Id bytes from BitConverter and a length
                    // byte. An unused slot adds 6 zero bytes in their place.
                    converted.Add((Byte)frame.Type);
                    converted.AddRange(BitConverter.GetBytes(frame.Id));
                    converted.Add((Byte)frame.Length);
                }
                else
                {
                    converted.AddRange(new Byte[6]);
                }
                selection >>= 1;
            }

            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.SetRemoteFrame);
            // The mask is put in front only after the loop, because it is complete only once all
            // 16 slots have been seen.
            converted.InsertRange(0, BitConverter.GetBytes(selection));
            packet.Data = converted.ToArray();

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// デバイス情報を取得する
        /// </summary>
        /// <param name="version">デバイスのバージョン番号</param>
        /// <returns>戻り値</returns>
        public ActionResult GetInformation(ref String version)
        {
            ActionResult result = ActionResult.Ok;
            Byte[] receive = new Byte[0];
            CommandPacket packet = CommandCreator.CreateSystemCommand(SystemCommand.GetInformation);
            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            if (result == ActionResult.Ok)
            {
                // The string is byte 3, then byte 2 as two hex digits, then bytes 0-1 as a UInt16
                // in four hex digits. On a little-endian host, {0x34, 0x12, 0x05, 0x01} gives
                // V1.05 (Build 1234). version changes only on Ok, and a reply shorter than 4 bytes
                // throws here, outside sendCommand's catch.
                version = String.Format(DEVICE_INFORMATION_STRING_FORMAT,
                                        receive[3], receive[2], BitConverter.ToUInt16(receive, 0));
            }

            return result;
        }

        /// <summary>
        /// 通信モニターを開始する
        /// </summary>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult StartMonitor(ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            // The command has no payload; any reply data comes back through receive.
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.StartMonitor);

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// モニタリングデータを取得する
        /// </summary>
        /// <param name="status">ステータス</param>
        /// <param name="receive">受信データ</param>
        /// <returns></returns>
        public ActionResult GetMonitorData(ref Byte status, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;


            try
            {
                // The lock is held across both the command exchange and the raw read after it, so
                // no other command's reply can land between them.
                System.Threading.Monitor.Enter(FTDI_ACCESS_LOCK_OBJECT);
                result = this.sendCommand(this.getMonitorDataPacket, out receive);

                //モニタリング取得停止の戻り値ではない場合
                if (result == ActionResult.Ok)
                {
                    // Reply byte 12 is the status and bytes 0-1 are a UInt16 record count, so the
                    // reply must hold at least 13 bytes. receive is then replaced by count × 20
                    // raw bytes read with no header; for example, a count of 3 reads 60 bytes.
                    UInt32 readSize = 0;
                    //デバイスから返されたモニタリングデータを格納する変数に格納する
                    status = receive[12];
                    //モニタリングデータの個数 * 20 - モニタリングデータの配列の長さ
                    receive = new Byte[BitConverter.ToUInt16(receive, 0) * 20];
                    //FTDIからモニタリングデータを読み込む - モニタリングデータ読み込み
                    result = this.convertFtdiResultToActionResult(FtdiController.FT_Read(this.handle
                        , receive, (UInt32)receive.Length, out readSize));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(FTDI_ACCESS_LOCK_OBJECT);
            }

            return result;
        }

        /// <summary>
        /// 通信モニタリングを停止する
        /// </summary>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult StopMonitor(ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.StopMonitor);

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// 動作モードを設定する
        /// </summary>
        /// <param name="mode">動作モード</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult SetOperateMode(OperateMode mode, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.SetOperateMode);
            // The payload is a single byte holding the mode's numeric value.
            packet.Data = new Byte[]
            {   
                (Byte)mode
            };

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// 動作モードを取得する
        /// </summary>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult GetOperateMode(ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;
            CommandPacket packet = CommandCreator.CreateCanCommand(CanCommand.GetOperateMode);

            lock (FTDI_ACCESS_LOCK_OBJECT)
            {
                result = this.sendCommand(packet, out receive);
            }

            return result;
        }

        /// <summary>
        /// ファームウェアをアップデートする
        /// </summary>
        /// <param name="sendData">送信ファームウェアデータ</param>
        /// <param name="receive">受信データ</param>
        /// <returns>戻り値</returns>
        public ActionResult FirmwareUpdate(Byte[] sendData, ref Byte[] receive)
        {
            ActionResult result = ActionResult.Ok;

            try
            {
                // The FTDI lock is held for the whole sequence: version query, start command, data
                // blocks, then end command.
                System.Threading.Monitor.Enter(FTDI_ACCESS_LOCK_OBJECT);
                CommandPacket packet = CommandCreator.CreateSystemCommand(SystemCommand.GetInformation);
                result = this.sendCommand(packet, out receive);


                if (result == ActionResult.Ok)
                {
                    // The version is byte 3, a dot, then byte 2 in decimal, unlike the hex minor
                    // in GetInformation. Bytes 1 and 0 give 1.0, which is at or below
                    // FIRMWARE_UPDATE_PROCESS_VERSION and switches receiveCommand to 3-byte reads.
                    // Bytes 1 and 10 give 1.1. The flag is set before the start command, so that
                    // command's reply is already read under this rule.
                    this.firmwareVersion = float.Parse(String.Format("{0}.{1}",receive[3],receive[2]), System.Globalization.CultureInfo.InvariantCulture);
                    this.firmwareUpdate = true;

                    //デバイスにファームウェアアップデート開始コマンドを送信する
                    packet = CommandCreator.CreateInternalCommand(InternalCommand.FirmwareUpdateStart);
                    result = this.sendCommand(packet, out receive);
                }

                //正常処理の場合
                if (result == ActionResult.Ok && receive[0] == 0x00)
                {
                    // This block is reached only when the start reply's first byte is 0. An
                    // earlier failure short-circuits before receive[0] is read.
                    int index = 0;
                    //デバイスにファームウェアアップデートデータを送信する
                    packet = CommandCreator.CreateInternalCommand(InternalCommand.FirmwareUpdateData);
                    // Data goes out in 512-byte blocks, with the last one padded with 0xFF. For
                    // example, 1300 bytes are sent as blocks starting at 0, 512 and 1024, and the
                    // last holds 276 data bytes plus 236 bytes of 0xFF. An empty sendData still
                    // sends one block of all 0xFF.
                    packet.Data = new Byte[512];
                    do
                    {
                        //バイト配列の残りサイズが書き込みブロック数以上なら
                        //書き込みブロックまで書き込む
                        if (512 <= sendData.Length - index)
                        {
                            Buffer.BlockCopy(sendData, index, packet.Data, 0, packet.Data.Length);
                        }
                        //残りのほうが少ない場合
                        else
                        {
                            //バイト配列の残りを書き込んで余ったら0xFFで埋めて書き込む
                            Buffer.BlockCopy(sendData, index, packet.Data, 0, sendData.Length - index);
                            for (int i = sendData.Length - index; i < packet.Data.Length; i++)
                            {
                                packet.Data[i] = 0xFF;
                            }
                        }
                        result = this.sendCommand(packet, out receive);
                        // The loop stops on a non-Ok result, on a first reply byte that is not 0,
                        // or once index reaches or passes the end of sendData.
                        index += 512;
                    } while (result == ActionResult.Ok && (receive[0] == 0x00 && sendData.Length > index));

                    //デバイスにファームウェアアップデート終了コマンドを送信する
                    if (result == ActionResult.Ok && receive[0] == 0)
                    {
                        // The end command is sent only when the last block's reply was Ok with a
                        // first byte of 0.
                        packet = CommandCreator.CreateInternalCommand(InternalCommand.FirmwareUpdateEnd);
                        result = this.sendCommand(packet, out receive);
                    }
                }
            }
            finally
            {
                // firmwareUpdate is cleared in finally, so later replies go back to length-based
                // reads even if a step throws.
                this.firmwareUpdate = false;
                System.Threading.Monitor.Exit(FTDI_ACCESS_LOCK_OBJECT);
            }
            return result;
        }

        /// <summary>
        /// IDisposableメソッド実装部
        /// </summary>
        public void Dispose()
        {
            //アンマネージリソースとマネージリソース一時破棄
            this.dispose(true);
            //アンマネージリソース一時破棄
            GC.SuppressFinalize(this);
        }
    }
}
