/*
 * Event data that carries a temporary file number, a logging status and a reception number. The
 * constructor sets all three, and each can be replaced later through its public setter.
 */
using System;

namespace GarriNix.StickAnalyzerForCan
{
    public class LogFileManagmentEventArgs : EventArgs
    {
        private uint tmpFileNumber;
        private ulong receptionNumber;
        private LoggingEventStatusEnum eventStatus;

        /// <summary>
        /// Arguments come in the order file number, status, reception number, which differs from
        /// the field order above.
        /// </summary>
        public LogFileManagmentEventArgs(uint tmpFileNumber, LoggingEventStatusEnum eventStatus, ulong receptionNumber)
        {
            this.tmpFileNumber = tmpFileNumber;
            this.eventStatus = eventStatus;
            this.receptionNumber = receptionNumber;

        }

        /// <summary>
        /// Reads and writes the value passed to the constructor as tmpFileNumber.
        /// </summary>
        public uint TmpFileLoadNumber
        {
            get { return tmpFileNumber; }
            set { tmpFileNumber = value; }
        }
        public ulong ReceptionNumber
        {
            get { return receptionNumber; }
            set { receptionNumber = value; }
        }
        public LoggingEventStatusEnum EventStatus
        {
            get { return eventStatus; }
            set { eventStatus = value; }
        }
    }
}
