// Stands in for the USB CAN analyzer stick itself (its firmware), behind FtdiController's handle.
// Not a rebuild of the device: a plain simulation written from the program's own callers
// (DeviceManager, CommandPacket, SendEventParameter, Frame, MonitorData, MonitorDataGetter) and
// shared/DESIGN.md. It keeps what is set and really transmits the send events' frames on a
// simulated bus (no other node on it), reporting each one as a Tx monitor record.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace GarriNix.StickAnalyzerForCan.OldSdk.Ftdi
{
    /// <summary>The simulated stick: parses request packets, queues reply bytes, runs the send events.</summary>
    public sealed class StickStandIn
    {
        // Own copies of the program's numbers (Device.Command enums, SA_API, SendTrigger, OperateMode;
        // numbered as in shared/DESIGN.md) - this project cannot see the program's types.
        private enum Domain : byte { Can, System, Internal, Maintenance }
        private enum CanCmd : byte { GetMonitorData, GetOperateMode, SetCommunicate, SetOperateMode, SetRemoteFrame,
                                     SetSendEvent, StartMonitor, StartSendEvent, StopMonitor, StopSendEvent }
        private enum SysCmd : byte { GetInformation }
        private enum IntCmd : byte { FirmwareUpdateStart, FirmwareUpdateData, FirmwareUpdateEnd }
        private const byte Information = 0, NoData = 1, MonitorStop = 2;      // MONITOR_GET_DATA_COUNT
        public const byte TriggerKey = 0, TriggerTime = 1, TriggerReceive = 2; // SendTrigger
        public const byte ModeReadOnly = 0, ModeNormal = 1;                    // OperateMode
        public const byte FrameData = 0, FrameRemote = 1, FrameError = 2, IdStandard = 0, IdExtend = 1;
        public const int Continuous = 256;             // SendEventParameter.SendCount "continuous"
        public const int AllEvents = 0xffff;           // Start/StopSendEvent number meaning "all"
        private const int MaxPerReply = 512, MaxQueued = 65536, IdleReplyMs = 10;

        /// <summary>GetInformation body: build 0x0001 (LE), minor 0x00, major 2 - shown "V2.00 (Build 0001)".</summary>
        public static readonly byte[] Information4 = { 0x01, 0x00, 0x00, 0x02 };

        /// <summary>A CAN frame as on the wire (Frame.ToByteArray: type, id type, id LE, length, 8 data).</summary>
        public sealed class CanFrame
        {
            public byte Type, IdType, Length;
            public uint Id;
            public byte[] Data = new byte[8];

            internal static CanFrame Parse(byte[] b, int at)
            {
                var f = new CanFrame { Type = b[at], IdType = b[at + 1], Id = BitConverter.ToUInt32(b, at + 2), Length = b[at + 6] };
                f.Id &= f.IdType == IdExtend ? 0x1FFFFFFFu : 0x7FFu;
                Buffer.BlockCopy(b, at + 7, f.Data, 0, 8);
                return f;
            }
            internal int DataBytes { get { return Type == FrameData ? Math.Min((int)Length, 8) : 0; } }
        }

        /// <summary>One send-event slot as SetSendEvent delivered it (SendEventParameter.ToByteArray).</summary>
        public sealed class SendEvent
        {
            public byte Trigger;
            public uint IntervalMs, WaitSeconds;       // SendEventParameter.Wait is in seconds
            public ushort Count;                       // 0..255 sends, 256 = continuous
            public CanFrame Send, TriggerFrame;
            internal bool Active;
            internal long NextUs;                      // next scheduled send, µs after StartMonitor
            internal int Left;                         // sends left, -1 = continuous
        }

        private readonly object sync = new object();
        private readonly List<byte> input = new List<byte>();
        private readonly Queue<byte> output = new Queue<byte>();
        private readonly Queue<byte[]> records = new Queue<byte[]>();
        private readonly Stopwatch clock = new Stopwatch();
        private readonly byte[] communicate = { 0, 2, 1, 11, 4 };   // power-on: high speed, 500 kbit/s
        private uint readTimeoutMs = 3000, writeTimeoutMs = 3000;
        private int sendEventPacket;                   // which slot the next SetSendEvent packet fills
        private long busFreeUs;
        private bool overflowMarked, updating;

        public byte OperateMode { get; private set; } = ModeNormal;
        public int RemoteSlotMask { get; private set; }
        public CanFrame[] RemoteSlots { get; } = new CanFrame[16];
        public int SendEventMask { get; private set; }
        public SendEvent[] SendEvents { get; } = new SendEvent[16];
        public bool IsMonitoring { get; private set; }
        public int FirmwareBytes { get; private set; }
        /// <summary>Last SetCommunicate body: speed, prescaler (24 MHz / (p+1)), SJW, TSEG1, TSEG2.</summary>
        public byte[] Communicate { get { lock (sync) return (byte[])communicate.Clone(); } }
        public uint ReadTimeoutMs { get { return readTimeoutMs; } }
        public uint WriteTimeoutMs { get { return writeTimeoutMs; } }

        internal void SetTimeouts(uint readMs, uint writeMs) { lock (sync) { readTimeoutMs = readMs; writeTimeoutMs = writeMs; } }

        /// <summary>Takes request bytes; each complete packet with a good CRC is answered. A bad CRC or an
        /// unknown command gets no answer (the PC's read then times out).</summary>
        internal void Write(byte[] buf, int count)
        {
            lock (sync)
            {
                for (int i = 0; i < count; i++) input.Add(buf[i]);
                int len;
                while (input.Count >= 6 && input.Count >= 6 + (len = input[2] | input[3] << 8))
                {
                    byte[] packet = input.GetRange(0, 6 + len).ToArray();
                    input.RemoveRange(0, 6 + len);
                    if (Crc16(packet, 4 + len) != BitConverter.ToUInt16(packet, 4 + len)) continue;
                    byte[] data = new byte[len];
                    Buffer.BlockCopy(packet, 4, data, 0, len);
                    execute(packet[0], packet[1], data);
                }
                Monitor.PulseAll(sync);
            }
        }

        internal void Read(byte[] buf, int count)
        {
            lock (sync)
            {
                Stopwatch waited = Stopwatch.StartNew();
                while (output.Count < count)
                {
                    long left = readTimeoutMs - waited.ElapsedMilliseconds;
                    if (left <= 0)
                    {
                        for (int i = 0; output.Count > 0; i++) buf[i] = output.Dequeue();
                        throw new TimeoutException("Stick stand-in: reply shorter than the bytes asked for.");
                    }
                    Monitor.Wait(sync, (int)Math.Min(left, int.MaxValue));
                }
                for (int i = 0; i < count; i++) buf[i] = output.Dequeue();
            }
        }

        private void execute(byte domain, byte command, byte[] d)
        {
            if (!(domain == (byte)Domain.Can && command == (byte)CanCmd.SetSendEvent)) sendEventPacket = 0;
            if (IsMonitoring) advance(now());
            if (domain == (byte)Domain.System && command == (byte)SysCmd.GetInformation) reply(domain, command, Information4);
            if (domain == (byte)Domain.Internal && command <= (byte)IntCmd.FirmwareUpdateEnd)
                reply(domain, command, new[] { firmware((IntCmd)command, d) });
            if (domain != (byte)Domain.Can) return;              // other domains / commands: no answer
            switch ((CanCmd)command)
            {
                case CanCmd.SetCommunicate:
                    if (d.Length == communicate.Length) Buffer.BlockCopy(d, 0, communicate, 0, d.Length);
                    break;
                case CanCmd.SetOperateMode:
                    if (d.Length == 1) OperateMode = d[0];
                    if (OperateMode == ModeReadOnly) stopAll();
                    break;
                case CanCmd.GetOperateMode:
                    reply(domain, command, new[] { OperateMode });
                    return;
                case CanCmd.SetRemoteFrame:        // Int32 slot mask + 16 x [id type][id LE][dlc]
                    if (d.Length != 4 + 16 * 6) break;
                    RemoteSlotMask = BitConverter.ToInt32(d, 0);
                    for (int i = 0; i < 16; i++)
                        RemoteSlots[i] = (RemoteSlotMask >> i & 1) == 0 ? null : new CanFrame
                            { Type = FrameRemote, IdType = d[4 + 6 * i], Id = BitConverter.ToUInt32(d, 5 + 6 * i), Length = d[9 + 6 * i] };
                    break;
                case CanCmd.SetSendEvent:          // 16 packets in a row, one per slot: Int32 mask + 41 bytes
                    int slot = sendEventPacket;
                    sendEventPacket = (sendEventPacket + 1) % 16;
                    if (d.Length != 4 + 41) break;
                    SendEventMask = BitConverter.ToInt32(d, 0);
                    SendEvents[slot] = (SendEventMask >> slot & 1) == 0 ? null : new SendEvent
                    {
                        Trigger = d[4], IntervalMs = BitConverter.ToUInt32(d, 5), Count = BitConverter.ToUInt16(d, 9),
                        WaitSeconds = BitConverter.ToUInt32(d, 11), Send = CanFrame.Parse(d, 15), TriggerFrame = CanFrame.Parse(d, 30),
                    };
                    break;
                case CanCmd.StartSendEvent:        // UInt32 LE event index, 0xffff = all; starts key events
                case CanCmd.StopSendEvent:         // stops whatever that event is doing
                    if (d.Length != 4) break;
                    uint number = BitConverter.ToUInt32(d, 0);
                    for (int i = 0; i < 16; i++)
                    {
                        SendEvent e = SendEvents[i];
                        if (e == null || (number != AllEvents && number != i)) continue;
                        if (command == (byte)CanCmd.StopSendEvent) e.Active = false;
                        else if (IsMonitoring && e.Trigger == TriggerKey) arm(e, now());
                    }
                    break;
                case CanCmd.StartMonitor:
                    records.Clear();
                    overflowMarked = false;
                    busFreeUs = 0;
                    IsMonitoring = true;
                    clock.Restart();
                    stopAll();
                    foreach (SendEvent e in SendEvents) if (e != null && e.Trigger == TriggerTime) arm(e, 0);
                    break;
                case CanCmd.StopMonitor:
                    IsMonitoring = false;
                    clock.Stop();
                    stopAll();
                    break;
                case CanCmd.GetMonitorData:
                    getMonitorData();
                    return;
                default:
                    return;                        // unknown command: no answer
            }
            reply(domain, command, new byte[0]);
        }

        /// <summary>Firmware-update status byte: 0 = OK (start, each 512-byte block, end), 1 = refused.</summary>
        private byte firmware(IntCmd command, byte[] d)
        {
            if (command == IntCmd.FirmwareUpdateStart) { updating = true; FirmwareBytes = 0; return 0; }
            if (!updating || (command == IntCmd.FirmwareUpdateData && d.Length != 512)) return 1;
            if (command == IntCmd.FirmwareUpdateData) FirmwareBytes += d.Length; else updating = false;
            return 0;
        }

        /// <summary>13-byte body ([0..1] count LE, [12] status) then count x 20 raw record bytes.
        /// With nothing captured it waits up to IdleReplyMs (or until the next send is due), like a USB
        /// round trip, so the program's tight poll loop is not flooded with NO_DATA / stop records.</summary>
        private void getMonitorData()
        {
            if (records.Count == 0)
            {
                long due = IsMonitoring ? nextDueUs() : -1;
                long waitMs = due < 0 ? IdleReplyMs : Math.Min(IdleReplyMs, Math.Max(0, (due - now() + 999) / 1000));
                if (waitMs > 0) Monitor.Wait(sync, (int)waitMs);
                if (IsMonitoring) advance(now());
            }
            List<byte[]> sent = new List<byte[]>();
            while (records.Count > 0 && sent.Count < MaxPerReply) sent.Add(records.Dequeue());
            byte status = sent.Count > 0 ? Information : IsMonitoring ? NoData : MonitorStop;
            if (status == NoData) sent.Add(record(0, now(), 0, null, 0));   // only the time; the PC sets its ID
            byte[] body = new byte[13];
            BitConverter.GetBytes((ushort)sent.Count).CopyTo(body, 0);
            body[12] = status;
            reply((byte)Domain.Can, (byte)CanCmd.GetMonitorData, body);
            foreach (byte[] r in sent) foreach (byte b in r) output.Enqueue(b);
        }

        private void reply(byte domain, byte command, byte[] body)
        {
            byte[] p = new byte[4 + body.Length + 2];
            p[0] = domain; p[1] = command; p[2] = (byte)body.Length; p[3] = (byte)(body.Length >> 8);
            Buffer.BlockCopy(body, 0, p, 4, body.Length);
            BitConverter.GetBytes(Crc16(p, 4 + body.Length)).CopyTo(p, 4 + body.Length);
            foreach (byte b in p) output.Enqueue(b);
        }

        // ---- the simulated bus -------------------------------------------------------------------

        private long now() { return clock.Elapsed.Ticks / 10; }   // µs since StartMonitor

        /// <summary>Starts an event's sends: first one wait seconds after start, then every interval ms,
        /// Count times (256 = until stopped, 0 = none). Nothing is sent in read-only mode, and an
        /// event that is already sending is not restarted (so a held key does not restart it).</summary>
        private void arm(SendEvent e, long startUs)
        {
            if (OperateMode == ModeReadOnly || e.Count == 0 || e.Active) return;
            e.Active = true;
            e.Left = e.Count >= Continuous ? -1 : e.Count;
            e.NextUs = startUs + e.WaitSeconds * 1000000L;
        }

        private void stopAll() { foreach (SendEvent e in SendEvents) if (e != null) e.Active = false; }

        private long nextDueUs()
        {
            long due = -1;
            foreach (SendEvent e in SendEvents)
                if (e != null && e.Active && (due < 0 || e.NextUs < due)) due = e.NextUs;
            return due < 0 ? -1 : Math.Max(due, busFreeUs);
        }

        /// <summary>Transmits, in time order, every frame due up to nowUs. The bus carries one frame at a
        /// time (its length follows the communication setting); on a tie the lower slot goes first.
        /// A frame that matches a receive-triggered event's trigger frame starts that event when it ends.</summary>
        private void advance(long nowUs)
        {
            while (true)
            {
                SendEvent next = null;
                foreach (SendEvent e in SendEvents)
                    if (e != null && e.Active && (next == null || e.NextUs < next.NextUs)) next = e;
                if (next == null) return;
                long at = Math.Max(next.NextUs, busFreeUs);
                if (at > nowUs) return;
                CanFrame f = next.Send;
                busFreeUs = at + frameUs(f);
                uint flags = 1u | (uint)(f.Type & 3) << 1 | (uint)(f.IdType & 1) << 3 | (uint)Math.Min((int)f.Length, 8) << 4;
                capture(record(flags, at, f.Id, f.Data, f.DataBytes), at);
                if (next.Left > 0 && --next.Left == 0) next.Active = false;
                next.NextUs += Math.Max(1u, next.IntervalMs) * 1000L;
                foreach (SendEvent e in SendEvents)
                    if (e != null && e.Trigger == TriggerReceive && matches(e.TriggerFrame, f)) arm(e, busFreeUs);
            }
        }

        private static bool matches(CanFrame t, CanFrame f)
        {
            if (t.Type != f.Type || t.IdType != f.IdType || t.Id != f.Id || t.Length != f.Length) return false;
            for (int i = 0; i < f.DataBytes; i++) if (t.Data[i] != f.Data[i]) return false;
            return true;
        }

        /// <summary>Frame time on the bus without stuff bits: 47 (standard) or 67 (extended) bits incl.
        /// the 3-bit intermission, plus 8 per data byte; bit = (prescaler+1)(1+TSEG1+TSEG2)/24 µs.</summary>
        private long frameUs(CanFrame f)
        {
            long bits = (f.IdType == IdExtend ? 67 : 47) + 8 * f.DataBytes;
            return Math.Max(1, (bits * (communicate[1] + 1) * (1 + communicate[3] + communicate[4]) + 23) / 24);
        }

        /// <summary>Queues a record; when the queue is full the frame is lost and one overflow record
        /// (id 0x80000000, MonitorData.OverFlow) marks the place.</summary>
        private void capture(byte[] r, long us)
        {
            if (records.Count < MaxQueued) { records.Enqueue(r); overflowMarked = false; }
            else if (!overflowMarked) { records.Enqueue(record(0, us, 0x80000000u, null, 0)); overflowMarked = true; }
        }

        /// <summary>20-byte monitor record: flags LE, time as 0.667 µs ticks [2..3] plus 43712 µs units
        /// [4..7], id [8..11], data [12..19] (MonitorData's layout).</summary>
        private static byte[] record(uint flags, long us, uint id, byte[] data, int length)
        {
            byte[] r = new byte[20];
            BitConverter.GetBytes((ushort)flags).CopyTo(r, 0);
            BitConverter.GetBytes((ushort)Math.Min(65535, Math.Round(us % 43712 / 0.667))).CopyTo(r, 2);
            BitConverter.GetBytes((uint)(us / 43712)).CopyTo(r, 4);
            BitConverter.GetBytes(id).CopyTo(r, 8);
            if (length > 0) Buffer.BlockCopy(data, 0, r, 12, length);
            return r;
        }

        /// <summary>CRC-16/CCITT (poly 0x1021, init 0xFFFF) over the first n bytes, as the program's CrcCaluculate.</summary>
        public static ushort Crc16(byte[] b, int n)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= (ushort)(b[i] << 8);
                for (int k = 0; k < 8; k++) crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
