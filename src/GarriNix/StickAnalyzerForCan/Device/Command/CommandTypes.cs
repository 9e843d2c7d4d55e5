/*
 * Lists the command identifiers by domain. DomainType picks the group, and each command enum
 * numbers its members from 0 in declaration order. For example, GetMonitorData is 0 and
 * StopSendEvent is 9; MaintenanceCommand has no members.
 */
namespace GarriNix.StickAnalyzerForCan.Device.Command
{
    /// <summary>コマンドのオブジェクトID</summary>
    public enum DomainType { Can, System, Internal, Maintenance }

    /// <summary>CANコマンド</summary>
    public enum CanCommand
    {
        GetMonitorData, GetOperateMode, SetCommunicate, SetOperateMode, SetRemoteFrame,
        SetSendEvent, StartMonitor, StartSendEvent, StopMonitor, StopSendEvent,
    }

    /// <summary>システムコマンド</summary>
    public enum SystemCommand { GetInformation }

    /// <summary>内部コマンド</summary>
    public enum InternalCommand { FirmwareUpdateStart, FirmwareUpdateData, FirmwareUpdateEnd }

    /// <summary>メンテナンスコマンド</summary>
    public enum MaintenanceCommand { }
}
