/// <summary>オプション設定構造体(SettingManagerとSA_CAN.OptionFormの双方から見えるようグローバル名前空間)</summary>
public struct Option
{
    /// <summary>
    /// Every field is written to the option section by SettingFileSaver.Option: booleans as "True"
    /// or "False", numbers in decimal.
    /// </summary>
    public bool MONITOR_TIME_EXPRESSION;
    public bool MONOTOR_OUT_COLOR;
    public bool CAN_SETTING_AUTO_SAVE_LOAD;
    public bool EVENT_SETTING_AUTO_SAVE_LOAD;
    public bool MONITOR_START_LOG_SAVE;
    public bool MONITOR_EXIT_LOG_SAVE;
    public bool LOGFILE_BACKUP;
    public bool SETTING_AND_RECEPTION_BACKUP;
    public bool EVENT_BACKUP;
    public bool AUTO_STOP_TIMER_CHECKED;
    public bool AUTO_STOP_HD_CAPACITY_CHECKED;
    /// <summary>true:MByte、false:%</summary>
    public bool CAPACITY_STOP_TYPE;
    /// <summary>-1または0..47((i+1)×30分)</summary>
    public short TIMER_NUMBER;
    /// <summary>
    /// Threshold in the unit that CAPACITY_STOP_TYPE selects, saved as an unsigned decimal.
    /// </summary>
    public uint STOP_SIZE;
}
