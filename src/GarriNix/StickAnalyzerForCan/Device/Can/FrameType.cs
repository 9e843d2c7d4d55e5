namespace GarriNix.StickAnalyzerForCan.Device.Can
{
    /// <summary>フレーム種別</summary>
    public enum FrameType : byte { Data = 0, Remote = 1, Error = 2 }

    /// <summary>ID種別</summary>
    public enum IdType : byte { Standard = 0, Extend = 1 }
}
