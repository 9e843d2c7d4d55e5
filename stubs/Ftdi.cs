// Stands in for the managed wrapper of FTDI's D2XX driver (namespace GarriNix.StickAnalyzerForCan.OldSdk.Ftdi)
// that DeviceManager calls. Written from DeviceManager's calls only. There is no USB here: the one
// "device" is StickStandIn (StickStandIn.cs), a simulated stick that answers the program's commands.
using System;

namespace GarriNix.StickAnalyzerForCan.OldSdk.Ftdi
{
    /// <summary>Driver results, in D2XX FT_STATUS order (0..18).</summary>
    public enum FtdiResult
    {
        Ok, InvalidHandle, DeviceNotFound, DeviceNotOpend, IoError, InsufficientResources, InvalidParameter,
        InvalidBaudRate, DeviceNotOpenedForErase, DeviceNotOpenedForWrite, FailedToWriteFailed, EepromReadFailed,
        EepromWriteFailed, EepromEraseFailed, EepromNotPresent, EepromNotProgrammed, InvalidArgs, NotSupported,
        OtherError,
    }

    /// <summary>How FT_OpenEx picks the device (D2XX FT_OPEN_BY_* values).</summary>
    public enum FtdiOpenExFlags { OpenBySerialNumber = 1, OpenByDescription = 2, OpenByLocation = 4 }

    /// <summary>The D2XX calls DeviceManager makes, served by one simulated stick.</summary>
    public static class FtdiController
    {
        /// <summary>USB description of the only device present.</summary>
        public const string StickDescription = "Stick Analyzer for CAN";

        private static readonly object gate = new object();
        private static uint openHandle;   // 0 = closed
        private static uint lastHandle;

        /// <summary>The stick behind the latest open (kept after close, for inspection). Each open
        /// powers up a fresh stick, as if it had just been plugged in.</summary>
        public static StickStandIn Stick { get; private set; }

        public static FtdiResult FT_OpenEx(string description, FtdiOpenExFlags flags, ref uint handle)
        {
            lock (gate)
            {
                if (flags != FtdiOpenExFlags.OpenByDescription || description != StickDescription)
                    return FtdiResult.DeviceNotFound;
                if (openHandle != 0)
                    return FtdiResult.DeviceNotOpend;   // D2XX: already open elsewhere, cannot open
                Stick = new StickStandIn();
                openHandle = ++lastHandle;
                handle = openHandle;
                return FtdiResult.Ok;
            }
        }

        public static FtdiResult FT_Close(uint handle)
        {
            lock (gate)
            {
                if (handle == 0 || handle != openHandle) return FtdiResult.InvalidHandle;
                openHandle = 0;
                return FtdiResult.Ok;
            }
        }

        public static FtdiResult FT_SetTimeouts(uint handle, uint readMs, uint writeMs)
        {
            StickStandIn stick = find(handle);
            if (stick == null) return FtdiResult.InvalidHandle;
            stick.SetTimeouts(readMs, writeMs);
            return FtdiResult.Ok;
        }

        /// <summary>Hands count bytes to the stick; any whole request among them is answered at once.</summary>
        public static FtdiResult FT_Write(uint handle, byte[] buf, uint count, out uint written)
        {
            return transfer(handle, buf, count, out written, stick => stick.Write(buf, (int)count));
        }

        /// <summary>Reads exactly count reply bytes; throws <see cref="TimeoutException"/> when fewer
        /// are queued once the read timeout has passed (the bytes that did come are consumed).</summary>
        public static FtdiResult FT_Read(uint handle, byte[] buf, uint count, out uint read)
        {
            return transfer(handle, buf, count, out read, stick => stick.Read(buf, (int)count));
        }

        private static FtdiResult transfer(uint handle, byte[] buf, uint count, out uint done, Action<StickStandIn> io)
        {
            done = 0;
            StickStandIn stick = find(handle);
            if (stick == null) return FtdiResult.InvalidHandle;
            if (buf == null || count > buf.Length) return FtdiResult.InvalidParameter;
            io(stick);
            done = count;
            return FtdiResult.Ok;
        }

        private static StickStandIn find(uint handle)
        {
            lock (gate)
            {
                return handle != 0 && handle == openHandle ? Stick : null;
            }
        }
    }
}
