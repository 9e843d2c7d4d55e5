// Stands in for the SA_API definitions set (status codes of the stick's GetMonitorData reply, byte 12),
// which is not in this tree. Values are the ones chosen in shared/DESIGN.md (listed order 0, 1, 2);
// StickStandIn answers with the same numbers.
namespace SA_API
{
    /// <summary>Status byte of a GetMonitorData reply.</summary>
    public enum MONITOR_GET_DATA_COUNT
    {
        /// <summary>Records follow.</summary>
        INFOMATION = 0,
        /// <summary>Nothing captured: one record carrying only the current time follows.</summary>
        NO_DATA = 1,
        /// <summary>Monitoring is stopped.</summary>
        MONITOR_STOP = 2,
    }
}
