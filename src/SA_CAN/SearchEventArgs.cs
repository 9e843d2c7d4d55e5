/*
 * Carries one search result to event handlers. The constructor copies six values into private
 * fields, and each public property reads and writes one of them with no checks, so handlers may
 * change any value after the event is raised. Nothing is validated, so a null data string or a
 * negative index or seek passes through unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SA_CAN
{
    /// <summary>
    /// search result event argument class
    /// </summary>
    public class SearchEventArgs : System.EventArgs
    {

        private bool discoveryPoint;
        private bool overflowFlag;
        /// <summary>
        /// Unsigned, so a file number cannot be negative, unlike the long index and seek fields.
        /// </summary>
        private UInt32 discoveryFileNumber;
        private long discoveryIndex;
        private long discoverySeek;
        private string discoveryData;

        /// <summary>
        /// The parameters come in a different order from the fields: file number, index, found
        /// flag, overflow flag, seek, then data. Positional callers must follow this order.
        /// </summary>
        public SearchEventArgs (UInt32 discoveryFileNumber,long discoveryIndex, bool discoveryPoint,bool overflowFlag,long discoverySeek,string discoveryData)
        {
            this.discoveryFileNumber = discoveryFileNumber;
            this.discoveryIndex = discoveryIndex;
            this.discoveryPoint = discoveryPoint;
            this.overflowFlag = overflowFlag;
            this.discoverySeek = discoverySeek;
            this.discoveryData = discoveryData;
        }

        /// <summary>
        /// Navigator数据链容器
        /// </summary>
        public UInt32 DiscoveryFileNumber
        {
            get
            {
                return discoveryFileNumber;
            }
            set
            {
                discoveryFileNumber = value;
            }
        }
        /// <summary>
        /// Navigator数据链表指针
        /// </summary>
        public long DiscoveryIndex
        {
            get { return discoveryIndex; }
            set { discoveryIndex = value; }
        }

        /// <summary>
        /// Navigator数据链查找完成标志
        /// </summary>
        public bool DiscoveryPoint
        {
            get { return discoveryPoint; }
            set { discoveryPoint = value; }
        }

        /// <summary>
        /// Navigator数据链溢出标志
        /// </summary>
        public bool OverflowFlag
        {
            get { return overflowFlag; }
            set { overflowFlag = value; }
        }

        /// <summary>
        /// log文件内的寻址
        /// </summary>
        public long SeekNumber
        {
            // Reads and writes the seek field under a different name, so code looking for
            // DiscoverySeek must use SeekNumber.
            get { return discoverySeek; }
            set { discoverySeek = value; }
        }

        /// <summary>
        /// 返回所需要的log数据
        /// </summary>
        public string DiscoveryData
        {
            get { return discoveryData; }
            set { discoveryData = value; }
        }
    }
}
