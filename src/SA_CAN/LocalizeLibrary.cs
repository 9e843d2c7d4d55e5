using System;
using System.Globalization;
using System.Resources;

namespace SA_CAN
{
    /// <summary>
    /// ローカライズ文字列ライブラリ
    /// </summary>
    /// <remarks>
    /// One string table, LocalizeLibrary.resx beside this file, embedded as
    /// SA_CAN.LocalizeLibrary.resources. The invariant (English) table is active until
    /// SetLanguage is called, so forms built before that still get their texts.
    /// </remarks>
    public static class LocalizeLibrary
    {
        /// <summary>文字列テーブル</summary>
        private static readonly ResourceManager resourceManager =
            new ResourceManager("SA_CAN.LocalizeLibrary", typeof(LocalizeLibrary).Assembly);

        /// <summary>検索に使うカルチャ</summary>
        private static CultureInfo culture = CultureInfo.InvariantCulture;

        /// <summary>
        /// 表示言語を設定します。
        /// </summary>
        /// <param name="lcid">ロケールID。不明な値の場合はインバリアントカルチャになります。</param>
        public static void SetLanguage(int lcid)
        {
            try
            {
                culture = new CultureInfo(lcid);
            }
            catch (ArgumentException)
            {
                // CultureNotFoundException derives from ArgumentException.
                culture = CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// キーに対応するローカライズ文字列を取得します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>文字列。キーが無い場合はキーそのもの(null は返しません)</returns>
        public static string GetLocalizeValue(string key)
        {
            if (key == null)
            {
                return string.Empty;
            }
            string value = null;
            try
            {
                value = resourceManager.GetString(key, culture);
            }
            catch (MissingManifestResourceException)
            {
                // The table is not embedded; fall back to the key below.
            }
            return value ?? key;
        }
    }
}
