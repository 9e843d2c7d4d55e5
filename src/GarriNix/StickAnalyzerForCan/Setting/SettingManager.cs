/*
 * Lazily creates one shared settings manager that fronts three helpers: an Effect dialog that
 * holds the receive-ID settings, a SettingFileSaver for writes and a SettingFileLoader for reads.
 * Each Write or Read method passes its arguments straight to the matching saver or loader call and
 * returns that call's SettingFileResult. ReadLatestEventPath is the one exception, because it also
 * pushes the loaded ID-selection flag into the dialog. The class also keeps an in-memory list of
 * selected remote messages, matched on ID, IDE flag and DLC.
 */
using System.Collections.ObjectModel;
namespace GarriNix.StickAnalyzerForCan.Setting
{
  internal sealed class SettingManager {
    public static SettingManager Instance {
      get {
        // The instance, along with its dialog, saver and loader, is built on the first read of
        // this property. Every later read returns that same object.
        if (instance == null) {
          instance = new SettingManager();
        }
        return instance;
      }
    }

    /// <summary>
    /// The base path is read from Main.Instance on every call, so a change to TemporyFilePathBase
    /// shows up in the next path returned.
    /// </summary>
    public string AutoSaveCanFilePath
    { get { return System.IO.Path.Combine(Main.Instance.TemporyFilePathBase, AUTO_SAVE_CAN_FILE_NAME); } }

    public string AutoSaveEventFilePath
    { get { return System.IO.Path.Combine(Main.Instance.TemporyFilePathBase, AUTO_SAVE_EVENT_FILE_NAME); } }

    /// <summary>
    /// Backup names come back without a directory, so the caller chooses where to place them.
    /// </summary>
    public string BackupCanFileName
    { get { return BACKUP_CAN_FILE_NAME; } }

    public string BackupEventFileName
    { get { return BACKUP_EVENT_FILE_NAME; } }

    /// <summary>
    /// The values are stored on the Effect dialog itself, so whatever is set here is what the
    /// dialog shows and later reports.
    /// </summary>
    public ReceiveId[] ReceiveIds {
      get { return effect.ReceiveIds; }
      set {
        // A null assignment reaches the dialog as an empty array rather than null.
        if (value == null) {
          effect.ReceiveIds = new ReceiveId[0];
        }
        else {
          effect.ReceiveIds = value;
        }
      }
    }

    public bool IdSelection {
      get { return effect.IdSelection; }
      set { effect.IdSelection = value; }
    }

    public SettingFileResult WriteOption(string filePath, Option option) { return saver.Option(filePath, option); }
    public SettingFileResult WriteCanSetting(string filePath, CanSetting canSetting) { return saver.CanSetting(filePath, canSetting); }
    public SettingFileResult WriteReceiveId(string filePath, int number, ReceiveId receiveId) { return saver.ReceiveId(filePath, number, receiveId); }
    public SettingFileResult WriteTemporary(string filePath, string temporaryPath) { return saver.Temporary(filePath, temporaryPath); }
    public SettingFileResult WriteReceiveEvent(string filePath, int number, ReceiveEventStruct receiveEvent) { return saver.ReceiveEvent(filePath, number, receiveEvent); }
    public SettingFileResult WriteSendEvent(string filePath, int number, SendEventStruct sendEvent) { return saver.SendEvent(filePath, number, sendEvent); }
    public SettingFileResult WriteReceiveEventTotal(string filePath, int number) { return saver.ReceiveEventTotal(filePath, number); }
    public SettingFileResult WriteSendEventTotal(string filePath, int number) { return saver.SendEventTotal(filePath, number); }
    public SettingFileResult WriteMdiWindowState(string filePath, Mdi.MdiWindowsState[] states) { return saver.WindowStates(filePath, states); }
    public SettingFileResult WriteLatestCanPath(string filePath, string latestPath) { return saver.LatestCanPath(filePath, latestPath); }
    public SettingFileResult WriteLatestEventPath(string filePath, string latestPath, bool idSelection) { return saver.LatestEventPath(filePath, latestPath, idSelection); }
    public SettingFileResult ReadOption(string filePath, ref Option option) { return loader.Option(filePath, ref option); }
    public SettingFileResult ReadCanSetting(string filePath, ref CanSetting canSetting) { return loader.CanSetting(filePath, ref canSetting); }
    public SettingFileResult ReadReceiveId(string filePath, int number, ref ReceiveId receiveId) { return loader.ReceiveId(filePath, number, ref receiveId); }
    public SettingFileResult ReadTemporary(string filePath, ref string temporaryPath) { return loader.Temporary(filePath, ref temporaryPath); }
    public SettingFileResult ReadReceiveEvent(string filePath, int number, ref ReceiveEventStruct receiveEvent) { return loader.ReceiveEvent(filePath, number, ref receiveEvent); }
    public SettingFileResult ReadSendEvent(string filePath, int number, ref SendEventStruct sendEvent) { return loader.SendEvent(filePath, number, ref sendEvent); }
    public SettingFileResult ReadReceiveEventTotal(string filePath, ref int number) { return loader.ReceiveEventTotal(filePath, ref number); }
    public SettingFileResult ReadSendEventTotal(string filePath, ref int number) { return loader.SendEventTotal(filePath, ref number); }
    public SettingFileResult ReadMdiWindowState(string filePath, ref Mdi.MdiWindowsState[] states) { return loader.WindowsState(filePath, ref states); }
    public SettingFileResult ReadLatestCanPath(string filePath, ref string latestPath) { return loader.LatestCanPath(filePath, ref latestPath); }
    /// <summary>
    /// The loader writes the ID-selection flag into temp. That flag is applied through
    /// SetReceiveMode only when the result is Success, so a failed read leaves the current receive
    /// mode as it was.
    /// </summary>
    public SettingFileResult ReadLatestEventPath(string filePath, ref string latestPath) {
      var temp = false;
      var cmp = loader.LatestEventPath(filePath, ref latestPath, ref temp);
      if (cmp == SettingFileResult.Success) {
        effect.SetReceiveMode(temp);
      }
      return cmp;
    }

    public void ShowReceiveIdSettingDialog() {
      // Only an OK result passes the dialog's receive IDs to EventManager's
      // TxListTxMessageRemoteCheck. A Cancel result, or any result other than OK, skips that
      // check.
      if (effect.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        Event.EventManager.Instance.TxListTxMessageRemoteCheck(effect.ReceiveIds);
      }
    }

    /// <summary>
    /// Duplicates are found by comparing RemoteId, RemoteIde and RemoteDlc together, and no other
    /// ReceiveId fields are compared. The method returns the list size after the add, so adding a
    /// duplicate to a three-entry list returns 3.
    /// </summary>
    public int AddSelectionRemoteMessage(ReceiveId value) {
      var exists = false;
      foreach (var cmpValue in selectionRemoteList) {
        if (cmpValue.RemoteId == value.RemoteId &&
            cmpValue.RemoteIde == value.RemoteIde &&
            cmpValue.RemoteDlc == value.RemoteDlc) {
          exists = true;
          break;
        }
      }
      if (!exists) {
        selectionRemoteList.Add(value);
      }
      return selectionRemoteList.Count;
    }

    /// <summary>
    /// Only the first entry that matches on the same three fields is removed. If nothing matches,
    /// the list is unchanged and its current count is returned.
    /// </summary>
    public int RemoveSelectionRemoteMessage(ReceiveId value) {
      for (var cmp = 0; cmp < selectionRemoteList.Count; cmp++) {
        if (selectionRemoteList[cmp].RemoteId == value.RemoteId &&
            selectionRemoteList[cmp].RemoteIde == value.RemoteIde &&
            selectionRemoteList[cmp].RemoteDlc == value.RemoteDlc) {
          selectionRemoteList.RemoveAt(cmp);
          break;
        }
      }
      return selectionRemoteList.Count;
    }

    public bool ExistsSelectionRemoteMessage(ReceiveId value) {
      var result = false;
      foreach (var cmpValue in selectionRemoteList) {
        if (cmpValue.RemoteId == value.RemoteId &&
            cmpValue.RemoteIde == value.RemoteIde &&
            cmpValue.RemoteDlc == value.RemoteDlc) {
          result = true;
          break;
        }
      }
      return result;
    }

    public void ClearSelectionRemoteMessage() { selectionRemoteList.Clear(); }

    /// <summary>
    /// A new wrapper is made around the live list on each read. It reflects later adds and removes,
    /// but callers cannot change the list through it.
    /// </summary>
    public ReadOnlyCollection<ReceiveId> SelectionRemoteMessageCollection { get { return new ReadOnlyCollection<ReceiveId>(selectionRemoteList); } }

    public int SelectionRemoteMessageCount { get { return selectionRemoteList.Count; } }

    /// <summary>
    /// The constructor is private, so Instance is the only way to get an object. The dialog's title
    /// is taken from the "EffectWindowTitle" localized value, and the dialog is kept off the
    /// taskbar with maximizing disabled.
    /// </summary>
    private SettingManager() {
      effect = new Effect();
      effect.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("EffectWindowTitle");
      effect.ShowInTaskbar = false;
      effect.MaximizeBox = false;
      selectionRemoteList = new System.Collections.Generic.List<ReceiveId>();
      saver = new SettingFileSaver();
      loader = new SettingFileLoader();
    }

    static SettingManager instance;
    Effect effect;
    SettingFileSaver saver;
    SettingFileLoader loader;
    /// <summary>
    /// The list is only changed through the add, remove and clear methods above.
    /// </summary>
    System.Collections.Generic.List<ReceiveId> selectionRemoteList;

    private static readonly string AUTO_SAVE_CAN_FILE_NAME = "AutoSave.sco";
    private static readonly string AUTO_SAVE_EVENT_FILE_NAME = "AutoSave.sev";
    private static readonly string BACKUP_CAN_FILE_NAME = "BackupSetting.sco";
    private static readonly string BACKUP_EVENT_FILE_NAME = "BackupEvent.sev";
  }
}
