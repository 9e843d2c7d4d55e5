namespace GarriNix.StickAnalyzerForCan.Setting.Can
{
    /// <summary>
    /// CAN設定の更新呼び出しのデリゲート宣言
    /// このデリゲートから参照を受けるメソッドは保有する必要がある引数の数、型等が定義されています
    /// </summary>
    public delegate void CanSettingUpdateCall(object sender, CanSettingUpdateEventArgs e);
}
