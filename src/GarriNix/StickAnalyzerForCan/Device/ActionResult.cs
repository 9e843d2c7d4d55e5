/*
 * Defines the codes that device operations return and the two operating modes. Ok and its alias
 * Success share the value 0, and the Ftdi and command codes follow from 1 in declaration order.
 */
namespace GarriNix.StickAnalyzerForCan.Device
{
    /// <summary>デバイス処理結果</summary>
    public enum ActionResult
    {
        Ok,
        /// <summary>
        /// Success reuses Ok's value, so it is 0 and comparing against either name gives the same
        /// result.
        /// </summary>
        Success = Ok,
        FtdiInvalidHandle,
        FtdiDeviceNotFound,
        FtdiDeviceNotOpend,
        FtdiIoError,
        FtdiInsufficientResources,
        FtdiInvalidParameter,
        FtdiInvalidBaudRate,
        FtdiDeviceNotOpenedForErase,
        FtdiDeviceNotOpenedForWrite,
        FtdiFailedToWriteFailed,
        FtdiEepromReadFailed,
        FtdiEepromWriteFailed,
        FtdiEepromEraseFailed,
        FtdiEepromNotPresent,
        FtdiInvalidArgs,
        FtdiOtherError,
        FtdiTimeout,
        CommandCrossesError,
        FtdiOpend,
        FtdiClosed,
    }

    /// <summary>動作モード(CanSetting.Modeと同値)</summary>
    public enum OperateMode
    {
        /// <summary>
        /// The values are given explicitly so that they match the numeric mode stored in the
        /// setting.
        /// </summary>
        ReadOnly = 0,
        Normal = 1,
    }
}
