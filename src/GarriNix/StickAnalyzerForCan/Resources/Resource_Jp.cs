/*
 * Gives typed access to the Japanese string table embedded in the assembly. On first use a
 * ResourceManager is built and kept in a static field. Each property fetches one named string
 * through it, for the culture in Culture. It mirrors Resource_En member for member, each class
 * reading its own table.
 */
namespace GarriNix.StickAnalyzerForCan.Resources {
    /// <summary>
    ///   日本語表示用の、厳密に型指定されたリソース クラスです。
    /// </summary>
    /// <remarks>
    ///   Hand-written in the layout of a StronglyTypedResourceBuilder class. The strings are in
    ///   Resource_Jp.resx beside this file, embedded as GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.resources.
    /// </remarks>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource_Jp {
        
        /// <summary>
        /// Created by the ResourceManager getter on first access and shared by all later lookups.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// While this stays null, lookups use the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_Jp() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name has to equal the embedded resource name minus ".resources"; a
                    // mismatch makes lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarriNix.StickAnalyzerForCan.Resources.Resource_Jp", typeof(Resource_Jp).Assembly);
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
        ///   受信ID入力欄の初期値です。空文字列(入力欄は16進数として解析されます)。
        /// </summary>
        internal static string ReceptionLim {
            get {
                // Yields null if neither this culture nor its fallbacks define the key.
                return ResourceManager.GetString("ReceptionLim", resourceCulture);
            }
        }
    }
}
