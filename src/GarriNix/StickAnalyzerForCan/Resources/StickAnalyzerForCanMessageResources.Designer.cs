namespace GarriNix.StickAnalyzerForCan.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StickAnalyzerForCanMessageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StickAnalyzerForCanMessageResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarriNix.StickAnalyzerForCan.Resources.StickAnalyzerForCanMessageResources", typeof(StickAnalyzerForCanMessageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   CAN設定ファイルの読込に失敗しました。CAN設定ファイルが存在しなければ新たに生成してください。生成が出来ない場合はツールを起動できません。との一致を検索します。
        /// </summary>
        internal static string CanSettingFileReadError {
            get {
                return ResourceManager.GetString("CanSettingFileReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基板情報の取得を行います。との一致を検索します。
        /// </summary>
        internal static string CommandGetInformationAcquire {
            get {
                return ResourceManager.GetString("CommandGetInformationAcquire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   イベント設定ファイルの読込に失敗しました。イベント設定ファイルが存在しなければ新たに生成してください。生成が出来ない場合はツールを起動できません。との一致を検索します。
        /// </summary>
        internal static string EventSettingFileReadError {
            get {
                return ResourceManager.GetString("EventSettingFileReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FTDIの初期化に失敗しました。FTDIドライバのインストールを確認してください。ドライバ未インストールの場合はツールを起動できません。との一致を検索します。
        /// </summary>
        internal static string FtdiAccessError {
            get {
                return ResourceManager.GetString("FtdiAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FTDIエラーとの一致を検索します。
        /// </summary>
        internal static string FtdiAccessErrorTitle {
            get {
                return ResourceManager.GetString("FtdiAccessErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HEXファイル(*.hex)の一致を検索します。
        /// </summary>
        internal static string HexFileFilter {
            get {
                return ResourceManager.GetString("HexFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モニタログの保存ディレクトリの作成に失敗しました。指定されたログ保存ディレクトリを作成できるか確認してください。権限が無いとログ保存ディレクトリを作成できません。との一致を検索します。
        /// </summary>
        internal static string MonitorLoggerCreateDirectoryInfoError {
            get {
                return ResourceManager.GetString("MonitorLoggerCreateDirectoryInfoError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モニタログ作成エラーとの一致を検索します。
        /// </summary>
        internal static string MonitorLoggerErrorTitle {
            get {
                return ResourceManager.GetString("MonitorLoggerErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モニタログ一時ファイル保存ディレクトリのパス取得に失敗しました。環境変数(TEMPを)確認してください。権限が無いと取得できません。との一致を検索します。
        /// </summary>
        internal static string MonitorLoggerTemporaryPathError {
            get {
                return ResourceManager.GetString("MonitorLoggerTemporaryPathError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信対象フレームIDの読込に失敗しました。送信対象フレームIDが存在しなければ新たに生成してください。生成が出来ない場合はツールを起動できません。との一致を検索します。
        /// </summary>
        internal static string ReceiveIdReadError {
            get {
                return ResourceManager.GetString("ReceiveIdReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   イベント編集エラーとの一致を検索します。
        /// </summary>
        internal static string SendEventAddErrorTitle {
            get {
                return ResourceManager.GetString("SendEventAddErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リモートフレームの送信継続はサポートされていません。との一致を検索します。
        /// </summary>
        internal static string SendEventRemoteFrameNotDefineError {
            get {
                return ResourceManager.GetString("SendEventRemoteFrameNotDefineError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リモートフレームの送信はサポートされていません。との一致を検索します。
        /// </summary>
        internal static string SendEventRemoteFrameOverError {
            get {
                return ResourceManager.GetString("SendEventRemoteFrameOverError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの入出力処理を行っている最中にエラーが発生発生しました。との一致を検索します。
        /// </summary>
        internal static string SettingFileIOError {
            get {
                return ResourceManager.GetString("SettingFileIOError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された設定ファイルが存在しません。との一致を検索します。
        /// </summary>
        internal static string SettingFileNothingError {
            get {
                return ResourceManager.GetString("SettingFileNothingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの保存パスが長すぎます。パスの長さを255文字以内にしてください。との一致を検索します。
        /// </summary>
        internal static string SettingFilePathToolLongError {
            get {
                return ResourceManager.GetString("SettingFilePathToolLongError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの読込に失敗しました。システムを再起動してください。との一致を検索します。
        /// </summary>
        internal static string SettingFileReadError {
            get {
                return ResourceManager.GetString("SettingFileReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイル読込エラーとの一致を検索します。
        /// </summary>
        internal static string SettingFileReadErrorTitle {
            get {
                return ResourceManager.GetString("SettingFileReadErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの保存先にアクセスする権限が無いため、設定ファイルの保存を行えませんでした。との一致を検索します。
        /// </summary>
        internal static string SettingFileUnauthorizedAccessError {
            get {
                return ResourceManager.GetString("SettingFileUnauthorizedAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイル書込エラーとの一致を検索します。
        /// </summary>
        internal static string SettingFileWriteErrorTitle {
            get {
                return ResourceManager.GetString("SettingFileWriteErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CAN MonitorがFTDIデバイスを正常に初期化できませんでした。CAN Monitorを再起動してください。との一致を検索します。
        /// </summary>
        internal static string StickAnalyzerForCanStartError {
            get {
                return ResourceManager.GetString("StickAnalyzerForCanStartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CAN Monitorが起動済みであるため、ツールを起動できません。との一致を検索します。
        /// </summary>
        internal static string StickAnalyzerForCanStartingError {
            get {
                return ResourceManager.GetString("StickAnalyzerForCanStartingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CAN Monitor起動エラーとの一致を検索します。
        /// </summary>
        internal static string StickAnalyzerForCanStartTitle {
            get {
                return ResourceManager.GetString("StickAnalyzerForCanStartTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期しないエラーが発生しました。システムが不安定な状態となっています。システムを再起動してください。との一致を検索します。
        /// </summary>
        internal static string UnexpectedError {
            get {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期しないエラー との一致を検索します。
        /// </summary>
        internal static string UnexpectedErrorTitle {
            get {
                return ResourceManager.GetString("UnexpectedErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアの転送に失敗しました。正常なファームウェアファイルを指定してください。正常なファームウェアファイルが指定できない場合は、ファームウェアの転送処理を行えません。との一致を検索します。
        /// </summary>
        internal static string UploadError {
            get {
                return ResourceManager.GetString("UploadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーとの一致を検索します。
        /// </summary>
        internal static string UploadErrorDialogBoxTitle {
            get {
                return ResourceManager.GetString("UploadErrorDialogBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアの転送を実行しますか？との一致を検索します。
        /// </summary>
        internal static string UploadFileConfirmationError {
            get {
                return ResourceManager.GetString("UploadFileConfirmationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアファイル選択済み との一致を検索します。
        /// </summary>
        internal static string UploadFileSelectedTitle {
            get {
                return ResourceManager.GetString("UploadFileSelectedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアファイルが未選択です。転送処理を行うファームウェアファイルを選択してください。ファームウェアファイルを選択しないと、ファームウェアの転送は実行されません。との一致を検索します。
        /// </summary>
        internal static string UploadFileUnselectedError {
            get {
                return ResourceManager.GetString("UploadFileUnselectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアファイル未選択エラー との一致を検索します。
        /// </summary>
        internal static string UploadFileUnselectedTitle {
            get {
                return ResourceManager.GetString("UploadFileUnselectedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアの転送に成功しました。との一致を検索します。
        /// </summary>
        internal static string UploadSuccess {
            get {
                return ResourceManager.GetString("UploadSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認とのダイアログ ボックスの型を検索します。
        /// </summary>
        internal static string UploadSuccessDialogBoxTitle {
            get {
                return ResourceManager.GetString("UploadSuccessDialogBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェア転送成功 との一致を検索します。
        /// </summary>
        internal static string UploadSuccessTitle {
            get {
                return ResourceManager.GetString("UploadSuccessTitle", resourceCulture);
            }
        }
    }
}
