namespace GarriNix.StickAnalyzerForCan.Utility.Converter {
    /// <summary>
    ///   HEX変換メッセージの、厳密に型指定されたリソース クラスです。
    /// </summary>
    /// <remarks>
    ///   Hand-written in the layout of a StronglyTypedResourceBuilder class. The strings are in
    ///   ConverterMessageResources.resx beside this file, embedded as GarriNix.StickAnalyzerForCan.Utility.Converter.ConverterMessageResources.resources.
    /// </remarks>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ConverterMessageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConverterMessageResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarriNix.StickAnalyzerForCan.Utility.Converter.ConverterMessageResources", typeof(ConverterMessageResources).Assembly);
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
        ///   ファイルサイズ超過エラー
        /// </summary>
        internal static string HexFileSizeOverError {
            get {
                return ResourceManager.GetString("HexFileSizeOverError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HEX形式不明エラー
        /// </summary>
        internal static string HexRecordTypeUnknownError {
            get {
                return ResourceManager.GetString("HexRecordTypeUnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HEXファイル不正エラー
        /// </summary>
        internal static string HexFileIllegalError {
            get {
                return ResourceManager.GetString("HexFileIllegalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HEX変換中の予期しないエラー
        /// </summary>
        internal static string HexConverterUnknownError {
            get {
                return ResourceManager.GetString("HexConverterUnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エンドレコード無しエラー
        /// </summary>
        internal static string HexEndRecordNothingError {
            get {
                return ResourceManager.GetString("HexEndRecordNothingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正レコードエラー。{0} = 行番号、{1} = 行の文字列
        /// </summary>
        internal static string HexIllegalRecordError {
            get {
                return ResourceManager.GetString("HexIllegalRecordError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェックサムエラー。{0} = 行番号、{1} = 行の文字列
        /// </summary>
        internal static string HexRecordChecksumError {
            get {
                return ResourceManager.GetString("HexRecordChecksumError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドレス重複エラー。{0} = 行番号、{1} = 行の文字列
        /// </summary>
        internal static string HexAddressOverrideError {
            get {
                return ResourceManager.GetString("HexAddressOverrideError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正文字エラー。{0} = 行番号、{1} = 行の文字列
        /// </summary>
        internal static string HexRecordIllegalCharError {
            get {
                return ResourceManager.GetString("HexRecordIllegalCharError", resourceCulture);
            }
        }
    }
}
