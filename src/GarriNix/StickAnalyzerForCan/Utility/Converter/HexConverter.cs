/*
 * Turns an Intel HEX or Motorola S-record text file into one flat byte array.
 * ConvertHexFileToBinaryData reads and splits the file, then picks a parser from the first
 * character of the first line. That parser validates every record by regex shape, by declared
 * length against line length and by checksum, then stores each data byte in a SortedList keyed by
 * its absolute address. getConvertData walks that list in address order and lays the bytes out,
 * filling holes with 0xFF and padding to 512-byte boundaries. The hex-digit helpers do all
 * character-to-number conversion. Every failure leaves the public method as a
 * HexConverterException carrying a resource message, usually with the line number and line text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace GarriNix.StickAnalyzerForCan.Utility.Converter
{
    /// <summary>
    ///     HEX交換クラス
    /// </summary>
    internal static class HexConverter
    {
        #region 定数

        /// <summary>
        /// S-record type codes as numbers: S0 header, S1, S2 and S3 data with 16, 24 and 32-bit
        /// addresses, and S7, S8 and S9 end records.
        /// </summary>
        private const byte MOTOROLA_RECORD_TYPE_START = 0;
        private const byte MOTOROLA_RECORD_TYPE_DATA_16 = 1;
        private const byte MOTOROLA_RECORD_TYPE_DATA_24 = 2;
        private const byte MOTOROLA_RECORD_TYPE_DATA_32 = 3;
        private const byte MOTOROLA_RECORD_TYPE_END_16 = 7;
        private const byte MOTOROLA_RECORD_TYPE_END_24 = 8;
        private const byte MOTOROLA_RECORD_TYPE_END_32 = 9;
        /// <summary>
        /// Names of the regex capture groups. Each must match a (?&lt;name&gt;...) group in the
        /// pattern strings, or Groups[...] returns an unsuccessful group whose Value is empty.
        /// </summary>
        private const string LENGTH_STRING = "length";
        private const string OFFSET_STRING = "offset";
        private const string TYPE_STRING = "type";
        private const string DATA_STRING = "dataAndChecksum";
        /// <summary>
        /// Intel record types as the two characters of the type group: 00 data, 01 end of file, 02
        /// extended segment address, 03 start segment address, 04 extended linear address, 05 start
        /// linear address.
        /// </summary>
        private const string INTEL_TYPE_GROUPS_DATA = "00";
        private const string INTEL_TYPE_GROUPS_END = "01";
        private const string INTEL_TYPE_GROUPS_SEGMENT = "02";
        private const string INTEL_TYPE_GROUPS_START_SEGMENT = "03";
        private const string INTEL_TYPE_GROUPS_LINER = "04";
        private const string INTEL_TYPE_GROUPS_START_LINER = "05";
        /// <summary>
        /// Motorola type digits as captured by the one-digit type group. The parser pairs 1 with 9,
        /// 2 with 8 and 3 with 7 as the data and end records of the same address width.
        /// </summary>
        private const string MOTOROLA_TYPE_GROUPS_START = "0";
        private const string MOTOROLA_TYPE_GROUPS_DATA_16 = "1";
        private const string MOTOROLA_TYPE_GROUPS_DATA_24 = "2";
        private const string MOTOROLA_TYPE_GROUPS_DATA_32 = "3";
        private const string MOTOROLA_TYPE_GROUPS_END_DATA_32 = "7";
        private const string MOTOROLA_TYPE_GROUPS_END_DATA_24 = "8";
        private const string MOTOROLA_TYPE_GROUPS_END_DATA_16 = "9";

        /// <summary>
        /// Only the first character of the first non-blank line decides which parser runs.
        /// </summary>
        private static readonly char INTEL_HEX_RECORD_HEADER = ':';
        private static readonly char MOTOTOLA_HEX_FILE_HEADER = 'S';

        // Intel 16進数フォーマットの正規表現文字列
        private static readonly string INTEL_HEX_REGX_FORMAT = @"(:)(?<length>[0-9A-Fa-f]{2})(?<offset>[0-9A-Fa-f]{4})(?<type>0[0-5])(?<dataAndChecksum>[0-9A-Fa-f]+)";

        // Motorola S-record 16進数フォーマットの正規表現文字列
        private static readonly string MOTOROLA_HEX_REGX_FORMAT = @"([S])(?<type>\d)(?<length>[0-9A-Fa-f]{2})(?<dataAndChecksum>[0-9A-Fa-f]+)";

        // 数字の文字定数
        private static readonly char NUMBER_ZERO = '0';

        // 数字最大の文字定数
        private static readonly char NUMBER_NINE = '9';

        // アルファベット大文字最小の文字定数
        private static readonly char RAJE_CHARACTER_A = 'A';

        // アルファベット大文字最大の文字定数
        private static readonly char RAGE_CHARACTER_F = 'F';

        // アルファベット小文字最小の文字定数
        private static readonly char SMALL_CHARACTER_A = 'a';

        // アルファベット小文字最大の文字定数
        private static readonly char SMALL_CHARACTER_F = 'f';

        // 数字の変換計算値
        private static readonly int NUMBER_CALCULATION_VALUE = 48;

        // アルファベット大文字の変換計算値
        private static readonly int RAJE_CALCULATION_VALUE = 55;

        // アルファベット小文字の変換計算値
        private static readonly int SMALL_CALCULATION_VALUE = 87;

        // ビットサイズ
        private static readonly int BIT_SIZE = 4;

        // バイナリファイルの1行のサイズ定数
        private static readonly uint BINARY_DATA_ALINE_SIZE = 512;

        // アドレスに記載される最大変更値
        private static readonly uint MEMORY_BLOCK_INTELVAL = 1048576;

        // FLASHデータファイルの最大サイズ（100MByte）
        private static readonly long FILE_SIZE_MAX = 100000000;

        #endregion

        #region Hexファイルからバイナリファイルへの変換

        /// <summary>
        ///     Hexファイルをバイナリデータに変換して返却する。
        /// </summary>
        /// <param name="hexFilePath">読み込み対象のHEX形式のファイル名</param>
        public static byte[] ConvertHexFileToBinaryData(string hexFilePath)
        {
            byte[] resultValue = null;
            string[] lines = null;

            // Every exception raised inside, including I/O errors and exceptions from substring
            // lengths in the parsers, leaves this method as a HexConverterException.
            try
            {
                // ファイルサイズチェック
                FileInfo fileInfo = new FileInfo(hexFilePath);
                // The limit is 100,000,000 bytes of on-disk size, checked before the file is read.
                // For a missing file, FileInfo.Length throws FileNotFoundException, which the
                // general handler below wraps.
                if (fileInfo.Length > FILE_SIZE_MAX)
                {
                    throw new HexConverterException(ConverterMessageResources.HexFileSizeOverError);
                }

                // HEX変換元ファイルの読み込み
                System.IO.StreamReader sr = new System.IO.StreamReader(hexFilePath);
                // Splitting on CRLF, lone CR and lone LF with RemoveEmptyEntries accepts any
                // line-ending style and drops blank lines. Because of this, lines[0] is never
                // empty, so lines[0][0] cannot go out of range. Line numbers in error messages
                // count non-blank lines only.
                lines = sr.ReadToEnd().Split(new string[] { System.Environment.NewLine, "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                sr.Close();

                // ファイルの1行目から、入力ファイルが、Intel HEXか、Motorola S-recordか、
                // HEX以外のファイルかを、判定し、変換処理を実行する。
                if (lines.Length != 0)
                {
                    if (lines[0][0] == INTEL_HEX_RECORD_HEADER)
                    {
                        // Intel HEX形式のファイルをコンバートした場合はバイナリデータを返却
                        resultValue = convertIntelHexToBinary(lines);
                    }
                    else if (lines[0][0] == MOTOTOLA_HEX_FILE_HEADER)
                    {
                        // Motorola S-record HEX形式のファイルをコンバートした場合でも、
                        // バイナリデータを返却
                        resultValue = convertSMotorolaHexToBinary(lines);
                    }
                    else
                    {
                        throw new HexConverterException(ConverterMessageResources.HexRecordTypeUnknownError);
                    }
                }
                else
                {
                    // Reached when the file is empty or holds nothing but line breaks.
                    throw new HexConverterException(ConverterMessageResources.HexFileIllegalError);
                }
            }
            catch (HexConverterException)
            {
                // Converter errors already carry a specific message, so they pass through
                // unchanged. This catch must stay ahead of the general one, or they would be
                // wrapped again.
                throw;
            }
            catch (System.Exception e)
            {
                // Wraps everything else with the unknown-error message and keeps the original
                // exception as the inner exception.
                throw new HexConverterException(ConverterMessageResources.HexConverterUnknownError, e);
            }


            // Only reached after a parser returned, and getConvertData either returns an array or
            // throws, so the result is not null here.
            return resultValue;
        }

        /// <summary>
        ///     Intel HEX形式をバイナリに変換する
        /// </summary>
        /// <param name="convertValues">変換前の値</param>
        private static byte[] convertIntelHexToBinary(string[] convertValues)
        {
            // Addresses are the keys. The SortedList therefore both orders the bytes for
            // getConvertData and detects two records writing the same address.
            SortedList<uint, byte> convertList = new SortedList<uint, byte>();
            byte[] data = new byte[0];
            Regex regx = new Regex(INTEL_HEX_REGX_FORMAT);
            uint startOffset = 0;
            bool isCapturedEndRecord = false;
            // upperOffset is the base added to each data record's 16-bit offset. It starts at 0
            // and is replaced by each 02 or 04 record, so it applies to every later data record
            // until the next such record.
            uint upperOffset = 0;
            uint convertAddress = 0x00000000;
            byte length = 0x00;
            uint lineNO = 0;


            // 正規表現でIntel-Hex形式の1行ごとからバイナリデータのみ抜き出し、
            // ソートリストに保存する。
            foreach (string dataLine in convertValues)
            {
                // lineNO counts non-blank lines from 1 and only feeds error messages.
                lineNO++;
                // The match is not anchored to the line start. The length check and the conversion
                // below work on the whole line, not on the matched text.
                Match convert = regx.Match(dataLine);
                if (convert.Success)
                {
                    // tryConvertStringToByte reads exactly two characters, which the two-digit
                    // length group always supplies.
                    if (!tryConvertStringToByte(convert.Groups[LENGTH_STRING].Value, out length))
                    {
                        throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, dataLine));
                    }
                    else
                    {
                        // A record is a colon plus two hex characters for each of the length byte,
                        // two offset bytes, the type byte, the data bytes and the checksum. With
                        // length 0x10 that is (16 + 5) * 2 + 1 = 43 characters; any other line
                        // length is rejected.
                        if ((length + 5) * 2 + 1 != dataLine.Length)
                        {
                            throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, dataLine));
                        }
                    }

                    // Converts everything after the colon into length + 5 bytes (length, offset
                    // high, offset low, type, data, checksum), since the Intel checksum covers all
                    // of them.
                    if (!tryConvertCharArrayToByteArray(dataLine.ToCharArray(1, (length + 5) * 2), out data))
                    {
                        throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, dataLine));
                    }

                    // 行のチェックサム値検査
                    if (!checkSumToIntel(data))
                    {
                        throw new HexConverterException(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ConverterMessageResources.HexRecordChecksumError,
                        lineNO, dataLine));
                    }

                    // The regex admits only types 00 to 05, so no other type reaches this switch.
                    // The data array is reused below to hold only the payload.
                    switch (convert.Groups[TYPE_STRING].Value)
                    {
                        case INTEL_TYPE_GROUPS_DATA:
                            // The data group holds the payload followed by the checksum, so only
                            // its first length * 2 characters are taken. A length of zero stores
                            // nothing.
                            if (tryConvertCharArrayToByteArray(convert.Groups[DATA_STRING].Value.ToCharArray(0, length * 2), out data))
                            {
                                // The offset group is always four hex characters, so the value
                                // lies between 0 and 0xFFFF before the base is added.
                                if (tryConvertStringToUInt(convert.Groups[OFFSET_STRING].Value, out convertAddress))
                                {
                                    // Example: after an 04 record carrying 0x0800 the base is
                                    // 0x08000000, so offset 0x1234 becomes address 0x08001234.
                                    convertAddress += upperOffset;
                                    foreach (byte convertValue in data)
                                    {
                                        // A byte whose address was already written by an earlier
                                        // record raises an error instead of overwriting it.
                                        if (!convertList.ContainsKey(convertAddress))
                                        {
                                            convertList.Add(convertAddress, convertValue);
                                        }
                                        else
                                        {
                                            throw new HexConverterException(
                                            string.Format(
                                            CultureInfo.CurrentCulture,
                                            ConverterMessageResources.HexAddressOverrideError,
                                            lineNO, dataLine));
                                        }

                                        // The address keeps increasing as a uint. A record at
                                        // offset 0xFFF8 with 16 bytes therefore runs on to 0x10007
                                        // above the base.
                                        convertAddress++; // 次のアドレスの加算
                                    }
                                }
                                else
                                {
                                    throw new HexConverterException(
                                            string.Format(
                                            CultureInfo.CurrentCulture,
                                            ConverterMessageResources.HexIllegalRecordError,
                                            lineNO, dataLine));
                                }
                            }
                            else
                            {
                                throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexRecordIllegalCharError,
                                    lineNO, dataLine));
                            }

                            break;
                        case INTEL_TYPE_GROUPS_END:
                            // The check after the switch leaves the loop at this record, so lines
                            // after the end record are neither read nor validated.
                            isCapturedEndRecord = true;
                            break;
                        case INTEL_TYPE_GROUPS_SEGMENT:
                            // For an 02 record the payload is a segment value shifted left by 4
                            // bits, so 0x1000 gives a base of 0x10000. It overwrites any base set
                            // by an earlier 04 record.
                            if (tryConvertStringToUInt(convert.Groups[DATA_STRING].Value.Substring(0, length * 2), out upperOffset))
                            {
                                upperOffset <<= BIT_SIZE;
                            }
                            else
                            {
                                throw new HexConverterException(
                                            string.Format(
                                            CultureInfo.CurrentCulture,
                                            ConverterMessageResources.HexIllegalRecordError,
                                            lineNO, dataLine));
                            }

                            break;
                        case INTEL_TYPE_GROUPS_LINER:
                            if (tryConvertStringToUInt(convert.Groups[DATA_STRING].Value.Substring(0, length * 2), out upperOffset))
                            {
                                // For an 04 record the payload is the upper 16 address bits,
                                // shifted left by 16: 0x0800 gives 0x08000000.
                                upperOffset <<= BIT_SIZE * 4;
                            }
                            else
                            {
                                throw new HexConverterException(
                                            string.Format(
                                            CultureInfo.CurrentCulture,
                                            ConverterMessageResources.HexIllegalRecordError,
                                            lineNO, dataLine));
                            }

                            break;
                        default:
                            // INTEL_HEX_TYPE_GROUPS_START_SEGMENTと
                            // INTEL_HEX_TYPE_GROUPS_START_LINERはファームでは利用していないので、
                            // エラーにはしない
                            break;
                    }
                }
                else
                {
                    // Lines that do not fit the pattern at all fail here, including record types
                    // above 05 and lines without a colon.
                    throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, dataLine));
                }

                if (isCapturedEndRecord)
                {
                    break;
                }
            }

            // A file without an 01 record is rejected even when all of its data records were
            // valid.
            if (!isCapturedEndRecord)
            {
                throw new HexConverterException(ConverterMessageResources.HexEndRecordNothingError);
            }

            // ソートリストのデータから連続したアドレスになっているかをチェックしながら、
            // バイナリ配列に返還する
            return getConvertData(convertList);
        }

        /// <summary>
        ///     Motolora S-record形式をバイナリに変換する
        /// </summary>
        /// <param name="convertValues">変換前の値</param>
        private static byte[] convertSMotorolaHexToBinary(string[] convertValues)
        {
            // Three pairs of flags track, for each address width, whether a data record and an end
            // record have been seen. The pairs are compared after the loop.
            SortedList<uint, byte> convertList = new SortedList<uint, byte>();
            byte[] data = new byte[0];
            Regex regx = new Regex(MOTOROLA_HEX_REGX_FORMAT);
            uint convertAddress = 0x00000000;
            bool isCapturedEndRecord32 = false;
            bool isCapturedEndRecord24 = false;
            bool isCapturedEndRecord16 = false;
            bool isCapturedStartRecord32 = false;
            bool isCapturedStartRecord24 = false;
            bool isCapturedStartRecord16 = false;
            byte length = 0x00;
            uint lineNO = 0;

            // 正規表現でMotorola S-record形式の1行ごとからバイナリデータのみ抜き出し、
            // ソートリストに保存する。
            foreach (string hexLine in convertValues)
            {
                // lineNO counts non-blank lines from 1 and is used only in error messages.
                lineNO++;
                Match convert = regx.Match(hexLine);
                if (convert.Success)
                {
                    if (!tryConvertStringToByte(convert.Groups[LENGTH_STRING].Value, out length))
                    {
                        throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, hexLine));
                    }
                    else
                    {
                        // An S-record line is S, the type digit, two count characters, and then
                        // count bytes of address, data and checksum. A count of 0x13 gives (19 +
                        // 1) * 2 + 2 = 42 characters.
                        if ((length + 1) * 2 + 2 != hexLine.Length)
                        {
                            throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, hexLine));
                        }
                    }

                    // Converts from the count onward into length + 1 bytes, because the S-record
                    // checksum covers the count, address and data bytes.
                    if (!tryConvertCharArrayToByteArray(hexLine.ToCharArray(2, (length + 1) * 2), out data))
                    {
                        throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, hexLine));
                    }

                    // 行のチェックサム値検査
                    if (!checkSumToSMotorora(data))
                    {
                        throw new HexConverterException(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ConverterMessageResources.HexRecordChecksumError,
                        lineNO, hexLine));
                    }

                    // Data records of one width are accepted only until that width's end record.
                    // For example, an S1 after S9 falls through the whole chain to the final else
                    // and is reported as an illegal record.
                    if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_DATA_16 && !isCapturedEndRecord16)
                    {
                        isCapturedStartRecord16 = true;
                        // S1 has a 16-bit address in the first four characters. length * 2 - 6
                        // removes those four address characters and the two checksum characters,
                        // so a count of 0x13 yields 16 data bytes.
                        if (tryConvertStringToUInt(convert.Groups[DATA_STRING].Value.Substring(0, 4), out convertAddress))
                        {
                            // A count below 3 makes this length negative. ToCharArray then throws,
                            // and the outer handler reports the unknown-converter error.
                            if (tryConvertCharArrayToByteArray(
                                convert.Groups[DATA_STRING].Value.ToCharArray(4, length * 2 - 6), out data))
                            {
                                foreach (byte convertValue in data)
                                {
                                    // The key set is shared across widths, so an address already
                                    // stored by any record, whether S1, S2 or S3, raises an error.
                                    if (!convertList.ContainsKey(convertAddress))
                                    {
                                        convertList.Add(convertAddress, convertValue);
                                    }
                                    else
                                    {
                                        throw new HexConverterException(
                                        string.Format(
                                        CultureInfo.CurrentCulture,
                                        ConverterMessageResources.HexAddressOverrideError,
                                        lineNO, hexLine));
                                    }

                                    // The address is a uint and does not wrap at 0xFFFF, so bytes
                                    // near the top of the 16-bit range continue into higher
                                    // addresses.
                                    convertAddress++; // 次のアドレスの加算
                                }
                            }
                            else
                            {
                                throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexRecordIllegalCharError,
                                    lineNO, hexLine));
                            }
                        }
                        else
                        {
                            throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexIllegalRecordError,
                                    lineNO, hexLine));
                        }
                    }
                    else if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_DATA_24 && !isCapturedEndRecord24)
                    {
                        isCapturedStartRecord24 = true;
                        // S2 carries a 24-bit address in six characters, leaving length * 2 - 8
                        // data characters. A count of 0x14 gives 16 data bytes.
                        if (tryConvertCharArrayToUInt(convert.Groups[DATA_STRING].Value.ToCharArray(0, 6), out convertAddress))
                        {
                            if (tryConvertCharArrayToByteArray(
                                convert.Groups[DATA_STRING].Value.ToCharArray(6, length * 2 - 8), out data))
                            {
                                foreach (byte convertValue in data)
                                {
                                    if (!convertList.ContainsKey(convertAddress))
                                    {
                                        convertList.Add(convertAddress, convertValue);
                                    }
                                    else
                                    {
                                        throw new HexConverterException(
                                        string.Format(
                                        CultureInfo.CurrentCulture,
                                        ConverterMessageResources.HexAddressOverrideError,
                                        lineNO, hexLine));
                                    }

                                    convertAddress++; // 次のアドレスの加算
                                }
                            }
                            else
                            {
                                throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexRecordIllegalCharError,
                                    lineNO, hexLine));
                            }
                        }
                        else
                        {
                            throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexIllegalRecordError,
                                    lineNO, hexLine));
                        }
                    }
                    else if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_DATA_32 && !isCapturedEndRecord32)
                    {
                        isCapturedStartRecord32 = true;
                        // S3 carries a 32-bit address in eight characters, leaving length * 2 - 10
                        // data characters. A count of 0x15 gives 16 data bytes.
                        if (tryConvertCharArrayToUInt(convert.Groups[DATA_STRING].Value.ToCharArray(0, 8), out convertAddress))
                        {
                            if (tryConvertCharArrayToByteArray(
                                convert.Groups[DATA_STRING].Value.ToCharArray(8, length * 2 - 10), out data))
                            {
                                foreach (byte convertValue in data)
                                {
                                    if (!convertList.ContainsKey(convertAddress))
                                    {
                                        convertList.Add(convertAddress, convertValue);
                                    }
                                    else
                                    {
                                        throw new HexConverterException(
                                        string.Format(
                                        CultureInfo.CurrentCulture,
                                        ConverterMessageResources.HexAddressOverrideError,
                                        lineNO, hexLine));
                                    }

                                    convertAddress++; // 次のアドレスの加算
                                }
                            }
                            else
                            {
                                throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexRecordIllegalCharError,
                                    lineNO, hexLine));
                            }
                        }
                        else
                        {
                            throw new HexConverterException(
                                    string.Format(
                                    CultureInfo.CurrentCulture,
                                    ConverterMessageResources.HexIllegalRecordError,
                                    lineNO, hexLine));
                        }
                    }
                    else if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_END_DATA_16)
                    {
                        // S9 closes the 16-bit address records, S8 the 24-bit ones and S7 the
                        // 32-bit ones. The address field of an end record goes only through the
                        // checksum test and is otherwise ignored.
                        isCapturedEndRecord16 = true;
                    }
                    else if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_END_DATA_24)
                    {
                        isCapturedEndRecord24 = true;
                    }
                    else if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_END_DATA_32)
                    {
                        isCapturedEndRecord32 = true;
                    }
                    else if (convert.Groups[TYPE_STRING].Value == MOTOROLA_TYPE_GROUPS_START)
                    {
                        // startはチェックサムチェックのみ実施
                    }
                    else
                    {
                        // Motolora S-recordのタイプが規定以外
                        throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, hexLine));
                    }
                }
                else
                {
                    // Lines not shaped as S, a digit and hex characters fail here, before any
                    // length or checksum test.
                    throw new HexConverterException(
                            string.Format(
                            CultureInfo.CurrentCulture,
                            ConverterMessageResources.HexIllegalRecordError,
                            lineNO, hexLine));
                }

                // The loop ends early only when all three end records have been seen. Otherwise
                // every remaining line is parsed, and data of widths that have already ended is
                // rejected.
                if (isCapturedEndRecord32 && isCapturedEndRecord24 && isCapturedEndRecord16)
                {
                    break;
                }
            }

            // どのレコードもない物、複数レコードを組み合わせている物はエラー
            if ((isCapturedStartRecord32 != isCapturedEndRecord32)
                || (isCapturedStartRecord24 != isCapturedEndRecord24)
                || (isCapturedStartRecord16 != isCapturedEndRecord16))
            {
                // Each width must have both data and its end record, or neither. S1 data without
                // S9, or an S9 with no S1 data, fails here. A file holding only S0 records passes
                // this test and is rejected later by getConvertData because the list is empty.
                throw new HexConverterException(ConverterMessageResources.HexEndRecordNothingError);
            }

            // ソートリストのデータから連続したアドレスになっているかをチェックしながら、
            // バイナリ配列に返還する
            return getConvertData(convertList);
        }

        /// <summary>
        ///     Intel HEXのチェックサム値を検査する。
        /// </summary>
        /// <param name="values">HEX行のバイナリ </param>
        private static bool checkSumToIntel(byte[] values)
        {
            // The Intel checksum byte is the two's complement of the sum of the other bytes, so
            // the byte sum of the whole record wraps to 0. For :00000001FF the bytes 00 00 00 01
            // FF add up to 0x100, which is 0 as a byte.
            bool resultValue = false;
            byte sum = 0;

            // HEXバッファを加算
            foreach (byte conHex in values)
            {
                // Byte addition wraps modulo 256 in C#'s default unchecked context, which is
                // exactly what the test relies on.
                sum += conHex;
            }

            // 下位8ビットが0以外ならば、エラー
            if ((byte)(sum & 0xFF) == 0)
            {
                resultValue = true;
            }
            else
            {
                resultValue = false;
            }

            return resultValue;
        }

        /// <summary>
        ///     Motorola S-Recordのチェックサム値を検査する。
        /// </summary>
        /// <param name="values">HEX行のバイナリ </param>
        private static bool checkSumToSMotorora(byte[] values)
        {
            // An S-record checksum is the one's complement of the sum of the count, address and
            // data bytes, so adding the checksum itself gives 0xFF. For S9030000FC the bytes 03 00
            // 00 FC sum to 0xFF.
            bool resultValue = false;
            byte sum = 0;

            // HEXバッファを加算
            foreach (byte conHex in values)
            {
                sum += conHex;
            }

            // 下位8ビットが0xFF以外ならば、エラー
            if ((byte)(sum & 0xFF) == 0xFF)
            {
                resultValue = true;
            }

            return resultValue;
        }

        /// <summary>
        ///     SortedListから連続したアドレスのデータになっているかをチェックしながら、
        ///     バイナリ配列に返還する
        /// </summary>
        /// <param name="convertDataList">HEX行のバイナリ </param>
        private static byte[] getConvertData(SortedList<uint, byte> convertDataList)
        {
            // Lays the sorted bytes out as one array that starts at the multiple of 512 at or
            // below the lowest address and ends at the multiple of 512 above the highest, filling
            // holes with 0xFF. Every segment starts and ends on such a boundary, so the returned
            // length is a multiple of 512.
            byte[] resultValue = null;
            byte[] fill = null;
            uint address = 0;
            if (convertDataList.Keys.Count != 0) {
                uint checkKeyvalue = convertDataList.Keys[0];
                // Rounds the first address down to a multiple of 512. For example, 0x8010 gives
                // 0x8000, so 16 bytes of 0xFF go in front.
                uint nextAddress = (checkKeyvalue / BINARY_DATA_ALINE_SIZE) * BINARY_DATA_ALINE_SIZE;
                List<byte> convertList = new List<byte>();

                if (checkKeyvalue - nextAddress >= 1)
                {
                    for (int i = 0; i <  checkKeyvalue - nextAddress; i++)
                    {
                        convertList.Add((byte)0xFF);
                    }
                }

                // checkKeyvalue is the address the next byte would have if the data were
                // contiguous. On the first pass it equals the first key, so nothing is filled.
                foreach (KeyValuePair<uint, byte> convertData in convertDataList)
                {
                    // A hole smaller than 1,048,576 bytes is filled byte for byte. A previous end
                    // of 0x1010 followed by key 0x1020 adds 16 bytes of 0xFF.
                    if ((convertData.Key - checkKeyvalue != 0x00) && ((convertData.Key - checkKeyvalue) < MEMORY_BLOCK_INTELVAL))
                    {
                        // 歯抜けの検出
                        fill = new byte[(convertData.Key - checkKeyvalue)];
                        HexConverter.fill(fill, 0xFF);
                        convertList.AddRange(fill); // fill値を保存
                    }
                    else if ((convertData.Key - checkKeyvalue) >= MEMORY_BLOCK_INTELVAL)
                    {
                        // 歯抜けかつアラインメント（512Byte刻みの位置合わせ）が不要なアドレスを検出
                        address = (((checkKeyvalue - 0x01) / BINARY_DATA_ALINE_SIZE) + 1) * BINARY_DATA_ALINE_SIZE;
                        // A hole of 1,048,576 bytes or more is not reproduced. The current block
                        // is padded to the next multiple of 512, computed as ((x - 1) / 512 + 1) *
                        // 512. The next block then starts at the multiple of 512 at or below the
                        // new key. With an end of 0x200 and a next key of 0x08000004 this pads
                        // nothing, then 4 bytes, so from here on array offsets no longer equal
                        // address differences.
                        fill = new byte[(address - checkKeyvalue)];
                        HexConverter.fill(fill, 0xFF);
                        convertList.AddRange(fill); // fill値を保存

                        nextAddress = (convertData.Key / BINARY_DATA_ALINE_SIZE) * BINARY_DATA_ALINE_SIZE;
                        fill = new byte[convertData.Key - nextAddress];
                        HexConverter.fill(fill, 0xFF);
                        convertList.AddRange(fill); // fill値を保存
                    }

                    convertList.Add(convertData.Value);
                    // Points at the address just after the stored byte; both the next gap test and
                    // the final padding depend on this.
                    checkKeyvalue = convertData.Key + 1;
                }

                // Pads the last block up to the next multiple of 512. A last byte at 0x8123 gives
                // checkKeyvalue 0x8124 and 220 bytes of 0xFF up to 0x8200. An end already on a
                // boundary adds nothing.
                address = (((checkKeyvalue - 0x01) / BINARY_DATA_ALINE_SIZE) + 1) * BINARY_DATA_ALINE_SIZE;
                fill = new byte[address - checkKeyvalue];
                HexConverter.fill(fill, 0xFF);
                convertList.AddRange(fill); // fill値を保存

                resultValue = convertList.ToArray();
            }
            else
            {
                // An empty list means every record parsed but none carried data.
                throw new HexConverterException(ConverterMessageResources.HexFileIllegalError);
            }

            return resultValue;
        }

        /// <summary>
        ///     配列に指定した値を入れる。
        /// </summary>
        /// <param name="array">fillする配列 </param>
        /// <param name="value">fillする値</param>
        private static void fill(byte[] array, byte value)
        {
            // Writes the value into every element; a zero-length array is left unchanged.
            for (int index = 0; index < array.Length; index++)
            {
                array[index] = value;
            }
        }

        /// <summary>
        ///     char配列型をbyte配列型に変換する
        /// </summary>
        /// <param name="convertArray">変換前のchar配列値</param>
        /// <param name="result">変換後のbyte配列値</param>
        private static bool tryConvertCharArrayToByteArray(char[] convertArray, out byte[] result)
        {
            // Reads the characters in pairs, high nibble first, into Length / 2 bytes, so an odd
            // trailing character is ignored. Digits subtract 48, 'a' to 'f' subtract 87 and 'A' to
            // 'F' subtract 55, each giving 0 to 15. For example, "3F" becomes 3 << 4 | 15 = 0x3F.
            result = new byte[convertArray.Length / 2];
            for (int index = 0; index < result.Length; index++)
            {
                result[index] = 0;
                int work = convertArray[index * 2];
                if (NUMBER_ZERO <= work && work <= NUMBER_NINE)
                {
                    // 数値
                    result[index] = (byte)((work - NUMBER_CALCULATION_VALUE) << BIT_SIZE);
                }
                else if (SMALL_CHARACTER_A <= work && work <= SMALL_CHARACTER_F)
                {
                    // 小文字
                    result[index] = (byte)((work - SMALL_CALCULATION_VALUE) << BIT_SIZE);
                }
                else if (RAJE_CHARACTER_A <= work && work <= RAGE_CHARACTER_F)
                {
                    // 大文字
                    result[index] = (byte)((work - RAJE_CALCULATION_VALUE) << BIT_SIZE);
                }
                else
                {
                    // Stops at the first non-hex character. result then holds only the bytes
                    // converted so far, and every caller treats false as an error.
                    return false;
                }

                work = convertArray[index * 2 + 1];
                if (NUMBER_ZERO <= work && work <= NUMBER_NINE)
                {
                    // 数値
                    result[index] |= (byte)((work - NUMBER_CALCULATION_VALUE));
                }
                else if (SMALL_CHARACTER_A <= work && work <= SMALL_CHARACTER_F)
                {
                    // 小文字
                    result[index] |= (byte)((work - SMALL_CALCULATION_VALUE));
                }
                else if (RAJE_CHARACTER_A <= work && work <= RAGE_CHARACTER_F)
                {
                    // 大文字
                    result[index] |= (byte)((work - RAJE_CALCULATION_VALUE));
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     string型をbyte配列型に変換する
        /// </summary>
        /// <param name="value">変換前のstring値</param>
        /// <param name="result">変換後のbyte配列値</param>
        private static bool tryConvertStringToByte(string value, out byte result)
        {
            // Applies the same nibble conversion to exactly the first two characters, so value
            // must have at least two; the callers pass the two-character length group.
            result = 0;

            // 上位4ビット変換
            int work = value[0];
            if (NUMBER_ZERO <= work && work <= NUMBER_NINE)
            {
                // 数値
                result = (byte)((work - NUMBER_CALCULATION_VALUE) << BIT_SIZE);
            }
            else if (SMALL_CHARACTER_A <= work && work <= SMALL_CHARACTER_F)
            {
                // 小文字
                result = (byte)((work - SMALL_CALCULATION_VALUE) << BIT_SIZE);
            }
            else if (RAJE_CHARACTER_A <= work && work <= RAGE_CHARACTER_F)
            {
                // 大文字
                result = (byte)((work - RAJE_CALCULATION_VALUE) << BIT_SIZE);
            }
            else
            {
                return false;
            }

            // 下位4ビット変換
            work = value[1];
            if (NUMBER_ZERO <= work && work <= NUMBER_NINE)
            {
                // 数値
                result = (byte)(result | (byte)(work - NUMBER_CALCULATION_VALUE));
            }
            else if (SMALL_CHARACTER_A <= work && work <= SMALL_CHARACTER_F)
            {
                // 小文字
                result = (byte)(result | (byte)(work - SMALL_CALCULATION_VALUE));
            }
            else if (RAJE_CHARACTER_A <= work && work <= RAGE_CHARACTER_F)
            {
                // 大文字
                result = (byte)(result | (byte)(work - RAJE_CALCULATION_VALUE));
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     char配列型をuint型に変換する
        /// </summary>
        /// <param name="values">変換前のchar配列値</param>
        /// <param name="result">変換後のstring値</param>
        private static bool tryConvertCharArrayToUInt(char[] values, out uint result)
        {
            // Builds the value from the most significant character. Each digit is shifted by 4 *
            // power, where power counts down from Length - 1, so "0800" gives 8 << 8 = 0x0800. The
            // callers here pass six or eight characters, which fit in 32 bits.
            result = 0;
            // 上限値チェック
            if (values.Length <= 8)
            {
                int power = values.Length - 1;
                foreach (char targetValue in values)
                {
                    if (NUMBER_ZERO <= targetValue && targetValue <= NUMBER_NINE)
                    {
                        // 数値
                        result |= (uint)(((int)(targetValue - NUMBER_CALCULATION_VALUE)) << (BIT_SIZE * power));
                    }
                    else if (SMALL_CHARACTER_A <= targetValue && targetValue <= SMALL_CHARACTER_F)
                    {
                        // 小文字
                        result |= (uint)(((int)(targetValue - SMALL_CALCULATION_VALUE)) << (BIT_SIZE * power));
                    }
                    else if (RAJE_CHARACTER_A <= targetValue && targetValue <= RAGE_CHARACTER_F)
                    {
                        // 大文字
                        result |= (uint)(((int)(targetValue - RAJE_CALCULATION_VALUE)) << (BIT_SIZE * power));
                    }
                    else
                    {
                        // Returns false at the first character that is not a hex digit.
                        return false;
                    }

                    power -= 1;
                }
            }

            return true;
        }

        /// <summary>
        ///     string型をuint型に変換する
        /// </summary>
        /// <param name="value">変換前のstring値</param>
        /// <param name="result">変換後のuint値</param>
        private static bool tryConvertStringToUInt(string value, out uint result)
        {
            // Same digit-by-digit conversion as tryConvertCharArrayToUInt, but over a string. It
            // serves the four-character Intel offset, the Intel 02 and 04 payloads and the
            // four-character S1 address.
            result = 0;
            // 上限値チェック
            if (value.Length <= 8)
            {
                int power = value.Length - 1;
                foreach (char targetValue in value)
                {
                    if (NUMBER_ZERO <= targetValue && targetValue <= NUMBER_NINE)
                    {
                        // 数値
                        result |= (uint)(((int)(targetValue - NUMBER_CALCULATION_VALUE)) << (BIT_SIZE * power));
                    }
                    else if (SMALL_CHARACTER_A <= targetValue && targetValue <= SMALL_CHARACTER_F)
                    {
                        // 小文字
                        result |= (uint)(((int)(targetValue - SMALL_CALCULATION_VALUE)) << (BIT_SIZE * power));
                    }
                    else if (RAJE_CHARACTER_A <= targetValue && targetValue <= RAGE_CHARACTER_F)
                    {
                        // 大文字
                        result |= (uint)(((int)(targetValue - RAJE_CALCULATION_VALUE)) << (BIT_SIZE * power));
                    }
                    else
                    {
                        // Returns false at the first non-hex character. The caller then raises an
                        // illegal-record error for that line.
                        return false;
                    }

                    power -= 1;
                }
            }

            return true;
        }
        #endregion
    }
}
